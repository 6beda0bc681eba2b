using System.Collections.Generic;
using Xunit;

namespace EasyFactor.Tests
{
    public class StringTableTests
    {
        [Fact]
        public void TableReadsEscapesAndRefusesUnknownKeys()
        {
            Assert.Equal("SELECT * FROM ", StringResources.StringDecoder.Get2(203206));
            Assert.Equal("; }\n", Text.StringLookup.Get(40310));
            Assert.EndsWith("|DataDirectory|\\", StringResources.StringDecoder.Get2(209390));
            var error = Assert.Throws<KeyNotFoundException>(() => StringResources.StringDecoder.Get2(1));
            Assert.Contains("1", error.Message);
        }
    }
}
