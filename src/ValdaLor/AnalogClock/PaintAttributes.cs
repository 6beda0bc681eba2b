namespace ValdaLor.AnalogClock
{
    /// <summary>How a part is painted and the pen width of its outline.</summary>
    public class PaintAttributes
    {
        public PaintObject PaintObject;
        public float PenWidth;

        public PaintAttributes(PaintObject paintObject, float penWidth)
        {
            PaintObject = paintObject;
            PenWidth = penWidth;
        }
    }
}
