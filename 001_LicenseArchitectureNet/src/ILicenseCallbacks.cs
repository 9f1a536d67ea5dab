using System;

namespace LicenseArchitectureNet
{
    /// <summary>
    /// Callbacks a licensing plugin hands out; nothing in the contract calls one yet.
    /// </summary>
    public interface ILicenseCallbacks : IDisposable
    {
    }
}
