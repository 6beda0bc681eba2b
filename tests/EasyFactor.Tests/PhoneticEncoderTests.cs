using Phonetics;
using Xunit;

namespace EasyFactor.Tests
{
    public class PhoneticEncoderTests
    {
        private readonly PhoneticEncoder encoder = new PhoneticEncoder();

        [Fact]
        public void NumbersBecomePersianWords()
        {
            Assert.Equal("بیست و یک", encoder.EncodeNumber("21"));
            Assert.Equal("یک میلیون و دویست و سی و چهار هزار و پانصد و شصت و هفت", encoder.EncodeNumber("1234567"));
        }

        [Fact]
        public void RoundNumbersAndZeroHaveNoTrailingJoiner()
        {
            Assert.Equal("یک هزار", encoder.EncodeNumber("1000"));
            Assert.Equal("صفر", encoder.EncodeNumber("0"));
        }

        [Fact]
        public void DatesAreSpokenWithTheMonthName()
        {
            Assert.Equal("مهر", encoder.EncodeMonth("07"));
            Assert.Equal("پانزده فروردین یک هزار و چهارصد و سه", encoder.EncodeDate("1403/01/15"));
        }
    }
}
