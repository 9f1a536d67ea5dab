/*
 * Exercises the Module1 helpers against the Print3d classes. It covers format id conversions in
 * both directions, format support checks, printer lookup by model id, the job-IO driver property,
 * and adding process details to job parameters. Each test builds its own drivers, queues and
 * dictionaries, so no state passes between tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using MachineService;
using Print3d;
using Xunit;

public class Module1Tests
{
    [Fact]
    public void FormatConversions()
    {
        // These nine formats have both an input and an output id, so each must survive a round
        // trip in both directions; PlatformCreationParameters and PlatformInformation exist on one
        // side only, and Unknown names no id.
        foreach (DataFormat t_format in new[] { DataFormat.None, DataFormat.Amx, DataFormat.AmxMetadataOnly,
            DataFormat.AmxParts, DataFormat.AmxPartsMetadataOnly, DataFormat.AmxPlatform, DataFormat.ExternalProperties,
            DataFormat.ExternalPartProperties, DataFormat.ExternalPlatformProperties })
        {
            Assert.Equal(t_format, Module1.InputFormatToDataFormat(Module1.DataFormatToInputFormat(t_format)));
            Assert.Equal(t_format, Module1.OutputFormatToDataFormat(Module1.DataFormatToOutputFormat(t_format)));
        }
        Assert.Equal(DataFormat.PlatformCreationParameters, Module1.InputFormatToDataFormat(ProcessorInputFormat.PlatformCreationParameters));
        Assert.Equal(DataFormat.PlatformInformation, Module1.OutputFormatToDataFormat(ProcessorOutputFormat.PlatformInformation));
        // An id from the other class maps to Unknown: PlatformCreationParameters is only an input
        // id and PlatformInformation only an output id.
        Assert.Equal(DataFormat.Unknown, Module1.OutputFormatToDataFormat(ProcessorInputFormat.PlatformCreationParameters));
        Assert.Equal(DataFormat.Unknown, Module1.InputFormatToDataFormat(ProcessorOutputFormat.PlatformInformation));
        // Converting a format in the direction it lacks is expected to give the None id, not an
        // exception.
        Assert.Equal(ProcessorInputFormat.None, Module1.DataFormatToInputFormat(DataFormat.PlatformInformation));
        Assert.Equal(ProcessorOutputFormat.None, Module1.DataFormatToOutputFormat(DataFormat.PlatformCreationParameters));
        // A fresh random Guid matches no format id, so it stands for any id the print system does
        // not name.
        Assert.Equal(DataFormat.Unknown, Module1.InputFormatToDataFormat(Guid.NewGuid()));
        Assert.Equal(DataFormat.Unknown, Module1.OutputFormatToDataFormat(Guid.NewGuid()));
    }

    [Fact]
    public void SupportChecks()
    {
        Assert.True(Module1.IsSupportedInputFormat(ProcessorInputFormat.PlatformCreationParameters));
        Assert.True(Module1.IsSupportedOutputFormat(ProcessorOutputFormat.PlatformInformation));
        // Random Guids are rejected, while the one-sided ids above are accepted in their own
        // direction.
        Assert.False(Module1.IsSupportedInputFormat(Guid.NewGuid()));
        Assert.False(Module1.IsSupportedOutputFormat(Guid.NewGuid()));
    }

    [Fact]
    public void FindSupportedPrinterMatchesModelIdIgnoringCase()
    {
        Guid t_model_id = Guid.NewGuid();
        // The printer's id is upper case, while a Guid's ToString is lower case, so a match shows
        // the lookup ignores case.
        Printer t_printer = new Printer(t_model_id.ToString().ToUpperInvariant());
        // A non-matching printer comes first, so the lookup must skip it rather than return the
        // first entry.
        Driver t_driver = new Driver(new[] { new Printer(Guid.NewGuid().ToString()), t_printer }, new Property[0]);
        Assert.Same(t_printer, Module1.FindSupportedPrinter(t_driver, t_model_id));
        // With no matching model id the expected result is null, not an exception.
        Assert.Null(Module1.FindSupportedPrinter(t_driver, Guid.NewGuid()));
    }

    [Fact]
    public void SupportsJobIOReadsTheRefreshedDriverProperty()
    {
        Printer[] t_printers = new Printer[0];
        // The queue's Driver and the driver's Properties start unset or empty, so a true result
        // shows SupportsJobIO refreshes both before reading.
        Assert.True(Module1.SupportsJobIO(new Queue(new Driver(t_printers, new[] { new Property("bp.jobio", "True") }))));
        // A queue holding no driver is expected to give false rather than throw.
        Assert.False(Module1.SupportsJobIO(new Queue(null)));
        Assert.False(Module1.SupportsJobIO(new Queue(new Driver(t_printers, new[] { new Property("Other", "True") }))));
        // The name differs from "bp.jobio" only in case, and a FormatException is expected for
        // "yes". So the name is matched regardless of case, and the value is read as a boolean
        // rather than compared as text.
        Queue t_queue = new Queue(new Driver(t_printers, new[] { new Property("BP.JobIO", "yes") }));
        Assert.Throws<FormatException>(() => Module1.SupportsJobIO(t_queue));
    }

    [Fact]
    public void AppendProcessInformationAddsIdAndModuleName()
    {
        JobInputRequestedEventArgs t_input = new JobInputRequestedEventArgs(new Dictionary<string, string>());
        JobOutputApplying t_output = new JobOutputApplying(new Dictionary<string, string>());
        Module1.AppendProcessInformation(t_input);
        Module1.AppendProcessInformation(t_output);
        // Both parameter sets are expected to hold the current process's id as decimal text and
        // its main module's file path.
        Process t_process = Process.GetCurrentProcess();
        foreach (IDictionary<string, string> t_parameters in new[] { t_input.Parameters, t_output.Parameters })
        {
            Assert.Equal(t_process.Id.ToString(), t_parameters["ProcessIdentifier"]);
            Assert.Equal(t_process.MainModule.FileName, t_parameters["ProcessModuleName"]);
        }

        // The test expects a SortedDictionary to stay empty, so whether entries are added depends
        // on the dictionary's concrete type, not only on IDictionary.
        JobOutputApplying t_sorted = new JobOutputApplying(new SortedDictionary<string, string>());
        Module1.AppendProcessInformation(t_sorted);
        Assert.Empty(t_sorted.Parameters);
    }
}
