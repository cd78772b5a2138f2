// Stand-in for the NConstruct application framework: the stopwatch that logs how long a call
// took. It is in the client assembly, as it writes to a log4net logger.
using System.Diagnostics;
using log4net;

namespace NConstruct.Server.Common.Core.Utils
{
    /// <summary>
    /// A running stopwatch whose Log writes the elapsed time.
    /// </summary>
    public class StopWatch
    {
        private readonly Stopwatch _Stopwatch = Stopwatch.StartNew();

        public static StopWatch StartNew()
        {
            return new StopWatch();
        }

        /// <summary>
        /// Writes "text: N ms" at Info level.
        /// </summary>
        public void Log(ILog log, string text)
        {
            log.Info(text + ": " + _Stopwatch.ElapsedMilliseconds + " ms");
        }
    }
}
