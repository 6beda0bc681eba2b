using ValdaLor.Classes;
using Xunit;

namespace EasyFactor.Tests
{
    public class UnitConverterTests
    {
        private static UnitConverter Unit(int group, string symbol)
        {
            return UnitConverter.Units[group].Find(u => u.UnitSymbol == symbol);
        }

        [Fact]
        public void ConvertsBetweenUnitsOfAGroup()
        {
            Assert.Equal(2.5, UnitConverter.Convert(2500, Unit(0, "m"), Unit(0, "km")), 9);
            Assert.Equal(1000, UnitConverter.Convert(1, Unit(1, "t"), Unit(1, "kg")), 6);
            Assert.Equal(1000000, UnitConverter.Convert(1, Unit(1, "kg"), Unit(1, "mg")), 3);
            Assert.Equal(1000, UnitConverter.Convert(1, Unit(3, "l"), Unit(3, "ml")), 6);
            Assert.Equal("2.5", UnitConverter.ConvertString(2500, Unit(0, "m"), Unit(0, "km")));
        }

        [Fact]
        public void TemperaturesConvertByTheirFormulas()
        {
            Assert.Equal(212, UnitConverter.Convert(100, Unit(6, "°C"), Unit(6, "°F")), 9);
            Assert.Equal(0, UnitConverter.Convert(273.15, Unit(6, "K"), Unit(6, "°C")), 9);
            Assert.Equal(273.15, UnitConverter.Convert(32, Unit(6, "°F"), Unit(6, "K")), 9);
        }

        [Fact]
        public void LargeAndSmallValuesUseSuperscriptNotation()
        {
            Assert.Equal("1.5000000 ×10⁹", UnitConverter.ToSuperscriptScientificNotation(1.5e9));
            Assert.Equal("2.0000000 ×10⁻⁷", UnitConverter.ToSuperscriptScientificNotation(2e-7));
            Assert.Equal("0", UnitConverter.ToSuperscriptScientificNotation(0));
        }
    }
}
