/*
 * Gives access to a plugin's check, management, counter and callback interfaces, and the plugin
 * itself must be disposed.
 */
using System;

namespace LicenseArchitectureNet
{
    public interface ILicensePlugin : IDisposable
    {
        ILicenseCheck GetCheckInterface();
        ILicenseManagement GetManagementInterface();
        ILicenseCounterCheck GetLicenseCounterInterface();
        ILicenseCallbacks GetCallbacksInterface();
    }
}
