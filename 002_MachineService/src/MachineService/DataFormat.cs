namespace MachineService
{
    /// <summary>
    /// The machine's own name for a processor format; Unknown stands for an id with no name here.
    /// </summary>
    public enum DataFormat
    {
        None,
        Amx,
        AmxMetadataOnly,
        AmxParts,
        AmxPartsMetadataOnly,
        AmxPlatform,
        ExternalProperties,
        ExternalPartProperties,
        ExternalPlatformProperties,
        PlatformInformation,
        PlatformCreationParameters,
        Unknown
    }
}
