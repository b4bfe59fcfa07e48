using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BelnoTor
{
    /// <summary>
    /// A flat button with rounded corners.
    /// </summary>
    public class RoundedButton : Button
    {
        public int Radius { get; set; } = 20;

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            using (var path = new GraphicsPath())
            {
                // The arc size stays between 1 and the smaller side, so a large Radius still gives
                // a valid shape.
                int d = System.Math.Max(1, System.Math.Min(Radius, System.Math.Min(Width, Height)));
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(Width - d, 0, d, d, 270, 90);
                path.AddArc(Width - d, Height - d, d, d, 0, 90);
                path.AddArc(0, Height - d, d, d, 90, 90);
                path.CloseFigure();
                // The region clips both drawing and mouse hits.
                Region = new Region(path);
            }
        }
    }
}
