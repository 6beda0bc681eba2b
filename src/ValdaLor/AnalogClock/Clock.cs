using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ValdaLor.AnalogClock
{
    /// <summary>An analog clock: a dial with its markers and hour numbers, and the hour, minute and second hands of
    /// the time now at UtcOffset from UTC, redrawn every second.</summary>
    public class Clock : Control
    {
        private readonly Timer timer = new Timer { Interval = 1000 };

        public Marker[] BigMarkers { get; set; } = new Marker[0];
        public Marker[] SmallMarkers { get; set; } = new Marker[0];
        public Symbol[] Symbols { get; set; } = new Symbol[0];
        public BorderStyles BorderStyle { get; set; } = BorderStyles.Round;
        public ClockPart CenterPoint { get; } = new ClockPart(0.03f, 1f);
        public ClockPart HourHand { get; } = new ClockPart(0.6f, 4f);
        public ClockPart MinuteHand { get; } = new ClockPart(0.8f, 3f);
        public ClockPart SecondHand { get; } = new ClockPart(0.9f, 1f) { Color = Color.Red };
        public TimeSpan UtcOffset { get; set; }

        /// <summary>The time the hands show.</summary>
        public DateTime Time
        {
            get { return DateTime.UtcNow + UtcOffset; }
        }

        public Clock()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            timer.Tick += delegate { Invalidate(); };
            timer.Start();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float r = Math.Min(Width, Height) / 2f - 2;
            PointF c = new PointF(Width / 2f, Height / 2f);
            using (Pen pen = new Pen(ForeColor))
            {
                if (BorderStyle == BorderStyles.Round)
                    g.DrawEllipse(pen, c.X - r, c.Y - r, 2 * r, 2 * r);
                else
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
            foreach (Marker m in SmallMarkers.Concat(BigMarkers).Where(m => m != null && m.Visible))
                DrawMarker(g, m, c, r);
            foreach (Symbol s in Symbols.Where(s => s != null && s.Visible))
            {
                string text = (s.Index == 0 ? 12 : s.Index).ToString();
                PointF p = At(c, r * s.RelativePosition, s.Angle);
                SizeF size = g.MeasureString(text, s.Font);
                g.TextRenderingHint = s.TextRenderingHint;
                using (Brush brush = new SolidBrush(s.Color))
                    g.DrawString(text, s.Font, brush, p.X - size.Width / 2, p.Y - size.Height / 2);
            }
            DateTime t = Time;
            DrawHand(g, HourHand, c, r, 90 - (t.Hour % 12 + t.Minute / 60f) * 30);
            DrawHand(g, MinuteHand, c, r, 90 - (t.Minute + t.Second / 60f) * 6);
            DrawHand(g, SecondHand, c, r, 90 - t.Second * 6);
            float cr = r * CenterPoint.RelativeRadius;
            using (Brush brush = new SolidBrush(CenterPoint.Color))
                g.FillEllipse(brush, c.X - cr, c.Y - cr, 2 * cr, 2 * cr);
        }

        private static PointF At(PointF c, float distance, float angle)
        {
            double a = angle * Math.PI / 180;
            return new PointF(c.X + distance * (float)Math.Cos(a), c.Y - distance * (float)Math.Sin(a));
        }

        private static void DrawMarker(Graphics g, Marker m, PointF c, float r)
        {
            g.SmoothingMode = m.SmoothMode == SmoothMode.AntiAlias ? SmoothingMode.AntiAlias : SmoothingMode.None;
            PointF outer = At(c, r * m.RelativePosition, m.Angle);
            PointF inner = At(c, r * (m.RelativePosition - m.RelativeLength), m.Angle);
            float width = r * m.RelativeLength * m.RelativeWidth;
            bool fill = m.PaintAttributes == null || m.PaintAttributes.PaintObject == PaintObject.Fill;
            if (m.Style == MarkerStyle.Square)
            {
                using (Pen pen = new Pen(m.Color, Math.Max(1f, fill ? width / 2 : m.PaintAttributes.PenWidth)))
                    g.DrawLine(pen, outer, inner);
                return;
            }
            PointF side = At(new PointF(0, 0), width / 2, m.Angle + 90);
            PointF[] arrow = { inner, new PointF(outer.X + side.X, outer.Y + side.Y), new PointF(outer.X - side.X, outer.Y - side.Y) };
            if (fill)
            {
                using (Brush brush = new SolidBrush(m.Color))
                    g.FillPolygon(brush, arrow);
            }
            else
            {
                using (Pen pen = new Pen(m.Color, m.PaintAttributes.PenWidth))
                    g.DrawPolygon(pen, arrow);
            }
        }

        private static void DrawHand(Graphics g, ClockPart hand, PointF c, float r, float angle)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(hand.Color, hand.Width) { StartCap = LineCap.Round, EndCap = LineCap.Round })
                g.DrawLine(pen, c, At(c, r * hand.RelativeRadius, angle));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
