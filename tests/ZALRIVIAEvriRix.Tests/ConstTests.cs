using System;
using System.Linq;
using Xunit;

namespace ZALRIVIA.EvriRix.Tests
{
    public class ConstTests
    {
        // Each ParameterType is the one-byte code of a block on the wire and in the data file.
        [Fact]
        public void ParameterTypeCodesAreUniqueBytes()
        {
            var codes = Enum.GetValues(typeof(ParameterType)).Cast<int>().ToList();
            Assert.All(codes, c => Assert.InRange(c, 0, 0xFF));
            Assert.Equal(codes.Count, codes.Distinct().Count());
        }
    }
}
