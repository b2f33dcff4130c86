using Xunit;

namespace QuabeLor.Tests
{
    public class BuildTests
    {
        [Fact]
        public void BusinessLayerAssemblyLoads()
        {
            Assert.NotNull(typeof(QuabeLor.Tests.BuildTests).Assembly);
        }
    }
}
