using System.Drawing;
using GisRenderer.Layer;
using ValvaTo.Registration;

namespace ValvaTo.Modules
{
    /// <summary>
    /// Factory (dispatcher) pattern. In this class is module initialization.
    /// </summary>
    public class AbstractModuleFactory
    {
        /// <summary>
        /// Registartion core.
        /// </summary>
        protected RegistrationCore m_registration;

        /// <summary>
        /// Icon representing module.
        /// </summary>
        public virtual Image Icon
        {
            // Null by default, meaning the module shows no icon.
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets layer creator of the module.
        /// </summary>
        /// <returns>ILayerCreator or null.</returns>
        public virtual ILayerCreator GetLayerCreator()
        {
            // Null by default; only factories that override this supply a layer creator.
            return null;
        }

        /// <summary>
        /// Gets registration core.
        /// </summary>
        public RegistrationCore Registration
        {
            get 
            {
                // Null unless a derived factory assigns m_registration.
                return m_registration;
            }
        }

        /// <summary>
        /// Should be hidden? (default is false).
        /// </summary>
        public virtual bool Hidden
        {
            get
            {
                // Visible by default; a derived factory overrides this to hide its module.
                return false;
            }
        }


    }
}
