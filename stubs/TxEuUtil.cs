// Stand-in for the host's utility library (namespace TxEuUtil): the application settings store,
// kept for the host session.
using System.Collections.Generic;

namespace TxEuUtil
{
    public static class CEuUtilSettings
    {
        private static readonly Dictionary<string, string> s_values = new Dictionary<string, string>();

        public static string Get(string key) { return s_values.TryGetValue(key, out string value) ? value : null; }
        public static void Set(string key, string value) { s_values[key] = value; }
    }
}
