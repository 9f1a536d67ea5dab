// Stand-in for the print system's client library Print3d: the processor format ids. None is the
// empty Guid; a name that stands in both classes has the same id in both.
using System;

namespace Print3d
{
    public static class ProcessorInputFormat
    {
        public static readonly Guid None = Guid.Empty;
        public static readonly Guid Amx = new Guid("ab26e09e-5114-4caf-b1b4-d7a9826559ed");
        public static readonly Guid AmxMetadataOnly = new Guid("80e71fb8-cdc3-44af-a2a2-836b2093e4e2");
        public static readonly Guid AmxParts = new Guid("cecc2568-5e00-40ac-952a-c57ef83b0dea");
        public static readonly Guid AmxPartsMetadataOnly = new Guid("c18ad9ee-8ee5-4f33-97eb-c8ace768e023");
        public static readonly Guid AmxPlatform = new Guid("79ddb16e-3e5f-4140-8844-a24bc1c8b071");
        public static readonly Guid ExternalProperties = new Guid("7a6e634f-01ce-4acc-9081-a57f6e6bd392");
        public static readonly Guid ExternalPartProperties = new Guid("c4016c0d-1867-429b-a8f5-7f4df44db6a8");
        public static readonly Guid ExternalPlatformProperties = new Guid("fa3a89cb-a6c7-4d1f-a15b-585565320b22");
        public static readonly Guid PlatformCreationParameters = new Guid("68bd6fc4-647b-4fe7-b915-7382fd530f90");
    }

    public static class ProcessorOutputFormat
    {
        public static readonly Guid None = ProcessorInputFormat.None;
        public static readonly Guid Amx = ProcessorInputFormat.Amx;
        public static readonly Guid AmxMetadataOnly = ProcessorInputFormat.AmxMetadataOnly;
        public static readonly Guid AmxParts = ProcessorInputFormat.AmxParts;
        public static readonly Guid AmxPartsMetadataOnly = ProcessorInputFormat.AmxPartsMetadataOnly;
        public static readonly Guid AmxPlatform = ProcessorInputFormat.AmxPlatform;
        public static readonly Guid ExternalProperties = ProcessorInputFormat.ExternalProperties;
        public static readonly Guid ExternalPartProperties = ProcessorInputFormat.ExternalPartProperties;
        public static readonly Guid ExternalPlatformProperties = ProcessorInputFormat.ExternalPlatformProperties;
        public static readonly Guid PlatformInformation = new Guid("bb3fbd56-2612-45bc-8b3e-0f562c63c15c");
    }
}
