// Stand-in for the bridge maker's native API and the devices on its bus: one simulated CANopen
// node (CiA 301 NMT, SDO, PDO, EMCY; CiA 305 LSS), its object dictionary loaded from a DCF.
// Nothing here knows any device: all values come from the DCF, the network file and what was written.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Ellalin.Metrology.Common;

namespace BridgeTest.Stubs
{
    internal class SimulatedNode
    {
        public const byte Unconfigured = 0xFF;
        public const byte StateStopped = 0x04;
        public const byte StateOperational = 0x05;
        public const byte StatePreOperational = 0x7F;

        private const uint AbortObjectMissing = 0x06020000;
        private const uint AbortSubIndexMissing = 0x06090011;
        private const uint AbortReadOnly = 0x06010002;
        private const uint AbortWriteOnly = 0x06010001;
        private const uint AbortLength = 0x06070010;
        private const ulong SaveSignature = 0x65766173;  // "save", CiA 301 object 0x1010
        private const ulong LoadSignature = 0x64616F6C;  // "load", CiA 301 object 0x1011

        // CiA 305 bit timing table 0: index -> kbit/s
        private static readonly int[] bitRates = { 1000, 800, 500, 250, 125, 100, 50, 20, 10 };

        private static readonly Regex subEntryName = new Regex("^([0-9A-Fa-f]{4})sub([0-9A-Fa-f]{1,2})$");
        private static readonly Regex entryName = new Regex("^([0-9A-Fa-f]{4})$");

        private readonly SortedDictionary<uint, SimulatedEntry> entries = new SortedDictionary<uint, SimulatedEntry>();
        private readonly HashSet<ushort> indexes = new HashSet<ushort>();
        private readonly Dictionary<uint, uint> links = new Dictionary<uint, uint>();
        private readonly Dictionary<ushort, int> syncCounters = new Dictionary<ushort, int>();
        private Dictionary<uint, byte[]> saved;
        private int selectiveStep;
        private byte? pendingBitTiming;

        public SimulatedNode(IniSection section, string dcfPath, int bridgeBaudRate)
        {
            Name = section.Name;
            DcfPath = dcfPath;
            ActiveId = (byte)SimulatedEntry.ParseInteger(section.Keys["NodeId"].Value, 0);
            PendingId = ActiveId;
            foreach (IniKey key in section.Keys)
            {
                if (key.Name.StartsWith("Link", StringComparison.OrdinalIgnoreCase))
                {
                    string[] ends = key.Value.Split(new[] { "->" }, StringSplitOptions.None);
                    links[ParseEntryName(ends[0])] = ParseEntryName(ends[1]);
                }
            }
            var dcf = new IniFile(dcfPath);
            int baudRate = bridgeBaudRate;
            IniSection commissioning = dcf.Sections["DeviceComissioning"];
            if (commissioning != null && commissioning.Keys["Baudrate"] != null && commissioning.Keys["Baudrate"].Value.Length > 0)
            {
                baudRate = (int)SimulatedEntry.ParseInteger(commissioning.Keys["Baudrate"].Value, 0);
            }
            int timing = Array.IndexOf(bitRates, baudRate);
            StoredBitTiming = (byte)(timing < 0 ? 2 : timing);
            LoadDictionary(dcf);
            Reload(false);
            NmtState = StatePreOperational;
        }

        public string Name { get; private set; }

        public string DcfPath { get; private set; }

        /// <summary>The node id in use; 0xFF while unconfigured (the node then only answers LSS).</summary>
        public byte ActiveId { get; private set; }

        /// <summary>Node id set by LSS, taken into use at the next reset communication.</summary>
        public byte PendingId { get; private set; }

        public byte NmtState { get; private set; }

        public bool LssConfiguration { get; private set; }

        public byte StoredBitTiming { get; private set; }

        public bool IsConfigured
        {
            get { return ActiveId >= 1 && ActiveId <= 127; }
        }

        /// <summary>Set by the bridge: a frame from this node onto the bus.</summary>
        public Action<uint, byte[]> Transmit { get; set; }

        private static uint ParseEntryName(string text)
        {
            Match m = subEntryName.Match(text.Trim());
            if (!m.Success)
            {
                throw new FormatException("Link entry not written as <index>sub<sub>: " + text);
            }
            return SimulatedEntry.MakeKey(UInt16.Parse(m.Groups[1].Value, NumberStyles.HexNumber),
                                          Byte.Parse(m.Groups[2].Value, NumberStyles.HexNumber));
        }

        private void LoadDictionary(IniFile dcf)
        {
            var subNumbers = new Dictionary<ushort, IniSection>();
            foreach (IniSection section in dcf.Sections)
            {
                Match sub = subEntryName.Match(section.Name);
                Match var = entryName.Match(section.Name);
                ushort index;
                byte subIndex = 0;
                if (sub.Success)
                {
                    index = UInt16.Parse(sub.Groups[1].Value, NumberStyles.HexNumber);
                    subIndex = Byte.Parse(sub.Groups[2].Value, NumberStyles.HexNumber);
                }
                else if (var.Success)
                {
                    index = UInt16.Parse(var.Groups[1].Value, NumberStyles.HexNumber);
                    if (section.Keys["SubNumber"] != null)
                    {
                        subNumbers[index] = section;
                        continue;
                    }
                }
                else
                {
                    continue;
                }
                IniKey dataType = section.Keys["DataType"];
                if (dataType == null)
                {
                    Console.Error.WriteLine("Stand-in node {0}: [{1}] has no DataType, skipped", Name, section.Name);
                    continue;
                }
                IniKey value = section.Keys["ParameterValue"];
                if (value == null || value.Value.Length == 0)
                {
                    value = section.Keys["DefaultValue"];
                }
                IniKey access = section.Keys["AccessType"];
                var entry = new SimulatedEntry(index, subIndex, (ushort)SimulatedEntry.ParseInteger(dataType.Value, 0),
                                               access == null ? "rw" : access.Value, value == null ? "" : value.Value);
                entries[entry.Key] = entry;
                indexes.Add(index);
            }
            // An array or record without a sub-index 0 section: sub 0 holds the highest sub-index.
            foreach (ushort index in subNumbers.Keys)
            {
                if (!indexes.Contains(index) || entries.ContainsKey(SimulatedEntry.MakeKey(index, 0)))
                {
                    continue;
                }
                byte highest = 0;
                foreach (SimulatedEntry e in entries.Values)
                {
                    if (e.Index == index && e.SubIndex > highest)
                    {
                        highest = e.SubIndex;
                    }
                }
                var entry = new SimulatedEntry(index, 0, 0x05, "ro", highest.ToString(CultureInfo.InvariantCulture));
                entries[entry.Key] = entry;
            }
        }

        /// <summary>Values from the DCF ($NODEID = active id), then any stored with "save" on 0x1010.</summary>
        private void Reload(bool communicationOnly)
        {
            foreach (SimulatedEntry entry in entries.Values)
            {
                if (communicationOnly && (entry.Index < 0x1000 || entry.Index > 0x1FFF))
                {
                    continue;
                }
                entry.Reload(ActiveId);
                byte[] value;
                if (saved != null && saved.TryGetValue(entry.Key, out value))
                {
                    entry.Value = (byte[])value.Clone();
                }
            }
            syncCounters.Clear();
        }

        /// <summary>
        /// NMT reset node (dictionary reloaded) or reset communication (0x1000-0x1FFF reloaded).
        /// A node id configured by LSS becomes active here (CiA 305).
        /// </summary>
        public void Reset(bool communicationOnly)
        {
            ActiveId = PendingId;
            LssConfiguration = false;
            selectiveStep = 0;
            Reload(communicationOnly);
            if (IsConfigured)
            {
                NmtState = StatePreOperational;
                // This boot-up frame is the only NMT error-control frame this stub sends. It never
                // produces heartbeats, whatever 0x1017 holds, and never answers node guarding. A
                // CiA 301 node with a non-zero heartbeat producer time sends its state at that
                // period.
                Transmit(0x700u + ActiveId, new byte[] { 0x00 });
            }
        }

        public void Nmt(byte command)
        {
            if (!IsConfigured)
            {
                return;
            }
            switch (command)
            {
                case 0x01:
                    NmtState = StateOperational;
                    break;
                case 0x02:
                    NmtState = StateStopped;
                    break;
                case 0x80:
                    NmtState = StatePreOperational;
                    break;
                case 0x81:
                    Reset(false);
                    break;
                case 0x82:
                    Reset(true);
                    break;
            }
        }

        /// <summary>True when the node answers SDOs (configured and not stopped).</summary>
        public bool AnswersSdo
        {
            get { return IsConfigured && NmtState != StateStopped; }
        }

        private uint Find(ushort index, byte subIndex, out SimulatedEntry entry)
        {
            if (!entries.TryGetValue(SimulatedEntry.MakeKey(index, subIndex), out entry))
            {
                return indexes.Contains(index) ? AbortSubIndexMissing : AbortObjectMissing;
            }
            return 0;
        }

        public uint SdoUpload(ushort index, byte subIndex, out byte[] data)
        {
            data = null;
            SimulatedEntry entry;
            uint abort = Find(index, subIndex, out entry);
            if (abort != 0)
            {
                return abort;
            }
            if (!entry.IsReadable)
            {
                return AbortWriteOnly;
            }
            data = (byte[])entry.Value.Clone();
            return 0;
        }

        public uint SdoDownload(ushort index, byte subIndex, byte[] data)
        {
            SimulatedEntry entry;
            uint abort = Find(index, subIndex, out entry);
            if (abort != 0)
            {
                return abort;
            }
            if (!entry.IsWritable)
            {
                return AbortReadOnly;
            }
            if (entry.Size >= 0 && data.Length != entry.Size)
            {
                return AbortLength;
            }
            // Store (0x1010) and restore (0x1011) act on their signature; the entry keeps its value.
            ulong signature = ToUInt(data);
            // Any sub-index of 0x1010 with the save signature keeps every changed entry here, and
            // any sub-index of 0x1011 drops them all. In CiA 301, sub-index 1 covers all
            // parameters, 2 the communication ones and 3 the application ones.
            if (index == 0x1010 && signature == SaveSignature)
            {
                // Only what differs from the DCF is kept, so $NODEID values follow a new node id.
                saved = new Dictionary<uint, byte[]>();
                foreach (SimulatedEntry e in entries.Values)
                {
                    byte[] dcfValue = SimulatedEntry.Encode(e.DataType, e.ValueText, ActiveId);
                    if (!dcfValue.SequenceEqual(e.Value))
                    {
                        saved[e.Key] = (byte[])e.Value.Clone();
                    }
                }
            }
            else if (index == 0x1011 && signature == LoadSignature)
            {
                saved = null;
            }
            else
            {
                // A wrong signature on 0x1010 or 0x1011 is written into the entry like any other
                // value in this stub. A CiA 301 device refuses it with SDO abort 0x08000020.
                WriteFromHost(new[] { entry }, new[] { data });
            }
            return 0;
        }

        /// <summary>A write by SDO or RPDO: links follow, then the TPDOs that map what changed.</summary>
        private void WriteFromHost(IList<SimulatedEntry> written, IList<byte[]> values)
        {
            var changed = new List<uint>();
            for (int i = 0; i < written.Count; i++)
            {
                written[i].Value = Fit(written[i], values[i]);
                changed.Add(written[i].Key);
            }
            for (int i = 0; i < written.Count; i++)
            {
                uint targetKey;
                SimulatedEntry target;
                if (links.TryGetValue(written[i].Key, out targetKey) && entries.TryGetValue(targetKey, out target))
                {
                    target.Value = Fit(target, written[i].Value);
                    changed.Add(targetKey);
                }
            }
            SendTpdos(changed);
        }

        /// <summary>The device itself changes an entry; a TPDO follows where it is mapped.</summary>
        public bool SetDeviceValue(ushort index, byte subIndex, byte[] value)
        {
            SimulatedEntry entry;
            if (Find(index, subIndex, out entry) != 0)
            {
                return false;
            }
            entry.Value = Fit(entry, value);
            SendTpdos(new[] { entry.Key });
            return true;
        }

        public byte[] GetDeviceValue(ushort index, byte subIndex)
        {
            SimulatedEntry entry;
            return Find(index, subIndex, out entry) == 0 ? (byte[])entry.Value.Clone() : null;
        }

        private static byte[] Fit(SimulatedEntry entry, byte[] value)
        {
            var copy = (byte[])value.Clone();
            if (entry.Size >= 0 && copy.Length != entry.Size)
            {
                Array.Resize(ref copy, entry.Size);
            }
            return copy;
        }

        private static ulong ToUInt(byte[] bytes)
        {
            ulong value = 0;
            for (int i = 0; i < bytes.Length && i < 8; i++)
            {
                value |= (ulong)bytes[i] << (8 * i);
            }
            return value;
        }

        private ulong? ReadUInt(ushort index, byte subIndex)
        {
            SimulatedEntry entry;
            return entries.TryGetValue(SimulatedEntry.MakeKey(index, subIndex), out entry) ? ToUInt(entry.Value) : (ulong?)null;
        }

        /// <summary>COB-ID of the PDO whose communication record is at index, null when absent or invalid.</summary>
        private uint? PdoCobId(ushort commIndex)
        {
            ulong? cobId = ReadUInt(commIndex, 1);
            if (cobId == null || (cobId.Value & 0x80000000) != 0)
            {
                return null;
            }
            return (uint)(cobId.Value & 0x1FFFFFFF);
        }

        /// <summary>Mapping entries (0xIIIISSLL) of the mapping record at index.</summary>
        private List<uint> PdoMapping(ushort mapIndex)
        {
            var mapping = new List<uint>();
            ulong count = ReadUInt(mapIndex, 0) ?? 0;
            for (int sub = 1; sub <= (int)Math.Min(count, 64); sub++)
            {
                ulong? map = ReadUInt(mapIndex, (byte)sub);
                if (map != null)
                {
                    mapping.Add((uint)map.Value);
                }
            }
            return mapping;
        }

        private static int MappedBits(List<uint> mapping)
        {
            int bits = 0;
            foreach (uint map in mapping)
            {
                bits += (int)(map & 0xFF);
            }
            return bits;
        }

        private byte[] BuildTpdo(ushort n)
        {
            List<uint> mapping = PdoMapping((ushort)(0x1A00 + n));
            var data = new byte[(MappedBits(mapping) + 7) / 8];
            int bit = 0;
            foreach (uint map in mapping)
            {
                int length = (int)(map & 0xFF);
                SimulatedEntry entry;
                entries.TryGetValue(SimulatedEntry.MakeKey((ushort)(map >> 16), (byte)(map >> 8)), out entry);
                for (int i = 0; i < length; i++, bit++)
                {
                    if (entry != null && i / 8 < entry.Value.Length && (entry.Value[i / 8] & (1 << (i % 8))) != 0)
                    {
                        data[bit / 8] |= (byte)(1 << (bit % 8));
                    }
                }
            }
            return data;
        }

        private void SendTpdos(IList<uint> changed)
        {
            if (NmtState != StateOperational || !IsConfigured)
            {
                return;
            }
            // This stub sends every valid TPDO that maps a changed entry at once. It ignores the
            // transmission type in sub-index 2, the inhibit time and the event timer. In CiA 301,
            // only event-driven TPDOs (types 254 and 255) go out on a change, while synchronous
            // ones wait for SYNC.
            for (ushort n = 0; n < 0x200; n++)
            {
                uint? cobId = PdoCobId((ushort)(0x1800 + n));
                if (cobId == null)
                {
                    continue;
                }
                foreach (uint map in PdoMapping((ushort)(0x1A00 + n)))
                {
                    if (changed.Contains(map >> 8))
                    {
                        Transmit(cobId.Value, BuildTpdo(n));
                        break;
                    }
                }
            }
        }

        /// <summary>A remote request: the TPDO with that COB-ID goes out. False when this node has none.</summary>
        public bool RemoteRequest(uint cobId)
        {
            if (NmtState != StateOperational || !IsConfigured)
            {
                return false;
            }
            // This stub does not check bit 30 of the COB-ID or the transmission type. In CiA 301,
            // a TPDO whose COB-ID has bit 30 set does not answer a remote request.
            for (ushort n = 0; n < 0x200; n++)
            {
                if (PdoCobId((ushort)(0x1800 + n)) == cobId)
                {
                    Transmit(cobId, BuildTpdo(n));
                    return true;
                }
            }
            return false;
        }

        /// <summary>SYNC: synchronous TPDOs (transmission type 1-240) go out every n-th SYNC.</summary>
        public void Sync()
        {
            if (NmtState != StateOperational || !IsConfigured)
            {
                return;
            }
            for (ushort n = 0; n < 0x200; n++)
            {
                uint? cobId = PdoCobId((ushort)(0x1800 + n));
                ulong type = ReadUInt((ushort)(0x1800 + n), 2) ?? 0xFF;
                // Transmission type 0 (synchronous acyclic) is skipped here, so such a TPDO never
                // goes out on SYNC. In CiA 301, it is sent on the first SYNC after its mapped data
                // changed.
                if (cobId == null || type < 1 || type > 240)
                {
                    continue;
                }
                int count;
                syncCounters.TryGetValue(n, out count);
                count++;
                if (count >= (int)type)
                {
                    count = 0;
                    Transmit(cobId.Value, BuildTpdo(n));
                }
                syncCounters[n] = count;
            }
        }

        /// <summary>A frame on the bus that may be one of this node's RPDOs.</summary>
        public void ReceivePdo(uint cobId, byte[] data)
        {
            if (NmtState != StateOperational || !IsConfigured)
            {
                return;
            }
            for (ushort n = 0; n < 0x200; n++)
            {
                if (PdoCobId((ushort)(0x1400 + n)) != cobId)
                {
                    continue;
                }
                List<uint> mapping = PdoMapping((ushort)(0x1600 + n));
                // Only a frame shorter than the mapping raises EMCY 0x8210 here, while a longer
                // frame is taken and its extra bytes are ignored. CiA 301 reports a too-long frame
                // with EMCY 0x8220 (PDO length exceeded).
                if (data.Length * 8 < MappedBits(mapping))
                {
                    SendEmergency(0x8210, 0x10);  // PDO not processed due to length error; communication error
                    continue;
                }
                var written = new List<SimulatedEntry>();
                var values = new List<byte[]>();
                int bit = 0;
                foreach (uint map in mapping)
                {
                    int length = (int)(map & 0xFF);
                    SimulatedEntry entry;
                    if (entries.TryGetValue(map >> 8, out entry))
                    {
                        var value = new byte[(length + 7) / 8];
                        for (int i = 0; i < length; i++)
                        {
                            if ((data[(bit + i) / 8] & (1 << ((bit + i) % 8))) != 0)
                            {
                                value[i / 8] |= (byte)(1 << (i % 8));
                            }
                        }
                        written.Add(entry);
                        values.Add(value);
                    }
                    bit += length;
                }
                // This stub applies the mapped values at once for every RPDO. In CiA 301, an RPDO
                // with a synchronous transmission type (0 to 240) takes effect only at the next
                // SYNC.
                WriteFromHost(written, values);
            }
        }

        private void SendEmergency(ushort errorCode, byte errorRegisterBits)
        {
            byte register = errorRegisterBits;
            SimulatedEntry errorRegister;
            if (entries.TryGetValue(SimulatedEntry.MakeKey(0x1001, 0), out errorRegister) && errorRegister.Value.Length > 0)
            {
                errorRegister.Value[0] |= errorRegisterBits;
                register = errorRegister.Value[0];
            }
            uint cobId = 0x80u + ActiveId;
            ulong? emcy = ReadUInt(0x1014, 0);
            if (emcy != null && (emcy.Value & 0x80000000) == 0)
            {
                cobId = (uint)(emcy.Value & 0x1FFFFFFF);
            }
            Transmit(cobId, new byte[] { (byte)errorCode, (byte)(errorCode >> 8), register, 0, 0, 0, 0, 0 });
        }

        private uint Identity(byte subIndex)
        {
            return (uint)(ReadUInt(0x1018, subIndex) ?? 0);
        }

        private void LssAnswer(byte commandSpecifier, uint value)
        {
            Transmit(0x7E4, new byte[] { commandSpecifier, (byte)value, (byte)(value >> 8), (byte)(value >> 16), (byte)(value >> 24), 0, 0, 0 });
        }

        /// <summary>
        /// An LSS request (CiA 305) on 0x7E5. A node id configured here becomes active at the next NMT
        /// reset communication (or reset node). A node that was unconfigured (0xFF) takes it on its own
        /// when switched back to the waiting state, doing reset communication itself (CiA 305 v3).
        /// </summary>
        public void Lss(byte[] data)
        {
            if (data.Length == 0)
            {
                return;
            }
            byte cs = data[0];
            uint value = data.Length >= 5 ? (uint)(data[1] | data[2] << 8 | data[3] << 16 | data[4] << 24) : 0;
            switch (cs)
            {
                case 0x04: // switch state global
                    selectiveStep = 0;
                    if (data.Length > 1 && data[1] == 1)
                    {
                        LssConfiguration = true;
                    }
                    else if (LssConfiguration)
                    {
                        LssConfiguration = false;
                        if (ActiveId == Unconfigured && PendingId != Unconfigured)
                        {
                            Reset(true);
                        }
                    }
                    return;
                case 0x40: // switch state selective: vendor id, product code, revision, serial number
                case 0x41:
                case 0x42:
                case 0x43:
                    if (LssConfiguration)
                    {
                        return;
                    }
                    int step = cs - 0x40;
                    selectiveStep = selectiveStep == step && Identity((byte)(step + 1)) == value ? step + 1 : 0;
                    if (selectiveStep == 4)
                    {
                        selectiveStep = 0;
                        LssConfiguration = true;
                        LssAnswer(0x44, 0);
                    }
                    return;
            }
            if (!LssConfiguration)
            {
                return;
            }
            switch (cs)
            {
                case 0x11: // configure node-id
                    byte id = data.Length > 1 ? data[1] : (byte)0;
                    bool validId = (id >= 1 && id <= 127) || id == Unconfigured;
                    if (validId)
                    {
                        PendingId = id;
                    }
                    LssAnswer(cs, validId ? 0u : 1u);
                    break;
                case 0x13: // configure bit timing: table selector, table index
                    bool validTiming = data.Length > 2 && data[1] == 0 && data[2] <= 8;
                    if (validTiming)
                    {
                        pendingBitTiming = data[2];
                    }
                    LssAnswer(cs, validTiming ? 0u : 1u);
                    break;
                case 0x15: // activate bit timing: the simulated bus has no bit timing to switch
                    break;
                case 0x17: // store configuration
                    if (pendingBitTiming.HasValue)
                    {
                        StoredBitTiming = pendingBitTiming.Value;
                    }
                    LssAnswer(cs, 0);
                    break;
                case 0x5A: // inquire vendor id, product code, revision, serial number
                case 0x5B:
                case 0x5C:
                case 0x5D:
                    LssAnswer(cs, Identity((byte)(cs - 0x59)));
                    break;
                case 0x5E: // inquire node-id
                    LssAnswer(cs, ActiveId);
                    break;
            }
        }
    }
}
