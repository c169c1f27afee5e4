// Stand-in for WPFLocalizeExtension's LocTextExtension: looks Key up in the resources
// "<Assembly>.Resources.<Dict>" of the assembly named Assembly, for LocalizeDictionary's culture,
// falling back through the parent cultures to the neutral resources as a ResourceManager does.
// Only the members that PresetGUI calls are here.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using WPFLocalizeExtension.Engine;

namespace WPFLocalizeExtension.Extensions
{
    public class LocTextExtension
    {
        private static readonly Dictionary<string, ResourceSet> sets = new Dictionary<string, ResourceSet>();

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
                for (CultureInfo culture = LocalizeDictionary.Instance.Culture; ; culture = culture.Parent)
                {
                    string value = GetSet(baseName, culture)?.GetString(Key);
                    if (value != null)
                    {
                        resolvedValue = value;
                        return true;
                    }
                    if (culture.Equals(CultureInfo.InvariantCulture)) return false;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The neutral resources are in the assembly itself, those of a culture in its satellite
        /// assembly; a culture with none gives null.
        /// </summary>
        private ResourceSet GetSet(string baseName, CultureInfo culture)
        {
            bool neutral = culture.Equals(CultureInfo.InvariantCulture);
            string name = baseName + (neutral ? "" : "." + culture.Name) + ".resources";
            lock (sets)
            {
                ResourceSet set;
                if (!sets.TryGetValue(name, out set))
                {
                    System.Reflection.Assembly main = System.Reflection.Assembly.Load(Assembly);
                    Stream stream = null;
                    try
                    {
                        stream = (neutral ? main : main.GetSatelliteAssembly(culture)).GetManifestResourceStream(name);
                    }
                    catch (FileNotFoundException)
                    {
                    }
                    set = stream == null ? null : new ResourceSet(stream);
                    sets.Add(name, set);
                }
                return set;
            }
        }
    }
}
