namespace Kcs.Core.Tests
{
    using Xunit;

    public class SmokeTests
    {
        [Fact]
        public void Runs() { Assert.Equal(2, 1 + 1); }
    }
}
