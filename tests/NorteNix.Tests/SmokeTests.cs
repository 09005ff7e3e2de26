using Xunit;

namespace NorteNix.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Runs()
        {
            var misto = new NordaVan.Misto();
            Assert.NotNull(misto);
        }
    }
}
