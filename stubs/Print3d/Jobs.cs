// Stand-in for the print system's client library Print3d: the two job requests that carry a
// parameter set.
using System.Collections.Generic;

namespace Print3d
{
    public class JobInputRequestedEventArgs
    {
        public JobInputRequestedEventArgs(IDictionary<string, string> ip_parameters)
        {
            Parameters = ip_parameters;
        }

        public IDictionary<string, string> Parameters { get; }
    }

    public class JobOutputApplying
    {
        public JobOutputApplying(IDictionary<string, string> ip_parameters)
        {
            Parameters = ip_parameters;
        }

        public IDictionary<string, string> Parameters { get; }
    }
}
