internal partial class Module1 {
    /// <summary>
    /// Both ids are turned into text and compared ordinally, ignoring case, so an uppercase and a
    /// lowercase spelling of the same Guid text still match. The driver's list is scanned in order
    /// and the first match is returned; null means the driver lists no printer with that model id.
    /// </summary>
    internal static Print3d.Printer FindSupportedPrinter(Print3d.Driver ip_driver, System.Guid ip_model_id) {
        string modelId = ip_model_id.ToString();
        foreach (Print3d.Printer printer in ip_driver.GetSupportedPrinters()) {
            if (string.Compare(printer.ModelId.ToString(), modelId, System.StringComparison.OrdinalIgnoreCase) == 0) {
                return printer;
            }
        }
        return null;
    }
    internal static bool SupportsJobIO(Print3d.Queue ip_queue) {
        // The queue is refreshed before its Driver is read, and the driver before its Properties,
        // so the answer reflects current state rather than cached values.
        ip_queue.Refresh();
        Print3d.Driver driver = ip_queue.Driver;
        // A queue without a driver is treated as not supporting job IO.
        if (driver == null) {
            return false;
        }
        driver.Refresh();
        // Only the first property whose name is "BP.JobIO" in any letter case counts. If no
        // property has that name, the result is false.
        foreach (Print3d.Property property in driver.Properties) {
            if (string.Compare(property.Name, "BP.JobIO", System.StringComparison.OrdinalIgnoreCase) == 0) {
                // The value is converted with the invariant culture, so the result does not depend
                // on the machine's locale. A value with the text "True" gives true, and a null
                // value gives false.
                return System.Convert.ToBoolean(property.Value, System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        return false;
    }
    /// <summary>
    /// Guids cannot be switch case labels because they are not constants, so each known output
    /// format is tested with a separate equality check. This output set includes
    /// PlatformInformation but has no PlatformCreationParameters.
    /// </summary>
    internal static MachineService.DataFormat OutputFormatToDataFormat(System.Guid i_id) {
        if (i_id == Print3d.ProcessorOutputFormat.None) {
            return MachineService.DataFormat.None;
        }
        if (i_id == Print3d.ProcessorOutputFormat.Amx) {
            return MachineService.DataFormat.Amx;
        }
        if (i_id == Print3d.ProcessorOutputFormat.AmxMetadataOnly) {
            return MachineService.DataFormat.AmxMetadataOnly;
        }
        if (i_id == Print3d.ProcessorOutputFormat.AmxParts) {
            return MachineService.DataFormat.AmxParts;
        }
        if (i_id == Print3d.ProcessorOutputFormat.AmxPartsMetadataOnly) {
            return MachineService.DataFormat.AmxPartsMetadataOnly;
        }
        if (i_id == Print3d.ProcessorOutputFormat.AmxPlatform) {
            return MachineService.DataFormat.AmxPlatform;
        }
        if (i_id == Print3d.ProcessorOutputFormat.ExternalProperties) {
            return MachineService.DataFormat.ExternalProperties;
        }
        if (i_id == Print3d.ProcessorOutputFormat.ExternalPartProperties) {
            return MachineService.DataFormat.ExternalPartProperties;
        }
        if (i_id == Print3d.ProcessorOutputFormat.ExternalPlatformProperties) {
            return MachineService.DataFormat.ExternalPlatformProperties;
        }
        if (i_id == Print3d.ProcessorOutputFormat.PlatformInformation) {
            return MachineService.DataFormat.PlatformInformation;
        }
        // Any Guid outside the ten known output formats maps to Unknown rather than throwing.
        return MachineService.DataFormat.Unknown;
    }
    /// <summary>
    /// This is the reverse of OutputFormatToDataFormat for the ten shared formats.
    /// </summary>
    internal static System.Guid DataFormatToOutputFormat(MachineService.DataFormat i_id) {
        switch (i_id) {
        case MachineService.DataFormat.None:
            return Print3d.ProcessorOutputFormat.None;
        case MachineService.DataFormat.Amx:
            return Print3d.ProcessorOutputFormat.Amx;
        case MachineService.DataFormat.AmxMetadataOnly:
            return Print3d.ProcessorOutputFormat.AmxMetadataOnly;
        case MachineService.DataFormat.AmxParts:
            return Print3d.ProcessorOutputFormat.AmxParts;
        case MachineService.DataFormat.AmxPartsMetadataOnly:
            return Print3d.ProcessorOutputFormat.AmxPartsMetadataOnly;
        case MachineService.DataFormat.AmxPlatform:
            return Print3d.ProcessorOutputFormat.AmxPlatform;
        case MachineService.DataFormat.ExternalProperties:
            return Print3d.ProcessorOutputFormat.ExternalProperties;
        case MachineService.DataFormat.ExternalPartProperties:
            return Print3d.ProcessorOutputFormat.ExternalPartProperties;
        case MachineService.DataFormat.ExternalPlatformProperties:
            return Print3d.ProcessorOutputFormat.ExternalPlatformProperties;
        case MachineService.DataFormat.PlatformInformation:
            return Print3d.ProcessorOutputFormat.PlatformInformation;
        }
        // Unknown, PlatformCreationParameters and any other value have no output format and become
        // None. A round trip is therefore lossy: Unknown goes to None, and None maps back to None,
        // not Unknown.
        return Print3d.ProcessorOutputFormat.None;
    }
    /// <summary>
    /// This mirrors OutputFormatToDataFormat against the input format Guids. Here
    /// PlatformCreationParameters is recognised, and PlatformInformation is not, so that Guid falls
    /// through to Unknown.
    /// </summary>
    internal static MachineService.DataFormat InputFormatToDataFormat(System.Guid i_id) {
        if (i_id == Print3d.ProcessorInputFormat.None) {
            return MachineService.DataFormat.None;
        }
        if (i_id == Print3d.ProcessorInputFormat.Amx) {
            return MachineService.DataFormat.Amx;
        }
        if (i_id == Print3d.ProcessorInputFormat.AmxMetadataOnly) {
            return MachineService.DataFormat.AmxMetadataOnly;
        }
        if (i_id == Print3d.ProcessorInputFormat.AmxParts) {
            return MachineService.DataFormat.AmxParts;
        }
        if (i_id == Print3d.ProcessorInputFormat.AmxPartsMetadataOnly) {
            return MachineService.DataFormat.AmxPartsMetadataOnly;
        }
        if (i_id == Print3d.ProcessorInputFormat.AmxPlatform) {
            return MachineService.DataFormat.AmxPlatform;
        }
        if (i_id == Print3d.ProcessorInputFormat.ExternalProperties) {
            return MachineService.DataFormat.ExternalProperties;
        }
        if (i_id == Print3d.ProcessorInputFormat.ExternalPartProperties) {
            return MachineService.DataFormat.ExternalPartProperties;
        }
        if (i_id == Print3d.ProcessorInputFormat.ExternalPlatformProperties) {
            return MachineService.DataFormat.ExternalPlatformProperties;
        }
        if (i_id == Print3d.ProcessorInputFormat.PlatformCreationParameters) {
            return MachineService.DataFormat.PlatformCreationParameters;
        }
        return MachineService.DataFormat.Unknown;
    }
    /// <summary>
    /// This is the reverse of InputFormatToDataFormat. Callers that need an input Guid for
    /// PlatformInformation get None, the same result as for DataFormat.None.
    /// </summary>
    internal static System.Guid DataFormatToInputFormat(MachineService.DataFormat i_id) {
        switch (i_id) {
        case MachineService.DataFormat.None:
            return Print3d.ProcessorInputFormat.None;
        case MachineService.DataFormat.Amx:
            return Print3d.ProcessorInputFormat.Amx;
        case MachineService.DataFormat.AmxMetadataOnly:
            return Print3d.ProcessorInputFormat.AmxMetadataOnly;
        case MachineService.DataFormat.AmxParts:
            return Print3d.ProcessorInputFormat.AmxParts;
        case MachineService.DataFormat.AmxPartsMetadataOnly:
            return Print3d.ProcessorInputFormat.AmxPartsMetadataOnly;
        case MachineService.DataFormat.AmxPlatform:
            return Print3d.ProcessorInputFormat.AmxPlatform;
        case MachineService.DataFormat.ExternalProperties:
            return Print3d.ProcessorInputFormat.ExternalProperties;
        case MachineService.DataFormat.ExternalPartProperties:
            return Print3d.ProcessorInputFormat.ExternalPartProperties;
        case MachineService.DataFormat.ExternalPlatformProperties:
            return Print3d.ProcessorInputFormat.ExternalPlatformProperties;
        case MachineService.DataFormat.PlatformCreationParameters:
            return Print3d.ProcessorInputFormat.PlatformCreationParameters;
        }
        // Unknown, PlatformInformation and any unlisted value end here as the None input format.
        return Print3d.ProcessorInputFormat.None;
    }
}
