namespace MachineService
{
    /// <summary>
    /// The machine's callbacks, handed in by the machine's own program; nothing here reads a member.
    /// </summary>
    public struct MachineCallbacks
    {
    }
}
