/*
 * Checks whether a processor input or output format identifier is one this module accepts, and
 * records the current process's identifier and main module path in a job's parameters. Both
 * AppendProcessInformation overloads cast the job's Parameters to Dictionary<string, string> and
 * pass the result to AddProcessInformation, which returns without change when given null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Print3d;

internal partial class Module1
{
    internal static bool IsSupportedInputFormat(Guid i_input_format_id)
    {
        // None counts as supported, so a request that names no input format is accepted.
        return i_input_format_id == ProcessorInputFormat.None
            || i_input_format_id == ProcessorInputFormat.Amx
            || i_input_format_id == ProcessorInputFormat.AmxMetadataOnly
            || i_input_format_id == ProcessorInputFormat.AmxParts
            || i_input_format_id == ProcessorInputFormat.AmxPartsMetadataOnly
            || i_input_format_id == ProcessorInputFormat.AmxPlatform
            || i_input_format_id == ProcessorInputFormat.ExternalProperties
            || i_input_format_id == ProcessorInputFormat.ExternalPartProperties
            || i_input_format_id == ProcessorInputFormat.ExternalPlatformProperties
            || i_input_format_id == ProcessorInputFormat.PlatformCreationParameters;
    }

    internal static bool IsSupportedOutputFormat(Guid i_output_format_id)
    {
        // The output list is shorter than the input list: the metadata-only and parts variants are
        // absent, and PlatformInformation appears only here.
        return i_output_format_id == ProcessorOutputFormat.None
            || i_output_format_id == ProcessorOutputFormat.Amx
            || i_output_format_id == ProcessorOutputFormat.AmxPlatform
            || i_output_format_id == ProcessorOutputFormat.ExternalProperties
            || i_output_format_id == ProcessorOutputFormat.ExternalPartProperties
            || i_output_format_id == ProcessorOutputFormat.ExternalPlatformProperties
            || i_output_format_id == ProcessorOutputFormat.PlatformInformation;
    }

    internal static void AddProcessInformation(Dictionary<string, string> ip_dictionary)
    {
        if (ip_dictionary == null)
        {
            return;
        }

        using Process t_process = Process.GetCurrentProcess();
        // Dictionary.Add throws if the key already exists, so a second call on the same dictionary
        // fails here.
        ip_dictionary.Add("ProcessIdentifier", t_process.Id.ToString());

        ip_dictionary.Add("ProcessModuleName", t_process.MainModule.FileName);
    }

    internal static void AppendProcessInformation(JobInputRequestedEventArgs ip_args)
    {
        // If Parameters is not a Dictionary<string, string>, null is passed and nothing is added.
        AddProcessInformation(ip_args.Parameters as Dictionary<string, string>);
    }

    internal static void AppendProcessInformation(JobOutputApplying ip_job)
    {
        // The same cast rule applies: a non-matching Parameters type adds nothing.
        AddProcessInformation(ip_job.Parameters as Dictionary<string, string>);
    }
}
