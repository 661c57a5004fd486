using System;

namespace ValvaTo.Project
{
    /// <summary>
    /// Storse settings of project.
    /// </summary>
    public class ProjectSettings
    {
        public ProjectSettings()
        {
            // Defaults apply to every new project until loaded settings overwrite them.
            DecimalPlaces = 2;
            Unit = "m";
        }

        /// <summary>
        /// Decimal places.
        /// </summary>
        public byte DecimalPlaces { get; set; }

        /// <summary>
        /// Unit (for example 'm')
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// Gets number format to use in user interface (for example #,##0.00)
        /// </summary>
        public string RealNumberFormat
        {
            get
            {
                // With the default 2 this gives "n2", so 1234.5 shows as "1,234.50" under en-US.
                return string.Format("n{0}", DecimalPlaces);
            }
        }
        /// <summary>
        /// Gets number format to use in user interface (for example #,##0)
        /// </summary>
        public string NumberFormat
        {
            get
            {
                // Always "n0", independent of DecimalPlaces, e.g. 1234.5 shows as "1,235" under
                // en-US.
                return "n0";
            }
        }
    }
}
