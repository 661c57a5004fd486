/*
 * Contract for objects that take license data from a registration object.
 */
using VeldaZa.Registration;
using ValvaTo.Registration;

namespace MelteDor
{
    public interface ILicenseInitializator
    {
        void InitLicenseData(RegistrationEvsanex reg);
    }
}
