using Xunit;

namespace TORMETO.BaseFramework.Tests
{
    public class Smoke
    {
        [Fact]
        public void Runs() { Assert.True(true); }
    }
}
