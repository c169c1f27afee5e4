// Stand-in for WPFLocalizeExtension's LocTextExtension: looks Key up in the resources
// "<Assembly>.Resources.<Dict>" of the assembly named Assembly, for LocalizeDictionary's culture.
// Only the members that PresetGUI calls are here.
using System.Collections.Generic;
using System.Resources;
using WPFLocalizeExtension.Engine;

namespace WPFLocalizeExtension.Extensions
{
    public class LocTextExtension
    {
        private static readonly Dictionary<string, ResourceManager> managers = new Dictionary<string, ResourceManager>();

        public string Dict { get; set; }

        public string Assembly { get; set; }

        public string Key { get; set; }

        /// <summary>
        /// Returns false, with an empty value, when the assembly, the resources or the key is missing.
        /// </summary>
        public bool ResolveLocalizedValue(out string resolvedValue)
        {
            resolvedValue = string.Empty;
            try
            {
                string baseName = Assembly + ".Resources." + Dict;
                ResourceManager manager;
                lock (managers)
                {
                    if (!managers.TryGetValue(baseName, out manager))
                    {
                        manager = new ResourceManager(baseName, System.Reflection.Assembly.Load(Assembly));
                        managers.Add(baseName, manager);
                    }
                }
                string value = manager.GetString(Key, LocalizeDictionary.Instance.Culture);
                if (value == null) return false;
                resolvedValue = value;
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
