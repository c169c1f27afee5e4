using PresetGUI;
using Xunit;

namespace PresetGUI.Tests
{
    public class ParamsTests
    {
        [Fact]
        public void ParserDateFormatMustGiveADateThatParsesBack()
        {
            // The check that saving the parser runs on a date part (VcSysParam.verifyParserParts).
            Assert.True(Utils.checkDateFormat("yyMMdd"));
            // A part whose type was just changed to date has its format cleared.
            Assert.False(Utils.checkDateFormat(""));
            // A format that cannot even be written is rejected, not thrown.
            Assert.False(Utils.checkDateFormat("%"));
        }

        [Fact]
        public void ParserNumberFormatMustGiveBackTheSameWholeNumber()
        {
            // Subproduct and first-page parts: "000" pads, "N2" adds decimals and is rejected.
            Assert.True(Utils.checkIntFormat("000"));
            Assert.False(Utils.checkIntFormat("N2"));
        }
    }
}
