/*
 * Counter operations on a license given by name and version; each read returns its value paired
 * with an ErrorCode in a Tuple.
 */
using System;

namespace LicenseArchitectureNet
{
    public interface ILicenseCounterCheck : IDisposable
    {
        ErrorCode UpdateCounter(string name, string version, long value);
        Tuple<long, ErrorCode> GetCounterValue(string name, string version);
        Tuple<DateTime, ErrorCode> GetEndDate(string name, string version);
    }
}
