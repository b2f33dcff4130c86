using System.Collections.Generic;

namespace Quabelor.Data
{
    /// <summary>
    /// A dictionary that keeps every value added under a key.
    /// </summary>
    public class Lexicon<TKey, TValue>
    {
        private Dictionary<TKey, List<TValue>> _items = new Dictionary<TKey, List<TValue>>();

        public void Add(TKey key, TValue value)
        {
            List<TValue> l;
            if (!_items.TryGetValue(key, out l))
            {
                l = new List<TValue>();
                _items.Add(key, l);
            }
            l.Add(value);
        }

        /// <summary>
        /// The values under key; false (and null) when there are none.
        /// </summary>
        public bool TryGetValueList(TKey key, out List<TValue> values)
        {
            return _items.TryGetValue(key, out values);
        }
    }
}
