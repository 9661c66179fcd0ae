// Stand-in for WMI (System.Management), which Mono leaves unimplemented: answers Win32_SystemDriver
// queries from a driver list file, one driver a line as "Name<TAB>DisplayName", named by the
// environment variable WMI_DRIVER_LIST.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementScope
    {
    }

    public class SelectQuery
    {
        internal readonly string queryString;

        public SelectQuery(string queryString)
        {
            this.queryString = queryString;
        }
    }

    /// <summary>
    /// Carries no properties in this stub, so results only show that a driver matched; a real
    /// ManagementObject exposes the instance's property values.
    /// </summary>
    public class ManagementObject
    {
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly SelectQuery query;

        /// <summary>
        /// The scope is ignored here; real WMI queries the namespace the scope names.
        /// </summary>
        public ManagementObjectSearcher(ManagementScope scope, SelectQuery query)
        {
            this.query = query;
        }

        /// <summary>
        /// Any class other than Win32_SystemDriver yields nothing here rather than being queried.
        /// </summary>
        public IEnumerable<ManagementObject> Get()
        {
            Match select = Regex.Match(query.queryString, @"FROM\s+Win32_SystemDriver(?:\s+WHERE\s+(.*))?$", RegexOptions.IgnoreCase);
            string listFile = Environment.GetEnvironmentVariable("WMI_DRIVER_LIST");
            if (!select.Success || listFile == null || !File.Exists(listFile)) return new ManagementObject[0];

            // Each condition is Prop = 'value' or Prop LIKE 'pattern' (with % wildcards), joined by AND.
            var conditions = Regex.Split(select.Groups[1].Value, @"\s+AND\s+", RegexOptions.IgnoreCase)
                .Where(c => c.Trim().Length > 0)
                .Select(c => Regex.Match(c, @"^\s*(\w+)\s*(=|LIKE)\s*'([^']*)'\s*$", RegexOptions.IgnoreCase))
                .ToList();
            if (conditions.Any(c => !c.Success)) throw new ArgumentException("Unsupported query: " + query.queryString);

            return File.ReadAllLines(listFile)
                .Select(line => line.Split('\t'))
                .Where(row => row.Length == 2 && conditions.All(c => fits(row, c)))
                .Select(row => new ManagementObject())
                .ToList();
        }

        private static bool fits(string[] row, Match condition)
        {
            string property = condition.Groups[1].Value;
            string value = property.Equals("Name", StringComparison.OrdinalIgnoreCase) ? row[0]
                : property.Equals("DisplayName", StringComparison.OrdinalIgnoreCase) ? row[1] : null;
            if (value == null) return false;
            string pattern = condition.Groups[2].Value == "=" ? Regex.Escape(condition.Groups[3].Value)
                : string.Join(".*", condition.Groups[3].Value.Split('%').Select(Regex.Escape));
            return Regex.IsMatch(value, "^" + pattern + "$", RegexOptions.IgnoreCase);
        }

        public void Dispose()
        {
        }
    }
}
