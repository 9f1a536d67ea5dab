/*
 * Declares the license check contract: CheckType chooses between a plain CHECK and a LOCK request,
 * and licenses are given by name and version. Batch calls take a string-to-string map and return
 * ErrorCodes keyed by string, while value lookups pair their value with an ErrorCode in a Tuple.
 */
using System;
using System.Collections.Generic;

namespace LicenseArchitectureNet
{
    public enum CheckType
    {
        CHECK,
        LOCK
    }

    public interface ILicenseCheck : IDisposable
    {
        ErrorCode CheckLicense(string name, string version, CheckType type);
        IReadOnlyDictionary<string, ErrorCode> CheckLicenses(IReadOnlyDictionary<string, string> licenses, CheckType type);

        ErrorCode ReleaseLicense(string name, string version);
        ErrorCode ReleaseLicenses(IReadOnlyDictionary<string, string> licenses);

        ErrorCode ResetLicenses();
        ErrorCode ResetLicense(string name, string version);
        ErrorCode RefreshState();

        Tuple<DateTime, ErrorCode> GetEndDate(string name, string version);
        Tuple<string, ErrorCode> GetCustomProperty(string name, string version, string propertyName);
    }
}
