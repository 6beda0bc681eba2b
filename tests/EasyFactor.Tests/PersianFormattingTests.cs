using System;
using PersianCalendarUtilities;
using ValdaLor.Code;
using Xunit;

namespace EasyFactor.Tests
{
    public class PersianFormattingTests
    {
        public PersianFormattingTests()
        {
            Assert.NotNull(TestData.Folder);
            Utils.ReadDisplayInfo();
        }

        [Fact]
        public void GregorianDateBecomesItsPersianDateAndBack()
        {
            var nowruz = new DateTime(2024, 3, 20);
            Assert.Equal("1403/01/01", PersianFormatting.FormatPersianDateYmd(nowruz));
            Assert.Equal("1 فروردین 1403", PersianFormatting.ToPersianDateText(nowruz));
            Assert.Equal(nowruz, PersianFormatting.ParsePersianDate("1403/01/01"));
        }

        [Fact]
        public void LeapYearsOfThePersianCalendarHaveADayThirty()
        {
            Assert.True(PersianFormatting.IsValidPersianDate("1403/12/30"));
            Assert.False(PersianFormatting.IsValidPersianDate("1402/12/30"));
            Assert.Equal(30, PersianFormatting.GetDaysInPersianMonth(1403, 12));
            Assert.Equal(29, PersianFormatting.GetDaysInPersianMonth(1402, 12));
        }

        [Fact]
        public void NumbersBecomePersianWords()
        {
            Assert.Equal("صفر", PersianFormatting.NumberToPersianWords("0"));
            Assert.Equal("دویست", PersianFormatting.NumberToPersianWords("200"));
            Assert.Equal("یک میلیون و دویست و سی و چهار هزار و پانصد و شصت و هفت", PersianFormatting.NumberToPersianWords("1234567"));
            Assert.Equal("یک هزار و دو میلیارد", PersianFormatting.NumberToPersianWords("1002000000000"));
            Assert.Equal("منفی دو هزار و پانصد", PersianFormatting.FormatMoneyAmount(-2500));
        }

        [Fact]
        public void WithDecimalPlacesSetAnAmountKeepsItsFractionInFiguresAndWords()
        {
            Utils.DisplayData.FormatMoney = -2;
            Assert.Equal("1234.50", Utils.ToNumberStringList(1234.5, true));
            Assert.Equal("یک هزار و دویست و سی و چهار ممیز پنج دهم", PersianFormatting.FormatMoneyAmount(1234.5));
            Utils.ReadDisplayInfo();
        }

        [Fact]
        public void MonthDayYearIsReadBackAsWritten()
        {
            var day = new DateTime(2024, 3, 9);
            Assert.Equal(day, PersianFormatting.ParseDateOrDefault(PersianFormatting.FormatMonthDayYear(day)));
        }

        [Fact]
        public void OnlyZeroCountsAsAZeroColumn()
        {
            Assert.True(PersianFormatting.IsSpecialDayCode("0"));
            Assert.True(PersianFormatting.IsSpecialDayCode("۰"));
            Assert.False(PersianFormatting.IsSpecialDayCode("12"));
        }

        [Fact]
        public void MonthNamesRoundTrip()
        {
            for (int m = 1; m <= 12; m++)
            {
                Assert.Equal(m, PersianFormatting.MonthNumberFromName(PersianFormatting.SpellNumberString(m.ToString("00"))));
            }
        }
    }
}
