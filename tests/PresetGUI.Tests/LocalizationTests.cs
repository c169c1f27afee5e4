using System.Globalization;
using PresetGUI;
using WPFLocalizeExtension.Engine;
using Xunit;

// Utils.getLoc looks every key up through one shared LocTextExtension, so the test classes that
// call it (these and SchemaTests) must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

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
