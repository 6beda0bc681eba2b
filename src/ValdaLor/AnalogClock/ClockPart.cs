using System.Drawing;

namespace ValdaLor.AnalogClock
{
    /// <summary>A hand or the center point: its colour, how it is painted, its length (or radius) as a share of the
    /// dial's radius and its width.</summary>
    public class ClockPart
    {
        public Color Color = Color.Black;
        public PaintAttributes PaintAttributes = new PaintAttributes(PaintObject.Fill, 1f);
        public float RelativeRadius;
        public float Width = 1f;
        public object Tag;

        public ClockPart(float relativeRadius, float width)
        {
            RelativeRadius = relativeRadius;
            Width = width;
        }
    }
}
