// Stand-in for WPFLocalizeExtension's LocalizeDictionary: holds the culture that every
// localized lookup uses. Only the members that PresetGUI calls are here.
using System.Globalization;

namespace WPFLocalizeExtension.Engine
{
    public class LocalizeDictionary
    {
        private static readonly LocalizeDictionary instance = new LocalizeDictionary();

        public static LocalizeDictionary Instance
        {
            get { return instance; }
        }

        private CultureInfo culture = CultureInfo.CurrentUICulture;

        public CultureInfo Culture
        {
            get { return culture; }
            set { culture = value ?? CultureInfo.InvariantCulture; }
        }
    }
}
