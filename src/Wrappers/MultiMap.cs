using System.Collections.Generic;

namespace Landefen.PaymentsApi.Client.Wrappers
{
    /// <summary>
    /// The filters of a FindBy: each key holds a list of values. A key that was never added reads
    /// as null.
    /// </summary>
    public class MultiMap<T>
    {
        private readonly Dictionary<string, List<T>> values = new Dictionary<string, List<T>>();

        public List<T> this[string key]
        {
            get { return values.TryGetValue(key, out List<T> list) ? list : null; }
        }

        public void Add(string key, T value)
        {
            if (!values.TryGetValue(key, out List<T> list))
                values[key] = list = new List<T>();
            list.Add(value);
        }
    }
}
