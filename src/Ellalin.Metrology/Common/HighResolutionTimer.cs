using System;
using System.Diagnostics;

namespace Ellalin.Metrology.Common
{
    /// <summary>
    /// Measures elapsed time from the last Start, with a split time since the last split.
    /// </summary>
    public class HighResolutionTimer
    {
        private readonly Stopwatch stopwatch = new Stopwatch();
        private TimeSpan lastSplit;

        /// <summary>Starts from zero, whether or not the timer was running.</summary>
        public void Start()
        {
            lastSplit = TimeSpan.Zero;
            stopwatch.Restart();
        }

        public TimeSpan ElapsedTimeSpan
        {
            get { return stopwatch.Elapsed; }
        }

        public double ElapsedMilliseconds
        {
            get { return stopwatch.Elapsed.TotalMilliseconds; }
        }

        /// <summary>The time since the last split, or since Start for the first one.</summary>
        public double SplitMilliseconds
        {
            get
            {
                TimeSpan now = stopwatch.Elapsed;
                double split = (now - lastSplit).TotalMilliseconds;
                lastSplit = now;
                return split;
            }
        }
    }
}
