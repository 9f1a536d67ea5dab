/*
 * Declares administration of licenses and of license servers addressed by URL, including
 * activation requests, the server list and server queries. Each query returns a Tuple whose second
 * item is the ErrorCode, which callers check before using the first item.
 */
using System;
using System.Collections.Generic;

namespace LicenseArchitectureNet
{
    public interface ILicenseManagement : IDisposable
    {
        ErrorCode AddLicense(string licenseSource, string serverUrl);
        Tuple<string, ErrorCode> GetSystemUniqueID(string serverUrl);
        ErrorCode RequestLicense(string activationKey, string webRequestUrl, string serverUrl);
        ErrorCode AddServer(string serverUrl);
        Tuple<IList<string>, ErrorCode> GetServersList();
        ErrorCode DeleteServer(string serverUrl);
        Tuple<string, ErrorCode> GetServerVersion(string serverUrl);
        Tuple<bool, ErrorCode> IsClockTamperingDetected(string serverUrl);
        Tuple<IList<LicenseModule>, ErrorCode> GetLicensesList(string serverUrl);
    }
}
