using System.Collections.Generic;
using Xunit;

namespace EasyFactor.Tests
{
    public class StringTableTests
    {
        [Fact]
        public void TableReadsEscapesAndRefusesUnknownKeys()
        {
            // key 203206 is "SELECT * FROM " (DatabaseHelper's existence check)
            Assert.Equal("SELECT * FROM ", StringResources.StringDecoder.Get2(203206));
            Assert.Equal(StringResources.StringDecoder.Get2(203206), Text.StringLookup.Get(203206));
            var error = Assert.Throws<KeyNotFoundException>(() => StringResources.StringDecoder.Get2(1));
            Assert.Contains("1", error.Message);
        }
    }
}
