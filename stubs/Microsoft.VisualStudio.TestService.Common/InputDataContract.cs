// Stand-in for the assembly that holds InputDataContract, which comes with a test agent install and no registry serves.
using System.Collections.Generic;

namespace Microsoft.VisualStudio.TestService.Common
{
    public class InputDataContract
    {
        public string RunName { get; set; }
        public int Retries { get; set; }
        public double Timeout { get; set; }
        public bool Parallel { get; set; }
        public long Seed { get; set; }
        public IList<string> Sources { get; set; }
        public RunSettings Settings { get; set; }
    }

    public class RunSettings
    {
        public IList<int> Ports { get; set; }
    }
}
