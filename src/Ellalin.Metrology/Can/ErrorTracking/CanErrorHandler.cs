using System;
using System.Collections.Generic;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Common.Settings;

namespace Ellalin.Metrology.Can.ErrorTracking
{
    /// <summary>
    /// Attaches to a device the error tracker that a configuration section names (key
    /// "ErrorTracker": the name of a CanErrorTracker class in this namespace). One tracker per
    /// node: a new one replaces the last.
    /// </summary>
    public static class CanErrorHandler
    {
        public const string ErrorTrackerKey = "ErrorTracker";

        private static readonly Dictionary<byte, CanErrorTracker> trackers = new Dictionary<byte, CanErrorTracker>();

        /// <summary>The tracker attached, or null when the section names none.</summary>
        public static CanErrorTracker SetErrorHandler(IDS301Device device, ConfigurationSection section)
        {
            string name = section.GetValue(ErrorTrackerKey, null);
            if (String.IsNullOrEmpty(name))
            {
                return null;
            }
            Type type = typeof(CanErrorHandler).Assembly.GetType(typeof(CanErrorHandler).Namespace + "." + name.Trim());
            var tracker = (CanErrorTracker)Activator.CreateInstance(type);
            tracker.Attach(device.NodeId);
            lock (trackers)
            {
                CanErrorTracker old;
                if (trackers.TryGetValue(device.NodeId, out old))
                {
                    old.Dispose();
                }
                trackers[device.NodeId] = tracker;
            }
            return tracker;
        }

        /// <summary>Detaches the node's tracker, if it has one.</summary>
        internal static void RemoveErrorHandler(IDS301Device device)
        {
            lock (trackers)
            {
                CanErrorTracker tracker;
                if (trackers.TryGetValue(device.NodeId, out tracker))
                {
                    tracker.Dispose();
                    trackers.Remove(device.NodeId);
                }
            }
        }
    }
}
