/*
 * Keeps a one-to-one mapping in two dictionaries, key to value and value to key, so lookups work
 * in both directions. Add writes both dictionaries together or neither, and nothing removes
 * entries, so the two stay mirror images.
 */
using System.Collections.Generic;

namespace DORROVAN
{
    public class BidirectionalDictionary<TKey, TValue>
    {
        private Dictionary<TKey, TValue> forwardDict;
        private Dictionary<TValue, TKey> backwardDict;

        public BidirectionalDictionary()
        {
            forwardDict = new Dictionary<TKey, TValue>();
            backwardDict = new Dictionary<TValue, TKey>();
        }

        public BidirectionalDictionary(int capacity)
        {
            forwardDict = new Dictionary<TKey, TValue>(capacity);
            backwardDict = new Dictionary<TValue, TKey>(capacity);
        }

        /// <summary>
        /// The backward dictionary always has the same count, because Add only ever adds to both.
        /// </summary>
        public int Count => forwardDict.Count;

        /// <summary>
        /// Duplicates are ignored silently: after Add(1, "a"), both Add(2, "a") and Add(1, "b")
        /// change nothing. A null key or value throws from the underlying Dictionary lookup.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            if (forwardDict.ContainsKey(key))
            {
                return;
            }
            if (backwardDict.ContainsKey(value))
            {
                return;
            }

            forwardDict.Add(key, value);
            backwardDict.Add(value, key);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            return forwardDict.TryGetValue(key, out value);
        }

        /// <summary>
        /// Reverse lookup of the key paired with a value; returns false when the value was never
        /// added.
        /// </summary>
        public bool TryGetKey(TValue value, out TKey key)
        {
            return backwardDict.TryGetValue(value, out key);
        }
    }
}
