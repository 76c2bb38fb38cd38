using Xunit;

namespace Tests
{
    public class ValidateUPSTests
    {
        [Fact]
        public void UnknownCommandGivesExitCodeThree()
        {
            Assert.Equal(3, ValidateUPS.Program.Main(new[] { "install" }));
            Assert.Equal(3, ValidateUPS.Program.Main(new string[0]));
        }
    }
}
