using System.Collections.Generic;
using System.Configuration;

namespace SolroFen.Designer.Controls
{
    /// <summary>
    /// The designer's settings by name (such as "PitDesigner.UseSnaplines"): the program's appSettings,
    /// changed while it runs by Set.
    /// </summary>
    public static class PropertyService
    {
        private static readonly Dictionary<string, object> _properties = new Dictionary<string, object>();

        public static object Get(string key)
        {
            lock (_properties)
            {
                object value;
                return _properties.TryGetValue(key, out value) ? value : ConfigurationManager.AppSettings[key];
            }
        }

        public static void Set(string key, object value)
        {
            lock (_properties)
                _properties[key] = value;
        }
    }
}
