using System.Collections.Generic;

namespace Alea.Services.Assessment.ManagementClient.Client
{
    /// <summary>
    /// A dictionary in which one key has many associated values.
    /// </summary>
    /// <typeparam name="TKey">The type of the key</typeparam>
    /// <typeparam name="TValue">The type of the value associated with the key.</typeparam>
    public class Multimap<TKey, TValue> : Dictionary<TKey, IList<TValue>>
    {
        /// <summary>
        /// Adds a value to the list of values of the key.
        /// </summary>
        /// <param name="key">The key</param>
        /// <param name="value">The value to add</param>
        public void Add(TKey key, TValue value)
        {
            // Appends to the key's existing list, which keeps insertion order; the first value for
            // a key creates a one-element list instead.
            if (TryGetValue(key, out var values))
            {
                values.Add(value);
            }
            else
            {
                Add(key, new List<TValue> { value });
            }
        }
    }
}
