using System.Collections.Generic;
using System.IO;

namespace daltavik.Utility
{
    /// <summary>
    /// The strings of a language file (Lang\&lt;name&gt;.lan): one key=value per line, keys such as
    /// "SWFConverter.AddFile_Btn.Caption". Lines without '=' are ignored; a repeated key keeps its
    /// last value.
    /// </summary>
    public class StringList
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        /// <summary>
        /// Reads the file; a missing file leaves the list empty.
        /// </summary>
        public void LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                int sepPos = line.IndexOf('=');
                if (sepPos > 0)
                {
                    values[line.Substring(0, sepPos).Trim()] = line.Substring(sepPos + 1);
                }
            }
        }

        /// <summary>
        /// The value of the key, or null when the file has no such key.
        /// </summary>
        public string GetValue(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : null;
        }
    }
}
