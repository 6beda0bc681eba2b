/*
 * Describes one unit of measure by its group, names, symbol and coefficient, and provides static
 * helpers that convert a value between two units and format the result. Convert multiplies by the
 * source coefficient and divides by the target coefficient, so each coefficient is the unit's size
 * in its group's base unit. The temperature group is recognised by its name and handed to
 * ConvertTemperature, which picks formulas by UnitName codes. ConvertString chains Convert with
 * ToSuperscriptScientificNotation, which relies on ConvertToSuperscript for the exponent. Units is
 * a static table of lists built from UnitGroup.UnitGroups by index 0 to 6, so that array must hold
 * at least seven entries when this class is first used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ValdaLor.Classes
{
    /// <summary>
    /// An instance carries no behaviour beyond ToString; the static conversion code reads only
    /// Group.Name, UnitName and Coefficient from it.
    /// </summary>
    public class UnitConverter
    {
        /// <summary>
        /// Convert compares this group's Name with a literal to decide whether linear conversion
        /// applies.
        /// </summary>
        UnitGroup group;
        /// <summary>
        /// A short code that ConvertTemperature matches exactly against "c", "k" and "f". In the
        /// non-temperature lists codes repeat, for example "m" three times among lengths, so it
        /// does not identify a unit on its own.
        /// </summary>
        string unitName;
        string unitPersianName;
        string unitSymbol;
        /// <summary>
        /// How many base units one of this unit equals; kilometre is 1000, so 5 km counts as 5000
        /// base units before division by the target coefficient.
        /// </summary>
        double coefficient;

        public UnitGroup Group { get => group; set => group = value; }
        public string UnitName { get => unitName; set => unitName = value; }
        public string UnitPersianName { get => unitPersianName; set => unitPersianName = value; }
        public string UnitSymbol { get => unitSymbol; set => unitSymbol = value; }
        public double Coefficient { get => coefficient; set => coefficient = value; }

        public UnitConverter(UnitGroup group, string unitName, string unitPersianName, string unitSymbol, double coefficient)
        {
            Group = group;
            UnitName = unitName;
            UnitPersianName = unitPersianName;
            UnitSymbol = unitSymbol;
            Coefficient = coefficient;
        }
        /// <summary>
        /// Shows Persian name, code in parentheses, then symbol, e.g. "کیلومتر (km) - km" for the
        /// kilometre entry.
        /// </summary>
        public override string ToString()
        {
            return UnitPersianName + " (" + UnitName + ") - " + UnitSymbol;
        }

        /// <summary>
        /// Example: 5 km to mm gives 5 * 1000 / 0.001 = 5000000, which is above 1e6, so the text is
        /// "5.0000000 ×10⁶"; the decimal separator follows the current culture.
        /// </summary>
        public static string ConvertString(double value, UnitConverter fromUnit, UnitConverter toUnit)
        {
            return ToSuperscriptScientificNotation(Convert(value, fromUnit, toUnit));
        }
        
        public static double Convert(double value, UnitConverter fromUnit, UnitConverter toUnit)
        {
            double result;

            // Both units must belong to the same group, since only the source unit's group is
            // tested here.
            if (fromUnit.Group.Name == "دما")
            {
                // وحدت های دما ضریب تبدیل خطی ندارند پس این شکلی خودمان تبدیل می کنیم
                result = ConvertTemperature(value, fromUnit.UnitName, toUnit.UnitName);
            }
            else
            {
                // Example: 3 ft to m is 3 * 0.3048 / 1 = 0.9144. Double division does not throw,
                // so a zero target coefficient yields infinity or NaN instead of an exception.
                result = value * fromUnit.Coefficient / toUnit.Coefficient;
            }
            return result;
        }
        /// <summary>
        /// Values with magnitude above 1e6 or below 1e-6 get a superscript power of ten; other
        /// values are printed plainly with trailing zeros removed.
        /// </summary>
        public static string ToSuperscriptScientificNotation(double value, int decimalPlaces = 7)
        {
            // && binds tighter than ||, so this reads |v| > 1e6 or (|v| < 1e-6 and v ≠ 0); zero
            // and NaN fail both tests and take the plain branch.
            if (Math.Abs(value) > 1e6 || Math.Abs(value) < 1e-6 && value != 0)
            {
                // نماد علمی
                string scientificNotation = value.ToString($"0.{new string('0', decimalPlaces)}E+0");

                // قسمت اعشاری و توان را جدا می کنیم
                int expIndex = scientificNotation.IndexOf('E');
                // If the formatted text has no 'E', it is returned unchanged.
                if (expIndex == -1) return scientificNotation;

                // The mantissa keeps all decimalPlaces digits, unlike the plain branch:
                // 0.00000012345 formats as "1.2345000E-7", giving mantissa "1.2345000" and
                // exponent -7, shown as "1.2345000 ×10⁻⁷".
                string mantissa = scientificNotation.Substring(0, expIndex);
                int exponent;
                // The exponent text carries its sign, "+6" or "-7", and int.TryParse accepts both;
                // if parsing fails, the raw formatted string is returned.
                if (!int.TryParse(scientificNotation.Substring(expIndex + 1), out exponent)) return scientificNotation;

                // توان را به نماد تبدیل می کنیم
                string superscript = ConvertToSuperscript(exponent);

                // ترکیب نهایی
                return $"{mantissa} ×10{superscript}";
            }
            else
            {
                // بدون توان به سادگی تبدیل می کنیم
                var val = value.ToString($"0.{new string('0', decimalPlaces)}").TrimEnd('0').TrimEnd(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray());
                // Trailing zeros are trimmed first, then any trailing current-culture decimal
                // separator: 0.9144 becomes "0.9144000" then "0.9144", 5 becomes "5.0000000", "5."
                // and "5", and 0 ends as "0". Zeros before the separator, as in 1000, are kept
                // because trimming stops at the separator.
                return val;
            }
        }

        /// <summary>
        /// Maps each character of the integer's culture-formatted text to its Unicode superscript
        /// form, so -12 becomes "⁻¹²".
        /// </summary>
        public static string ConvertToSuperscript(int exponent)
        {
            string exponentStr = exponent.ToString();
            StringBuilder superscript = new StringBuilder();

            foreach (char ch in exponentStr)
            {
                // تبدیل هر عدد و علامت به نماد بالانویسی متناظر
                switch (ch)
                {
                    case '-':
                        superscript.Append('⁻');
                        break;
                    case '+':
                        superscript.Append('⁺');
                        break;
                    case '0':
                        superscript.Append('⁰');
                        break;
                    case '1':
                        superscript.Append('¹');
                        break;
                    case '2':
                        superscript.Append('²');
                        break;
                    case '3':
                        superscript.Append('³');
                        break;
                    case '4':
                        superscript.Append('⁴');
                        break;
                    case '5':
                        superscript.Append('⁵');
                        break;
                    case '6':
                        superscript.Append('⁶');
                        break;
                    case '7':
                        superscript.Append('⁷');
                        break;
                    case '8':
                        superscript.Append('⁸');
                        break;
                    case '9':
                        superscript.Append('⁹');
                        break;
                    default:
                        // Unmapped characters, such as a culture's other negative sign, are copied
                        // unchanged.
                        superscript.Append(ch); // اگر ناشناخته بود همان را اضافه کند
                        break;
                }
            }

            return superscript.ToString();
        }

        /// <summary>
        /// Converts in two steps through Celsius: the source code selects a formula to Celsius, and
        /// the target code selects one back out. Example: 212 with "f" to "k" gives (212 - 32) * 5
        /// / 9 = 100, then 100 + 273.15 = 373.15. Codes are compared case-sensitively, and any code
        /// other than "c", "k" or "f" throws ArgumentException.
        /// </summary>
        static double ConvertTemperature(double value, string fromUnit, string toUnit)
        {
            double baseTemperature; // برای مقیاس های خطی ضریب داشتیم اما برای دما خیر، به همین دلیل مجبوریم اینجوری تبدیل کنیم

            if (fromUnit == "c")
                baseTemperature = value;
            else if (fromUnit == "k")
                baseTemperature = value - 273.15;
            else if (fromUnit == "f")
                baseTemperature = (value - 32) * 5 / 9;
            else
                throw new ArgumentException("واحد دمایی ورودی پشتیبانی نمی شود: " + fromUnit);

            // Converting from Celsius is the inverse of the first step, so converting a unit to
            // itself returns the input, up to rounding.
            if (toUnit == "c")
                return baseTemperature;
            else if (toUnit == "k")
                return baseTemperature + 273.15;
            else if (toUnit == "f")
                return baseTemperature * 9 / 5 + 32;
            else
                throw new ArgumentException("واحد دمایی هدف پشتیبانی نمی شود: " + toUnit);
        }
        /// <summary>
        /// List i is built with UnitGroup.UnitGroups[i], and this static array is public and
        /// mutable, so later changes to it are seen by every caller.
        /// </summary>
        public static List<UnitConverter>[] Units = new List<UnitConverter>[]
        {
            new List<UnitConverter>
            {
                // Within each list, coefficients are relative to the entry with coefficient 1:
                // metre for lengths, square metre for areas, second for time and pascal for
                // pressure. In the mass list the base is the metric tonne, so kilogram is 0.001.
                // In the volume list cubic metre is 1, and millilitre and cubic centimetre share
                // 0.000001. The last list holds the "c", "k" and "f" codes that ConvertTemperature
                // accepts.
                new UnitConverter(UnitGroup.UnitGroups[0], "m", "متر", "m", 1),
                new UnitConverter(UnitGroup.UnitGroups[0], "km", "کیلومتر", "km", 1000),
                new UnitConverter(UnitGroup.UnitGroups[0], "d", "دسی‌متر", "dm", 0.1),
                new UnitConverter(UnitGroup.UnitGroups[0], "c", "سانتی‌متر", "cm", 0.01),
                new UnitConverter(UnitGroup.UnitGroups[0], "m", "میلی‌متر", "mm", 0.001),
                new UnitConverter(UnitGroup.UnitGroups[0], "u", "میکرومتر", "µm", 0.000001),
                new UnitConverter(UnitGroup.UnitGroups[0], "n", "نانومتر", "nm", 0.000000001),
                new UnitConverter(UnitGroup.UnitGroups[0], "p", "پیکومتر", "pm", 0.000000000001),
                new UnitConverter(UnitGroup.UnitGroups[0], "f", "فاتوم", "fathoms", 1.8288),
                new UnitConverter(UnitGroup.UnitGroups[0], "m", "مایل", "mi", 1609.344),
                new UnitConverter(UnitGroup.UnitGroups[0], "y", "یارد", "yd", 0.9144),
                new UnitConverter(UnitGroup.UnitGroups[0], "f", "فوت", "ft", 0.3048),
                new UnitConverter(UnitGroup.UnitGroups[0], "i", "اینچ", "in", 0.0254),
            },
            new List<UnitConverter>
            {
                new UnitConverter(UnitGroup.UnitGroups[1], "t", "تن متریک", "t", 1),
                new UnitConverter(UnitGroup.UnitGroups[1], "k", "کیلوگرم", "kg", 0.001),
                new UnitConverter(UnitGroup.UnitGroups[1], "g", "گرم", "g", 0.000001),
                new UnitConverter(UnitGroup.UnitGroups[1], "d", "دسی‌گرم", "dg", 0.0000001),
                new UnitConverter(UnitGroup.UnitGroups[1], "c", "سانتی‌گرم", "cg", 0.00000001),
                new UnitConverter(UnitGroup.UnitGroups[1], "m", "میلی‌گرم", "mg", 0.000000001),
                new UnitConverter(UnitGroup.UnitGroups[1], "l", "پوند", "lb", 0.00045359237),
                new UnitConverter(UnitGroup.UnitGroups[1], "o", "انس", "oz", 0.00002834952),
                new UnitConverter(UnitGroup.UnitGroups[1], "s", "سنگ", "st", 0.00635029318),
                new UnitConverter(UnitGroup.UnitGroups[1], "s", "تون تگزاس", "ton", 0.90718474),
                new UnitConverter(UnitGroup.UnitGroups[1], "l", "لانگ تن", "lt", 1.0160469088),
            },
            new List<UnitConverter>
            {
                new UnitConverter(UnitGroup.UnitGroups[2], "m", "متر مربع", "m²", 1),
                new UnitConverter(UnitGroup.UnitGroups[2], "k", "کیلومتر مربع", "km²", 1000000),
                new UnitConverter(UnitGroup.UnitGroups[2], "c", "سانتی‌متر مربع", "cm²", 0.0001),
                new UnitConverter(UnitGroup.UnitGroups[2], "m", "میلی‌متر مربع", "mm²", 0.000001),
                new UnitConverter(UnitGroup.UnitGroups[2], "h", "هکتار", "ha", 10000), // 10^4
                new UnitConverter(UnitGroup.UnitGroups[2], "a", "ایکر", "acres", 4046.8564224),
                new UnitConverter(UnitGroup.UnitGroups[2], "s", "مایل مربع", "mi²", 2589988.110336),
                new UnitConverter(UnitGroup.UnitGroups[2], "y", "گز مربع", "yd²", 0.83612736),
                new UnitConverter(UnitGroup.UnitGroups[2], "f", "فوت مربع", "ft²", 0.09290304),
                new UnitConverter(UnitGroup.UnitGroups[2], "i", "اینچ مربع", "in²", 0.00064516),
            },
            new List<UnitConverter>
            {
                new UnitConverter(UnitGroup.UnitGroups[3], "l", "متر مکعب", "m³", 1),
                new UnitConverter(UnitGroup.UnitGroups[3], "l", "لیتر", "l", 0.001),
                new UnitConverter(UnitGroup.UnitGroups[3], "m", "میلی لیتر", "ml", 0.000001),
                new UnitConverter(UnitGroup.UnitGroups[3], "u", "میکرولیتر", "µl", 0.000000001),
                new UnitConverter(UnitGroup.UnitGroups[3], "n", "نانولیتر", "nl", 0.000000000001),
                new UnitConverter(UnitGroup.UnitGroups[3], "c", "سانتی متر مکعب", "cm³", 0.000001),
            },
            new List<UnitConverter>
            {
                new UnitConverter(UnitGroup.UnitGroups[4], "s", "ثانیه", "s", 1), //Sekonde
                new UnitConverter(UnitGroup.UnitGroups[4], "m", "میلی ثانیه", "ms", 0.001), 
                new UnitConverter(UnitGroup.UnitGroups[4], "m", "میکروثانیه", "µs", 0.000001), // 10^-6
                new UnitConverter(UnitGroup.UnitGroups[4], "m", "دقیقه", "min", 60), // 60
                new UnitConverter(UnitGroup.UnitGroups[4], "h", "ساعت", "h", 3600), // 3600
                new UnitConverter(UnitGroup.UnitGroups[4], "d", "روز", "d", 86400), // 24*60*60
                new UnitConverter(UnitGroup.UnitGroups[4], "w", "هفته", "w", 604800), // 7*24*60*60
            },
            new List<UnitConverter>
            {
                new UnitConverter(UnitGroup.UnitGroups[5], "p", "پاسکال", "Pa", 1),
                new UnitConverter(UnitGroup.UnitGroups[5], "b", "بار", "bar", 100000),
                new UnitConverter(UnitGroup.UnitGroups[5], "h", "هکتوپاسکال", "hPa", 100),
                new UnitConverter(UnitGroup.UnitGroups[5], "p", "پوند بر اینچ مربع", "PSI", 6894.7572931), // 1 psi ≈ 6894.757293168361 Pa
                new UnitConverter(UnitGroup.UnitGroups[5], "g", "گیگاپاسکال", "GPa", 1000000000),
                new UnitConverter(UnitGroup.UnitGroups[5], "m", "مگاپاسکال", "MPa", 1000000),
                new UnitConverter(UnitGroup.UnitGroups[5], "k", "کیلوپاسکال", "kPa", 1000),
                new UnitConverter(UnitGroup.UnitGroups[5], "a", "اتمسفر", "atm", 101325),
                new UnitConverter(UnitGroup.UnitGroups[5], "m", "میلی‌متر جیوه", "mm Hg", 133.32238742),
                new UnitConverter(UnitGroup.UnitGroups[5], "t", "تور", "Torr", 133.32236842),
            },
            new List<UnitConverter>
            { // هیچ ضریبی با هم ندارند اما از این لحاظ که مبدا تفاوت داشته باشند ضرایبشان با هم برابر است
                new UnitConverter(UnitGroup.UnitGroups[6], "c", "سلسیوس", "°C", 1),
                new UnitConverter(UnitGroup.UnitGroups[6], "k", "کلوین", "K", 1),
                new UnitConverter(UnitGroup.UnitGroups[6], "f", "فارنهایت", "°F", 1),
            }
        };
    }
}
