using System.ComponentModel;

namespace Ellalin.Metrology.Can.DS301
{
    /// <summary>
    /// One entry of an object dictionary: a variable, or one sub-entry of an array or record.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class VarObject
    {
        /// <summary>The size an SDO transfer of a string or domain entry may take.</summary>
        public const int MaximumStringSize = 1024;

        public ushort Index { get; set; }

        public byte SubIndex { get; set; }

        public string ParameterName { get; set; }

        public ushort DataType { get; set; }

        public string AccessType { get; set; }

        public string DefaultValue { get; set; }

        public string ParameterValue { get; set; }

        public bool PdoMapping { get; set; }

        /// <summary>The byte count of the DataType; strings and domains take up to MaximumStringSize.</summary>
        public int SizeInBytes
        {
            get
            {
                switch ((DictionaryEntryDataType)DataType)
                {
                    case DictionaryEntryDataType.Boolean:
                    case DictionaryEntryDataType.Integer8:
                    case DictionaryEntryDataType.Unsigned8:
                        return 1;
                    case DictionaryEntryDataType.Integer16:
                    case DictionaryEntryDataType.Unsigned16:
                        return 2;
                    case DictionaryEntryDataType.Integer32:
                    case DictionaryEntryDataType.Unsigned32:
                    case DictionaryEntryDataType.Real32:
                        return 4;
                    case DictionaryEntryDataType.Unsigned48:
                        return 6;
                    case DictionaryEntryDataType.Integer64:
                    case DictionaryEntryDataType.Unsigned64:
                    case DictionaryEntryDataType.Real64:
                        return 8;
                    default:
                        return MaximumStringSize;
                }
            }
        }

        public override string ToString()
        {
            return string.Format("{0:X4}sub{1:X} {2}", Index, SubIndex, ParameterName);
        }
    }
}
