using System.Drawing;
using System.Drawing.Text;

namespace ValdaLor.AnalogClock
{
    /// <summary>An hour number on the dial at an angle (degrees, counter-clockwise from three o'clock). The number
    /// drawn is its hour: index 0 is 12, 1 to 11 are themselves.</summary>
    public class Symbol
    {
        public float Angle;
        public Font Font;
        public Color Color;
        public int Index;
        public bool Visible;
        /// <summary>Where the number's center sits, as a share of the dial's radius.</summary>
        public float RelativePosition;
        public TextRenderingHint TextRenderingHint;

        /// <param name="name">The designer's name of the symbol.</param>
        /// <param name="text">The designer's caption of the symbol; the number drawn comes from the index.</param>
        /// <param name="radius">The dial's radius the symbol was laid out on; the dial scales it.</param>
        public Symbol(string name, float angle, string text, Font font, Color color, Point shadowOffset, int index, bool visible,
            bool shadow, SymbolStyle style, float radius, float relativePosition, TextRenderingHint textRenderingHint, object tag)
        {
            Angle = angle;
            Font = font;
            Color = color;
            Index = index;
            Visible = visible;
            RelativePosition = relativePosition;
            TextRenderingHint = textRenderingHint;
        }
    }
}
