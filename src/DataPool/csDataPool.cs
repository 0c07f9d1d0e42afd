using System.Collections.Generic;

namespace DataPool
{
    /// <summary>The client's shared data by key, filled at sign-in and read by every screen.</summary>
    public class csDataPool
    {
        private static readonly Dictionary<string, object> data = new Dictionary<string, object>();

        public object GetDatabyKey(string key)
        {
            object value;
            data.TryGetValue(key, out value);
            return value;
        }

        public void SetData(string key, object value)
        {
            data[key] = value;
        }
    }
}
