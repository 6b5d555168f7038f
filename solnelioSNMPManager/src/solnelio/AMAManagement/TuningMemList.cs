using System.Collections.Generic;

namespace solnelio.AMAManagement
{
    /// <summary>
    /// The elements of one tuning memory station; a station holds at most one element per type.
    /// </summary>
    internal class TuningMemList<T> : List<T>
    {
        /// <summary>
        /// Index of the first element of the same type as element, or -1.
        /// </summary>
        public int ContainsType(T element)
        {
            return FindIndex(item => item.GetType() == element.GetType());
        }
    }
}
