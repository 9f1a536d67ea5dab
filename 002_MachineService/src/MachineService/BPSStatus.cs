namespace MachineService
{
    /// <summary>
    /// Whether the link to the build processor server is up.
    /// </summary>
    public enum BPSStatus
    {
        NotRunning,
        Running
    }
}
