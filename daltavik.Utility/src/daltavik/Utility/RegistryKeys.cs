using Microsoft.Win32;

namespace daltavik.Utility
{
    /// <summary>
    /// Keys and string values under one registry hive ("CURRENT_USER", "LOCAL_MACHINE", ...).
    /// </summary>
    public class RegistryKeys
    {
        private readonly RegistryKey root;

        public RegistryKeys(string hive)
        {
            switch (hive)
            {
                case "LOCAL_MACHINE":
                    root = Registry.LocalMachine;
                    break;
                case "CLASSES_ROOT":
                    root = Registry.ClassesRoot;
                    break;
                default:
                    root = Registry.CurrentUser;
                    break;
            }
        }

        public void CreateRegKey(string subKey)
        {
            root.CreateSubKey(subKey).Close();
        }

        public void SetRegVal(string subKey, string name, string value)
        {
            using (RegistryKey key = root.CreateSubKey(subKey))
            {
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// The value as text, or null when the key or the value is absent.
        /// </summary>
        public string GetRegVal(string subKey, string name)
        {
            using (RegistryKey key = root.OpenSubKey(subKey))
            {
                return key == null ? null : key.GetValue(name) as string;
            }
        }
    }
}
