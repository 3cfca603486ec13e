/*
 * Compares a CANopen node with its configured object dictionary by reading entries over SDO
 * through the shared bridge and collecting those whose bytes differ. DifferenceScan walks each
 * object's entries in list order and drops write-only, empty-valued, cancelled and unused PDO
 * mapping entries. It then uses Read to fetch each remaining value and DictionaryEntryConverter to
 * turn the configured string into bytes for comparison. Handlers on ScanningEntry,
 * ParameterDifference and ScanError run synchronously during the scan. A read or conversion
 * failure goes through OnScanError, which ends the scan unless a handler sets IgnoreEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Can.EllalinCan.Bridge;

namespace Ellalin.Metrology.Can.Network
{
    /// <summary>
    /// Compares a node with its configuration: each entry that has a ParameterValue is read from
    /// the node by SDO and compared with that value.
    /// </summary>
    public class NetworkScanner
    {
        /// <summary>An entry whose node value differs from the configured one.</summary>
        public event EventHandler<ParameterValueDifferenceEventArgs> ParameterDifference;

        /// <summary>An entry could not be read or compared; unless ignored, the scan stops.</summary>
        public event EventHandler<NetworkScanErrorEventArgs> ScanError;

        /// <summary>Raised before each entry is read; Cancel skips it.</summary>
        public event EventHandler<ScanEntryEventArgs> ScanningEntry;

        /// <summary>Entries without a ParameterValue are reported with the node's value too.</summary>
        public bool IncludeEmptyParameterValue { get; set; }

        /// <summary>PDO mapping entries beyond the node's count of mapped objects are not read.</summary>
        public bool SkipUnusedPdoMappingObjects { get; set; }

        /// <summary>
        /// Reads the dictionary's entries from the device and returns those that differ (the same
        /// VarObject instances the events handed out). Write-only entries are not read.
        /// </summary>
        public ReadOnlyDictionaryObjectCollection DifferenceScan(IDS301Device device, ObjectDictionary dictionary)
        {
            EllalinCanBridge bridge = EllalinCanBridge.Instance;
            if (bridge == null || !bridge.IsConnected)
            {
                throw new NetworkScanException("No bridge connected.");
            }
            // A stopped node is refused up front rather than letting every entry fail on its own
            // SDO.
            if (device.NmtState == NodeState.Stopped)
            {
                throw new NetworkScanException(String.Format("Node 0x{0:X} is stopped and does not answer SDOs.", device.NodeId));
            }

            var differences = new List<VarObject>();
            foreach (DictionaryObject dictionaryObject in dictionary.Objects)
            {
                // Reset for each object, so a count read from one mapping record never limits
                // another. It stays null until sub-index 0 of this record is read, so it only
                // limits entries that come after sub-index 0 in Entries.
                long? mappedCount = null;
                foreach (VarObject entry in dictionaryObject.Entries)
                {
                    bool mapEntry = ObjectDictionary.IsPdoMapRecordIndex(entry.Index);
                    // Sub-index 0 itself is never skipped here. For example, if sub-index 0 read
                    // back 2, sub-indices 3 and up are not read.
                    if (SkipUnusedPdoMappingObjects && mapEntry && entry.SubIndex > 0 && entry.SubIndex > MappedCount(dictionaryObject, mappedCount))
                    {
                        continue;
                    }
                    if (entry.AccessType == "wo")
                    {
                        continue;
                    }
                    bool empty = String.IsNullOrEmpty(entry.ParameterValue);
                    // An entry with no configured value, when included, always counts as
                    // differing, so it is reported with whatever the node returned.
                    if (empty && !IncludeEmptyParameterValue)
                    {
                        continue;
                    }
                    if (ScanningEntry != null)
                    {
                        var args = new ScanEntryEventArgs(entry);
                        ScanningEntry(this, args);
                        // A handler that sets Cancel skips the entry before any SDO is sent.
                        if (args.Cancel)
                        {
                            continue;
                        }
                    }

                    byte[] nodeValue;
                    bool differs;
                    try
                    {
                        nodeValue = Read(bridge, device.NodeId, entry);
                        // The configured string is converted for the entry's data type and
                        // compared byte for byte, so a node value of another length also counts as
                        // a difference.
                        differs = empty || !DictionaryEntryConverter.GetBytes((DictionaryEntryDataType)entry.DataType, entry.ParameterValue).SequenceEqual(nodeValue);
                    }
                    catch (Exception ex)
                    {
                        // Only bus and conversion failures become scan errors; any other exception
                        // leaves DifferenceScan as it is.
                        if (!(ex is EllalinCanOpenException || ex is FormatException || ex is OverflowException || ex is ArgumentException))
                        {
                            throw;
                        }
                        // OnScanError throws from inside this catch unless a handler ignores the
                        // error, and then the differences found so far are not returned. An
                        // ignored entry is neither reported nor used as a mapping count.
                        OnScanError(entry, ex);
                        continue;
                    }
                    if (mapEntry && entry.SubIndex == 0 && nodeValue.Length > 0)
                    {
                        // Sub-index 0 of a mapping record is a single byte, the count of mapped
                        // objects, and it then limits the record's later sub-indices.
                        mappedCount = nodeValue[0];
                    }
                    if (differs)
                    {
                        differences.Add(entry);
                        if (ParameterDifference != null)
                        {
                            ParameterDifference(this, new ParameterValueDifferenceEventArgs(entry, nodeValue));
                        }
                    }
                }
            }
            return new ReadOnlyDictionaryObjectCollection(differences);
        }

        /// <summary>The node's sub-index 0 of a mapping record as read, else the configured one.</summary>
        private static long MappedCount(DictionaryObject mapRecord, long? readCount)
        {
            if (readCount.HasValue)
            {
                // A count already read from the node wins over the configuration.
                return readCount.Value;
            }
            VarObject count = mapRecord.Entries.Find(e => e.SubIndex == 0);
            // Without a read count, the configured sub-index 0 value is used, else its default
            // value.
            string value = count == null ? null : (String.IsNullOrEmpty(count.ParameterValue) ? count.DefaultValue : count.ParameterValue);
            long number;
            try
            {
                // 0xFF, the largest sub-index, means no entry is skipped when no count is known or
                // the value cannot be parsed.
                number = String.IsNullOrEmpty(value) ? 0xFF : DictionaryEntryConverter.ParseInteger(value);
            }
            catch (FormatException)
            {
                number = 0xFF;
            }
            return number;
        }

        private static byte[] Read(EllalinCanBridge bridge, byte nodeId, VarObject entry)
        {
            // The entry's size goes into the request, but the returned array takes the size the
            // node answered with, copied out of sdo.Data.
            var sdo = new Sdo(nodeId, entry.Index, entry.SubIndex, entry.SizeInBytes);
            bridge.SdoRead(sdo);
            var value = new byte[sdo.Result.Size];
            Buffer.BlockCopy(sdo.Data, 0, value, 0, value.Length);
            return value;
        }

        private void OnScanError(VarObject entry, Exception cause)
        {
            // The message names the entry by hex index and sub-index, for example [1A00,1], and
            // keeps the cause as the inner exception.
            var exception = new NetworkScanException(String.Format("Error scanning [{0:X},{1:X}] ({2}): {3}\r\n",
                entry.Index, entry.SubIndex, entry.ParameterName, cause.Message), cause);
            var args = new NetworkScanErrorEventArgs(entry, exception);
            if (ScanError != null)
            {
                ScanError(this, args);
            }
            // With no handler attached IgnoreEvent stays false, so any scan error ends the scan.
            if (!args.IgnoreEvent)
            {
                throw exception;
            }
        }
    }

    public class ParameterValueDifferenceEventArgs : EventArgs
    {
        private readonly byte[] nodeValue;

        public ParameterValueDifferenceEventArgs(VarObject varObject, byte[] nodeValue)
        {
            VarObject = varObject;
            this.nodeValue = nodeValue;
        }

        /// <summary>The entry with its configured (expected) value.</summary>
        public VarObject VarObject { get; private set; }

        /// <summary>The value read from the node.</summary>
        public byte[] GetNodeValueBytes()
        {
            // Each call returns a new copy, so one handler changing it does not affect the next
            // handler of the same event.
            return (byte[])nodeValue.Clone();
        }
    }

    public class NetworkScanErrorEventArgs : EventArgs
    {
        public NetworkScanErrorEventArgs(VarObject varObject, Exception exception)
        {
            VarObject = varObject;
            Exception = exception;
        }

        public VarObject VarObject { get; private set; }

        public Exception Exception { get; private set; }

        /// <summary>Set to go on with the next entry.</summary>
        public bool IgnoreEvent { get; set; }
    }

    public class ScanEntryEventArgs : EventArgs
    {
        public ScanEntryEventArgs(VarObject configurationObject)
        {
            ConfigurationObject = configurationObject;
        }

        public VarObject ConfigurationObject { get; private set; }

        /// <summary>Set to skip the entry.</summary>
        public bool Cancel { get; set; }
    }

    public class NetworkScanException : Exception
    {
        public NetworkScanException(string message) : base(message)
        {
        }

        public NetworkScanException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
