/*
 * Turns a DCF into a DeviceConfiguration made of device info, commissioning values and an
 * ObjectDictionary holding the objects that the three object lists name. Read takes the node id
 * first, because ReadEntry resolves $NODEID sums in default and parameter values with it. Each
 * listed index leads to an object section, and an array or record also leads to its sub-sections,
 * which become VarObject entries. A missing section, a missing required key or an unparsable
 * number throws DcfException; a count mismatch or a missing node id only goes to Warn.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Ellalin.Metrology.Can.Configuration;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Common;

namespace Ellalin.Metrology.Can.Dcf
{
    /// <summary>
    /// Reads a DCF (CiA 306). Departures a device can live with are raised as ValidationEvent
    /// warnings; a malformed file throws DcfException, one that can't be read IniFileException.
    /// </summary>
    public class DcfReader
    {
        /// <summary>
        /// Read walks the lists in this order. ObjectDictionary.Add replaces by index, so an index
        /// listed twice keeps the object that was read last.
        /// </summary>
        private static readonly string[] ObjectLists = { "MandatoryObjects", "OptionalObjects", "ManufacturerObjects" };
        private readonly string fileName;

        public DcfReader(string fileName)
        {
            this.fileName = fileName;
        }

        public event EventHandler<DcfValidationEventArgs> ValidationEvent;

        public DeviceConfiguration Read()
        {
            var ini = new IniFile(fileName);
            // A missing [DeviceInfo] is replaced by an empty section, so Text yields "" and Number
            // yields 0 for every field instead of failing.
            IniSection info = ini.Sections["DeviceInfo"] ?? new IniSection("DeviceInfo");
            var deviceInformation = new DeviceInformation
            {
                VendorName = Text(info, "VendorName"),
                VendorNumber = (uint)Number(info, "VendorNumber", 0),
                ProductName = Text(info, "ProductName"),
                ProductNumber = (uint)Number(info, "ProductNumber", 0),
                RevisionNumber = (uint)Number(info, "RevisionNumber", 0),
                OrderCode = Text(info, "OrderCode")
            };

            IniSection comissioning = ini.Sections["DeviceComissioning"];
            var devCommissioning = new DeviceCommissioning();
            // Without a NodeID the commissioning values stay as constructed, and $NODEID terms are
            // resolved with that NodeId.
            if (comissioning == null || comissioning.Keys["NodeID"] == null)
            {
                Warn(DcfValidationError.DefaultIdsNotFound, "[DeviceComissioning] has no NodeID");
            }
            else
            {
                devCommissioning.NodeId = (byte)Number(comissioning, "NodeID", 0);
                devCommissioning.NodeName = Text(comissioning, "NodeName");
                devCommissioning.Baudrate = (int)Number(comissioning, "Baudrate", 0);
            }

            var dictionary = new ObjectDictionary();
            foreach (string listName in ObjectLists)
            {
                IniSection list = ini.Sections[listName];
                if (list == null)
                {
                    continue;
                }
                long supported = Number(list, "SupportedObjects", 0);
                int listed = 0;
                // List keys must run "1", "2", ... without gaps: the loop stops at the first
                // missing number, and listed counts the keys that were read.
                for (int i = 1; list.Keys[i.ToString()] != null; i++, listed++)
                {
                    dictionary.Add(ReadObject(ini, (ushort)Number(list, i.ToString(), 0), devCommissioning.NodeId));
                }
                // A mismatch is only warned about, and the listed objects are kept; keys 1 to 3
                // with SupportedObjects=4 give three objects and one warning.
                if (listed != supported)
                {
                    Warn(DcfValidationError.ObjectCountMismatch, String.Format("[{0}] lists {1} objects, SupportedObjects says {2}", listName, listed, supported));
                }
            }
            return new DeviceConfiguration(fileName, deviceInformation, devCommissioning, dictionary);
        }

        private DictionaryObject ReadObject(IniFile ini, ushort index, byte nodeId)
        {
            // The section name is the index in upper-case hex without leading zeros, so 0x1018
            // gives [1018]; a listed index with no section throws SectionMissing.
            IniSection section = Section(ini, index.ToString("X"));
            var objectType = (DictionaryObjectType)Number(section, "ObjectType", (long)DictionaryObjectType.Var);
            var dictionaryObject = new DictionaryObject(index, Text(section, "ParameterName"), objectType);
            if (objectType == DictionaryObjectType.Array || objectType == DictionaryObjectType.Record)
            {
                long subNumber = Number(section, "SubNumber", 0);
                // Sub-indices 0 to 0xFF are probed, skipping gaps, until SubNumber sections are
                // found. A SubNumber larger than the sections present stops at 0xFF with fewer
                // entries, and a SubNumber of 0 or none gives an object with no entries.
                for (int sub = 0, found = 0; found < subNumber && sub <= 0xFF; sub++)
                {
                    IniSection subSection = ini.Sections[String.Format("{0:X}sub{1:X}", index, sub)];
                    if (subSection != null)
                    {
                        dictionaryObject.Entries.Add(ReadEntry(subSection, index, (byte)sub, nodeId));
                        found++;
                    }
                }
            }
            else
            {
                // Every other object type, including a missing or empty ObjectType read as Var,
                // becomes one entry at sub-index 0 from the object's own section.
                dictionaryObject.Entries.Add(ReadEntry(section, index, 0, nodeId));
            }
            return dictionaryObject;
        }

        private VarObject ReadEntry(IniSection section, ushort index, byte subIndex, byte nodeId)
        {
            // DataType and AccessType must be present or KeyMissing is thrown, though an empty
            // DataType becomes 0. AccessType is lower-cased, so "RO" becomes "ro", and an absent
            // DefaultValue or ParameterValue stays null.
            return new VarObject
            {
                Index = index,
                SubIndex = subIndex,
                ParameterName = Text(section, "ParameterName"),
                DataType = (ushort)Number(Required(section, "DataType"), 0),
                AccessType = Required(section, "AccessType").Value.ToLowerInvariant(),
                DefaultValue = Resolve(section.Keys["DefaultValue"], nodeId),
                ParameterValue = Resolve(section.Keys["ParameterValue"], nodeId),
                PdoMapping = Number(section, "PDOMapping", 0) != 0
            };
        }

        /// <summary>Sums such as "$NODEID+0x180" become the number for the DCF's node id.</summary>
        private string Resolve(IniKey key, byte nodeId)
        {
            if (key == null)
            {
                return null;
            }
            // A value without the token is returned as written; it is not parsed or re-formatted.
            if (key.Value.IndexOf("$NODEID", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return key.Value;
            }
            long sum = 0;
            // The token is replaced by the node id in decimal, the text is split at '+', and each
            // term is parsed and added. With node 5, "$NODEID+0x180" becomes "5+0x180", which sums
            // to 0x185 and is returned as "0x185", always hex with a 0x prefix.
            foreach (string term in Regex.Replace(key.Value, @"\$NODEID", nodeId.ToString(), RegexOptions.IgnoreCase).Split('+'))
            {
                sum += Parse(key, term);
            }
            return "0x" + sum.ToString("X");
        }

        private IniSection Section(IniFile ini, string name)
        {
            IniSection section = ini.Sections[name];
            if (section == null)
            {
                throw new DcfException(DcfValidationError.SectionMissing, String.Format("{0}: object [{1}] is listed but has no section", fileName, name));
            }
            return section;
        }

        private IniKey Required(IniSection section, string name)
        {
            IniKey key = section.Keys[name];
            if (key == null)
            {
                throw new DcfException(DcfValidationError.KeyMissing, String.Format("{0}: [{1}] has no {2}", fileName, section.Name, name));
            }
            return key;
        }

        private static string Text(IniSection section, string name)
        {
            IniKey key = section.Keys[name];
            return key == null ? "" : key.Value;
        }

        private long Number(IniSection section, string name, long defaultValue)
        {
            IniKey key = section.Keys[name];
            // An absent key and an empty value both give defaultValue; only text that is present
            // is parsed.
            return key == null || key.Value.Length == 0 ? defaultValue : Parse(key, key.Value);
        }

        /// <summary>
        /// Called with keys from Required, so key is not null here; an empty value still gives
        /// defaultValue.
        /// </summary>
        private long Number(IniKey key, long defaultValue)
        {
            return key.Value.Length == 0 ? defaultValue : Parse(key, key.Value);
        }

        private long Parse(IniKey key, string text)
        {
            try
            {
                return DictionaryEntryConverter.ParseInteger(text);
            }
            catch (Exception ex)
            {
                // These parse errors become InvalidValue, and the message quotes the whole key
                // value even when only one '+' term of a $NODEID sum failed; any other exception
                // passes through unchanged.
                if (ex is FormatException || ex is OverflowException || ex is ArgumentException)
                {
                    throw new DcfException(DcfValidationError.InvalidValue, String.Format("{0}: {1}={2} is not a number", fileName, key.Name, key.Value));
                }
                throw;
            }
        }

        private void Warn(DcfValidationError error, string message)
        {
            // A warning with no subscriber is dropped, and reading goes on in either case; this
            // method only ever raises Warning severity.
            if (ValidationEvent != null)
            {
                ValidationEvent(this, new DcfValidationEventArgs(DcfValidationSeverity.Warning, new DcfException(error, fileName + ": " + message)));
            }
        }
    }
}
