using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Ellalin.Metrology.Can.DS301
{
    /// <summary>A read-only list of dictionary entries, e.g. those a difference scan found.</summary>
    public class ReadOnlyDictionaryObjectCollection : ReadOnlyCollection<VarObject>
    {
        public ReadOnlyDictionaryObjectCollection(IList<VarObject> entries) : base(entries)
        {
        }
    }
}
