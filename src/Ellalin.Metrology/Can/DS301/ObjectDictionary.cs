using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Ellalin.Metrology.Can.DS301
{
    /// <summary>Object codes of CiA 306 (ObjectType in a DCF).</summary>
    public enum DictionaryObjectType
    {
        Null = 0x0,
        Domain = 0x2,
        DefType = 0x5,
        DefStruct = 0x6,
        Var = 0x7,
        Array = 0x8,
        Record = 0x9
    }

    /// <summary>
    /// One object of a dictionary: a variable (one entry at sub-index 0), or an array or record
    /// with its sub-entries.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DictionaryObject
    {
        public DictionaryObject(ushort index, string parameterName, DictionaryObjectType objectType)
        {
            Index = index;
            ParameterName = parameterName;
            ObjectType = objectType;
            Entries = new List<VarObject>();
        }

        public ushort Index { get; private set; }

        public string ParameterName { get; private set; }

        public DictionaryObjectType ObjectType { get; private set; }

        public List<VarObject> Entries { get; private set; }

        public override string ToString()
        {
            return string.Format("{0:X4} {1}", Index, ParameterName);
        }
    }

    /// <summary>A node's object dictionary: its objects by index.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ObjectDictionary
    {
        private readonly SortedDictionary<ushort, DictionaryObject> objects = new SortedDictionary<ushort, DictionaryObject>();

        public int Count
        {
            get { return objects.Count; }
        }

        /// <summary>Every entry, in index and sub-index order.</summary>
        [Browsable(false)]
        public IEnumerable<VarObject> Entries
        {
            get { return objects.Values.SelectMany(o => o.Entries); }
        }

        public DictionaryObject[] Objects
        {
            get { return objects.Values.ToArray(); }
        }

        public void Add(DictionaryObject dictionaryObject)
        {
            objects[dictionaryObject.Index] = dictionaryObject;
        }

        /// <summary>The object at that index, or null.</summary>
        public DictionaryObject GetDictionaryObject(ushort index)
        {
            DictionaryObject dictionaryObject;
            return objects.TryGetValue(index, out dictionaryObject) ? dictionaryObject : null;
        }

        /// <summary>True for the RPDO (0x1600-0x17FF) and TPDO (0x1A00-0x1BFF) mapping records.</summary>
        public static bool IsPdoMapRecordIndex(ushort index)
        {
            return (index >= 0x1600 && index <= 0x17FF) || (index >= 0x1A00 && index <= 0x1BFF);
        }
    }
}
