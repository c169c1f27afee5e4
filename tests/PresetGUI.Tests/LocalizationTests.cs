using System.Globalization;
using PresetGUI;
using WPFLocalizeExtension.Engine;
using Xunit;

namespace PresetGUI.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void GetLocReadsTheTextOfAKeyFromResLang()
        {
            LocalizeDictionary.Instance.Culture = CultureInfo.GetCultureInfo("en");
            Assert.Equal("Connected", Utils.getLoc("txtMn_Connected"));
            Assert.Equal("Next.", Utils.getLoc("txtBtn_Next"));
        }

        [Fact]
        public void GetLocFollowsTheChosenCulture()
        {
            // What App.currentLang does when a user's languageCod is "es", and back to "en".
            try
            {
                LocalizeDictionary.Instance.Culture = CultureInfo.GetCultureInfo("es");
                Assert.Equal("Conectado", Utils.getLoc("txtMn_Connected"));
                Assert.Equal("Página {0} de {1}", Utils.getLoc("txtCv_PageOf"));
            }
            finally
            {
                LocalizeDictionary.Instance.Culture = CultureInfo.GetCultureInfo("en");
            }
            Assert.Equal("Connected", Utils.getLoc("txtMn_Connected"));
        }
    }
}
