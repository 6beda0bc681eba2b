using System.Drawing;

namespace ValdaLor.AnalogClock
{
    /// <summary>A tick on the dial at an angle (degrees, counter-clockwise from three o'clock).</summary>
    public class Marker
    {
        public float Angle;
        public Color Color;
        public MarkerStyle Style;
        public bool Visible;
        /// <summary>Where the tick ends, as a share of the dial's radius (1 = on the rim).</summary>
        public float RelativePosition;
        /// <summary>The tick's length as a share of the dial's radius.</summary>
        public float RelativeLength;
        /// <summary>The tick's width as a share of its length.</summary>
        public float RelativeWidth;
        public PaintAttributes PaintAttributes;
        public SmoothMode SmoothMode;

        /// <param name="name">The designer's name of the marker.</param>
        /// <param name="radius">The dial's radius the marker was laid out on; the dial scales it.</param>
        public Marker(string name, float angle, Color color, MarkerStyle style, bool visible, float radius, float relativePosition,
            float relativeLength, float relativeWidth, PaintAttributes paintAttributes, SmoothMode smoothMode, object tag)
        {
            Angle = angle;
            Color = color;
            Style = style;
            Visible = visible;
            RelativePosition = relativePosition;
            RelativeLength = relativeLength;
            RelativeWidth = relativeWidth;
            PaintAttributes = paintAttributes;
            SmoothMode = smoothMode;
        }
    }
}
