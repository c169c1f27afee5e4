using PresetGUI;
using Xunit;

namespace PresetGUI.Tests
{
    public class LoginTests
    {
        [Fact]
        public void Md5GivesTheStoredPasswordForm()
        {
            // The form that tbUsers.password holds and that the login compares against.
            Assert.Equal("21232f297a57a5a743894a0e4a801fc3", Utils.md5("admin"));
            Assert.Equal("d41d8cd98f00b204e9800998ecf8427e", Utils.md5(""));
        }

        [Fact]
        public void Md5MapsCharactersOutsideAsciiToQuestionMarks()
        {
            Assert.Equal(Utils.md5("?"), Utils.md5("ñ"));
        }
    }
}
