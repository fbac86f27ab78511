using System.Collections.Generic;

namespace LanveDor.Utils
{
    /// <summary>
    /// A dictionary that answers a default value for a missing key.
    /// </summary>
    public class DefaultableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IDictionary<TKey, TValue>
    {
        private readonly TValue defaultValue;

        public DefaultableDictionary(TValue defaultValue)
        {
            this.defaultValue = defaultValue;
        }

        TValue IDictionary<TKey, TValue>.this[TKey key]
        {
            get => TryGetValue(key, out var value) ? value : defaultValue;
            set => base[key] = value;
        }
    }
}
