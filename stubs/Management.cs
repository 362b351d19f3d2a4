// Stands in for WMI (System.Management), which does not run here. The instances
// come from the file named by WMI_DATA, one a line: the class name, then
// Property=Value fields, all separated by tabs.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string _ClassName;

        public ManagementObjectSearcher(string query)
        {
            string from = query.Substring(query.IndexOf(" from ", StringComparison.OrdinalIgnoreCase) + 6);
            // Only the class name after from is kept, so a where clause is ignored in this stub,
            // unlike WMI, which filters by it.
            _ClassName = from.Trim().Split(' ')[0];
        }

        public ManagementObjectCollection Get()
        {
            return new ManagementObjectCollection(_ClassName);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> _Instances = new List<ManagementObject>();

        internal ManagementObjectCollection(string className)
        {
            foreach (string line in File.ReadAllLines(Environment.GetEnvironmentVariable("WMI_DATA")))
            {
                string[] fields = line.Split('\t');
                if (!string.Equals(fields[0], className, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                ManagementObject instance = new ManagementObject(null);
                for (int i = 1; i < fields.Length; i++)
                {
                    int equals = fields[i].IndexOf('=');
                    instance.Properties[fields[i].Substring(0, equals)] = fields[i].Substring(equals + 1);
                }
                _Instances.Add(instance);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return _Instances.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly string _Path;

        internal Dictionary<string, string> Properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public ManagementObject(string path)
        {
            _Path = path;
        }

        public object this[string propertyName]
        {
            get
            {
                string value;
                // An unknown property gives null in this stub, unlike WMI, which throws a
                // ManagementException.
                return Properties.TryGetValue(propertyName, out value) ? value : null;
            }
        }

        public void Get()
        {
            int dot = _Path.IndexOf('.');
            int equals = _Path.IndexOf('=');
            string key = _Path.Substring(dot + 1, equals - dot - 1);
            string value = _Path.Substring(equals + 1).Trim('"');
            foreach (ManagementObject instance in new ManagementObjectCollection(_Path.Substring(0, dot)))
            {
                if (string.Equals((string)instance[key], value, StringComparison.OrdinalIgnoreCase))
                {
                    Properties = instance.Properties;
                    return;
                }
            }
            // A missing instance throws InvalidOperationException here, unlike WMI's
            // ManagementException.
            throw new InvalidOperationException("Not found: " + _Path);
        }
    }
}
