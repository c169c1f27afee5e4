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

    }
}
