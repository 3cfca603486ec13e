/*
 * Writes a node's configured object dictionary values to the node by SDO over the bridge
 * singleton, in one call of ConfigureNode. Only writable entries that have a ParameterValue are
 * considered, each is offered to the ConfiguringEntry handlers, and its text is converted by
 * DictionaryEntryConverter before it is written. Every failure passes through OnError, which
 * raises ConfigurationError and then throws unless a handler sets IgnoreEvent, so one unhandled
 * error ends the run. After all objects, the date and time (0x1020) and then the store command
 * (0x1010) follow if their flags are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BridgeTest.Controls;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Can.EllalinCan.Bridge;

namespace Ellalin.Metrology.Can.Configuration
{
    /// <summary>
    /// Writes a node's configuration (each writable entry's ParameterValue) to the node by SDO,
    /// then optionally the configuration date and time (0x1020) and a store (0x1010).
    /// </summary>
    public class ConfigurationManager
    {
        /// <summary>
        /// The store, restore and verify objects are never written from a ParameterValue. 0x1010
        /// and 0x1020 are written only by Store and WriteConfigurationDateTime, after all other
        /// entries.
        /// </summary>
        private const ushort StoreParametersIndex = 0x1010;
        private const ushort RestoreDefaultParametersIndex = 0x1011;
        private const ushort VerifyConfigurationIndex = 0x1020;
        /// <summary>"save" as CiA 301 asks for it in 0x1010.</summary>
        private const uint SaveSignature = 0x65766173;
        /// <summary>
        /// Retries after the first store attempt, so 0x1010 is written at most three times.
        /// </summary>
        private const int StoreRetries = 2;
        private static readonly DateTime ConfigurationEpoch = new DateTime(1984, 1, 1);

        /// <summary>
        /// Storing is on by default and writing the date and time is off.
        /// </summary>
        public ConfigurationManager()
        {
            SaveParametersOnConfiguration = true;
        }

        /// <summary>An entry could not be written; unless ignored, ConfigureNode throws.</summary>
        public event EventHandler<ConfigurationErrorEventArgs> ConfigurationError;

        /// <summary>Raised before each entry is written; Cancel skips it.</summary>
        public event EventHandler<ConfigureEntryEventArgs> ConfiguringEntry;

        public event StatusMessageEventHandler StatusMessage;

        /// <summary>Stores all parameters through 0x1010 sub 1 after writing them.</summary>
        public bool SaveParametersOnConfiguration { get; set; }

        /// <summary>Writes the configuration date and time to 0x1020 before the store.</summary>
        public bool SupportVerifyConfigurationDateTime { get; set; }

        /// <summary>
        /// Throws ConfigurationException when there is no device or no connected bridge. Objects
        /// are handled in Objects order and entries in Entries order, except that a PDO mapping's
        /// count is moved as described below.
        /// </summary>
        public void ConfigureNode(IDS301Device device)
        {
            EllalinCanBridge bridge = EllalinCanBridge.Instance;
            if (device == null || bridge == null || !bridge.IsConnected)
            {
                throw new ConfigurationException("No connected node to configure.");
            }

            // Counts only successful writes. Cancelled or unconvertible entries, and failed writes
            // whose error was ignored, are not counted.
            int written = 0;
            foreach (DictionaryObject dictionaryObject in device.Dictionary.Objects)
            {
                if (dictionaryObject.Index == StoreParametersIndex || dictionaryObject.Index == RestoreDefaultParametersIndex
                    || dictionaryObject.Index == VerifyConfigurationIndex)
                {
                    continue;
                }
                // IsConfigured runs first, so ConfiguringEntry is raised only for writable entries
                // that have a value. ToList makes the handlers run once per entry.
                List<VarObject> entries = dictionaryObject.Entries.Where(IsConfigured).Where(Accept).ToList();
                VarObject mapCount = entries.Find(e => e.SubIndex == 0);
                // For a record ObjectDictionary treats as a PDO map, with sub 0 and at least one
                // other entry, e.g. subs 0 (value 2), 1 and 2, the writes are sub 0 = 0, sub 1,
                // sub 2, then sub 0 = 2. A record holding only its count is written as it stands.
                if (ObjectDictionary.IsPdoMapRecordIndex(dictionaryObject.Index) && mapCount != null && entries.Count > 1)
                {
                    // CiA 301: a mapping is changed while its count is 0, and the count is set last.
                    entries.Remove(mapCount);
                    Write(bridge, device.NodeId, mapCount, new byte[] { 0 });
                    // Added back at the end so that the count's real value is written after the
                    // mapping entries.
                    entries.Add(mapCount);
                }
                foreach (VarObject entry in entries)
                {
                    byte[] value;
                    try
                    {
                        // The text is parsed here, before any bus traffic for the entry.
                        value = DictionaryEntryConverter.GetBytes((DictionaryEntryDataType)entry.DataType, entry.ParameterValue);
                    }
                    catch (Exception ex)
                    {
                        // Only parse errors are reported through ConfigurationError; any other
                        // exception leaves ConfigureNode unchanged. An ignored parse error skips
                        // the entry without writing it.
                        if (!(ex is FormatException || ex is OverflowException || ex is ArgumentException))
                        {
                            throw;
                        }
                        OnError(new ConfigurationException(Describe(entry) + ": " + ex.Message, ex));
                        continue;
                    }
                    if (Write(bridge, device.NodeId, entry, value))
                    {
                        written++;
                    }
                }
            }
            // Sent before 0x1020 and the store, so the count does not include those writes.
            OnStatusMessage(String.Format("Node ({0:X}): {1} entries written.", device.NodeId, written));

            if (SupportVerifyConfigurationDateTime)
            {
                WriteConfigurationDateTime(bridge, device);
            }
            if (SaveParametersOnConfiguration)
            {
                Store(bridge, device);
            }
        }

        private static bool IsConfigured(VarObject entry)
        {
            // An empty ParameterValue means there is nothing to write. Access types are compared
            // case-sensitively and only "ro" and "const" are left out, so "rw", "wo" and anything
            // else pass.
            return !String.IsNullOrEmpty(entry.ParameterValue) && entry.AccessType != "ro" && entry.AccessType != "const";
        }

        private bool Accept(VarObject entry)
        {
            // With no subscribers every entry is accepted. All handlers share one args object, so
            // the Cancel value left after the last handler decides.
            if (ConfiguringEntry == null)
            {
                return true;
            }
            var args = new ConfigureEntryEventArgs(entry);
            ConfiguringEntry(this, args);
            return !args.Cancel;
        }

        /// <summary>False when the write failed and the error was ignored.</summary>
        private bool Write(EllalinCanBridge bridge, byte nodeId, VarObject entry, byte[] value)
        {
            // Only EllalinCanOpenException is caught. If OnError throws, its
            // ConfigurationException leaves this method instead of a result.
            try
            {
                bridge.SdoWrite(new Sdo(nodeId, entry.Index, entry.SubIndex, value));
                return true;
            }
            catch (EllalinCanOpenException ex)
            {
                OnError(new ConfigurationException(Describe(entry) + ": " + ex.Message, ex));
                return false;
            }
        }

        private void WriteConfigurationDateTime(EllalinCanBridge bridge, IDS301Device device)
        {
            // Looked up in the device's dictionary, not on the node. A node whose dictionary lacks
            // 0x1020 gets only a status message.
            DictionaryObject verify = device.Dictionary.GetDictionaryObject(VerifyConfigurationIndex);
            if (verify == null)
            {
                OnStatusMessage(String.Format("Node ({0:X}) has no verify configuration object (0x1020); date and time not written.", device.NodeId));
                return;
            }
            // CiA 301: sub 1 days since 1 January 1984, sub 2 milliseconds after midnight.
            DateTime now = DateTime.Now;
            // Uses local time: at 10:00 on 3 January 1984, days is 2 and milliseconds is
            // 36,000,000. Both are sent as four-byte values.
            var days = (uint)(now.Date - ConfigurationEpoch).TotalDays;
            var milliseconds = (uint)now.TimeOfDay.TotalMilliseconds;
            // The && means sub 2 is written only when the sub 1 write succeeded.
            bool done = Write(bridge, device.NodeId, new VarObject { Index = VerifyConfigurationIndex, SubIndex = 1, ParameterName = "Configuration date" }, BitConverter.GetBytes(days))
                && Write(bridge, device.NodeId, new VarObject { Index = VerifyConfigurationIndex, SubIndex = 2, ParameterName = "Configuration time" }, BitConverter.GetBytes(milliseconds));
            if (done)
            {
                OnStatusMessage(String.Format("Node ({0:X}): configuration date and time written ({1:g}).", device.NodeId, now));
            }
        }

        /// <summary>
        /// Writes "save" to 0x1010 sub 1. A node that aborts is not asked again (RetryCount 0); one
        /// that does not answer is asked up to StoreRetries more times.
        /// </summary>
        private void Store(EllalinCanBridge bridge, IDS301Device device)
        {
            // A missing 0x1010 is reported with RetryCount 0; if the error is ignored, nothing is
            // written.
            if (device.Dictionary.GetDictionaryObject(StoreParametersIndex) == null)
            {
                OnError(new StoreConfigurationException(String.Format("Node ({0:X}) has no store parameters object (0x1010).", device.NodeId), 0, null));
                return;
            }
            // retry counts the failed attempts before the current one. There is no wait between
            // attempts.
            for (int retry = 0; ; retry++)
            {
                try
                {
                    bridge.SdoWrite(new Sdo(device.NodeId, StoreParametersIndex, 1, BitConverter.GetBytes(SaveSignature)));
                    OnStatusMessage(String.Format("Node ({0:X}): parameters stored.", device.NodeId));
                    return;
                }
                catch (EllalinCanOpenException ex)
                {
                    var sdoException = ex as EllalinCanOpenSdoException;
                    // An Aborted SDO result ends the loop at once. Any other
                    // EllalinCanOpenException is retried until retry reaches StoreRetries, so the
                    // reported count is 0 to 2.
                    bool aborted = sdoException != null && sdoException.SdoResult.ResultCode == SdoResultCode.Aborted;
                    if (aborted || retry == StoreRetries)
                    {
                        OnError(new StoreConfigurationException(String.Format("Node ({0:X}): store parameters failed after {1} retries: {2}",
                            device.NodeId, retry, ex.Message), retry, ex));
                        return;
                    }
                }
            }
        }

        private static string Describe(VarObject entry)
        {
            // E.g. index 0x1600, sub 1 gives "Error writing [1600,1] (name)", with hex shown
            // without a 0x prefix.
            return String.Format("Error writing [{0:X},{1:X}] ({2})", entry.Index, entry.SubIndex, entry.ParameterName);
        }

        private void OnError(ConfigurationException exception)
        {
            // With no ConfigurationError handler the exception is always thrown. The object thrown
            // is the same one the handlers saw.
            var args = new ConfigurationErrorEventArgs(exception);
            if (ConfigurationError != null)
            {
                ConfigurationError(this, args);
            }
            if (!args.IgnoreEvent)
            {
                throw exception;
            }
        }

        private void OnStatusMessage(string message)
        {
            if (StatusMessage != null)
            {
                StatusMessage(this, new StatusMessageEventArgs(message));
            }
        }
    }

    /// <summary>
    /// One instance is made for each entry that passes IsConfigured and is shared by every
    /// ConfiguringEntry handler.
    /// </summary>
    public class ConfigureEntryEventArgs : EventArgs
    {
        public ConfigureEntryEventArgs(VarObject configurationObject)
        {
            ConfigurationObject = configurationObject;
        }

        public VarObject ConfigurationObject { get; private set; }

        /// <summary>Set to skip the entry.</summary>
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// IgnoreEvent starts false, so an error throws unless some handler sets it.
    /// </summary>
    public class ConfigurationErrorEventArgs : EventArgs
    {
        public ConfigurationErrorEventArgs(ConfigurationException exception)
        {
            Exception = exception;
        }

        public ConfigurationException Exception { get; private set; }

        /// <summary>Set to go on with the configuration.</summary>
        public bool IgnoreEvent { get; set; }
    }

    public class ConfigurationException : Exception
    {
        public ConfigurationException(string message) : base(message)
        {
        }

        public ConfigurationException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>Storing the configuration (0x1010) failed; RetryCount tells how often it was retried.</summary>
    public class StoreConfigurationException : ConfigurationException
    {
        /// <summary>
        /// RetryCount is 0 both when 0x1010 is missing and when the first attempt was aborted.
        /// </summary>
        public StoreConfigurationException(string message, int retryCount, Exception inner) : base(message, inner)
        {
            RetryCount = retryCount;
        }

        public int RetryCount { get; private set; }
    }
}
