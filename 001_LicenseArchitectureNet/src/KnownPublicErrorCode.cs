/*
 * Public status codes in which Ok is zero and every failure is negative; NotImplemented and
 * NotSupported sit apart from the run of codes from -1 to -9.
 */
namespace LicenseArchitectureNet
{
    public enum KnownPublicErrorCode
    {
        Ok = 0,
        InternalError = -1,
        LicenseNotFound = -2,
        LicenseExpired = -3,
        LicenseFileCorrupted = -4,
        ServerConnectionFailed = -5,
        UsageLimit = -6,
        CustomPropertyNotRegistered = -7,
        LicenseNotAdded = -8,
        LicenseLoadFailed = -9,
        NotImplemented = -998,
        NotSupported = -999,
    }
}
