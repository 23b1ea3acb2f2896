// Stand-in for the LoadingCircle control, which cannot be had here: a ring of spokes that turns
// while Active, with only the members that the program's forms set.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MRG.Controls.UI
{
    public class LoadingCircle : Control
    {
        public enum StylePresets { MacOSX }

        private readonly Timer timer = new Timer();
        private int position;

        public LoadingCircle()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            timer.Tick += (sender, e) => { position = (position + 1) % Math.Max(NumberSpoke, 1); Invalidate(); };
            RotationSpeed = 100;
            NumberSpoke = 10;
        }

        public Color Color { get; set; } = Color.DarkGray;
        public int InnerCircleRadius { get; set; }
        public int OuterCircleRadius { get; set; }
        public int NumberSpoke { get; set; }
        public int SpokeThickness { get; set; }
        /// <summary>
        /// Only stored: the real control's StylePreset setter also sets the spoke count, thickness
        /// and radii for the preset, but here the drawing follows only the other properties as set.
        /// </summary>
        public StylePresets StylePreset { get; set; }

        /// <summary>Milliseconds between two steps of the turn.</summary>
        public int RotationSpeed
        {
            get { return timer.Interval; }
            set { timer.Interval = value; }
        }

        public bool Active
        {
            get { return timer.Enabled; }
            set { timer.Enabled = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            PointF center = new PointF(Width / 2f, Height / 2f);
            for (int i = 0; i < NumberSpoke; i++)
            {
                // The spoke at the current position is the darkest; those behind it fade out.
                int age = (position - i + NumberSpoke) % NumberSpoke;
                int alpha = Active ? 255 - age * 200 / NumberSpoke : 80;
                double angle = 2 * Math.PI * i / NumberSpoke;
                float cos = (float)Math.Cos(angle), sin = (float)Math.Sin(angle);
                using (Pen pen = new Pen(Color.FromArgb(alpha, Color), SpokeThickness))
                {
                    pen.StartCap = LineCap.Round;
                    pen.EndCap = LineCap.Round;
                    e.Graphics.DrawLine(pen, center.X + InnerCircleRadius * cos, center.Y + InnerCircleRadius * sin,
                        center.X + OuterCircleRadius * cos, center.Y + OuterCircleRadius * sin);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
