/*
 * Exercises the machine-side entry points in turn. It starts a connection monitor and flips the
 * print system's server flag down, up and down again, printing the status the monitor reports
 * after each change, then stops it. It then builds a queue whose driver lists one printer and a
 * "bp.jobio" property, and asks Module1 whether job IO is supported and which printer matches the
 * model id. Every DataFormat is then converted to and from the input and output ids. Finally it
 * fills two empty job parameter sets with process information and prints them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using MachineService;
using Print3d;

namespace MachineServiceExample
{
    /// <summary>
    /// Does the machine's part: runs the connection monitor against the stand-in server, and
    /// calls Module1 as the machine's program does.
    /// </summary>
    public static class Program
    {
        public static unsafe void Main()
        {
            // The callbacks are a local struct, so their address can be taken directly; the
            // pointer is valid only while Main runs, which covers the monitor's whole using block.
            MachineCallbacks t_callbacks = new MachineCallbacks();
            using (MonitorBPConnection t_monitor = new MonitorBPConnection(&t_callbacks))
            {
                t_monitor.StartMonitor();
                foreach (bool t_running in new[] { false, true, false })
                {
                    // Setting ServerRunning raises BPAvailable or BPUnavailable on each Manager
                    // connected at that moment, outside the Manager's lock.
                    Manager.ServerRunning = t_running;
                    // The monitor re-initialises its link about every 100 ms.
                    Thread.Sleep(500);
                    // Half a second gives the monitor several of its cycles to notice the new
                    // server state before its status is read.
                    Console.WriteLine("server {0}: status {1}", t_running ? "up" : "down", t_monitor.GetConnectionStatus());
                }
                t_monitor.StopMonitor();
            }

            Guid t_model_id = Guid.NewGuid();
            // The printer's model id is the upper-case text of the Guid, so FindSupportedPrinter
            // finds it only by comparing ids without regard to case, as the Module1 tests expect.
            Driver t_driver = new Driver(new[] { new Printer(t_model_id.ToString().ToUpperInvariant()) },
                new[] { new Property("bp.jobio", "True") });
            // A new Queue's Driver is null until its Refresh(), and the driver's Properties stay
            // empty until the driver's own Refresh(), so a true result here needs both refreshed.
            Queue t_queue = new Queue(t_driver);
            Console.WriteLine("SupportsJobIO: {0}", Module1.SupportsJobIO(t_queue));
            Printer t_printer = Module1.FindSupportedPrinter(t_driver, t_model_id);
            Console.WriteLine("FindSupportedPrinter({0}): {1}", t_model_id, t_printer == null ? "none" : t_printer.ModelId);

            // The tests expect PlatformCreationParameters to have only an input id and
            // PlatformInformation only an output id, so for the direction a format lacks the id
            // printed is None.
            foreach (DataFormat t_format in Enum.GetValues<DataFormat>())
            {
                Guid t_input = Module1.DataFormatToInputFormat(t_format);
                Guid t_output = Module1.DataFormatToOutputFormat(t_format);
                Console.WriteLine("{0}: input {1} -> {2} supported {3}; output {4} -> {5} supported {6}",
                    t_format, t_input, Module1.InputFormatToDataFormat(t_input), Module1.IsSupportedInputFormat(t_input),
                    t_output, Module1.OutputFormatToDataFormat(t_output), Module1.IsSupportedOutputFormat(t_output));
            }

            // Both job types get a plain Dictionary; the Module1 tests expect
            // AppendProcessInformation to fill such a dictionary but to leave a SortedDictionary
            // empty.
            JobInputRequestedEventArgs t_input_job = new JobInputRequestedEventArgs(new Dictionary<string, string>());
            JobOutputApplying t_output_job = new JobOutputApplying(new Dictionary<string, string>());
            Module1.AppendProcessInformation(t_input_job);
            Module1.AppendProcessInformation(t_output_job);
            Print("job input", t_input_job.Parameters);
            Print("job output", t_output_job.Parameters);
        }

        /// <summary>
        /// Prints one line per parameter, in the dictionary's own enumeration order.
        /// </summary>
        static void Print(string i_label, IDictionary<string, string> ip_parameters)
        {
            foreach (KeyValuePair<string, string> t_pair in ip_parameters)
            {
                Console.WriteLine("{0}: {1} = {2}", i_label, t_pair.Key, t_pair.Value);
            }
        }
    }
}
