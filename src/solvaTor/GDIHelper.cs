/*
 * Builds and strokes rounded-rectangle outlines with GDI+. RoundRectangle turns a rectangle and
 * four corner radii into a closed GraphicsPath of quarter arcs, joined by the straight lines the
 * path adds between them, and falls back to a plain rectangle when no corner is rounded. GDIHelper
 * strokes that path with a one-pixel pen and disposes both path and pen afterwards.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace renbeRen.solvaTor
{
    public class CornerRadius
    {
        /// <summary>
        /// Radii in pixels, one per corner; zero or less gives a square corner.
        /// </summary>
        public int TopLeft, TopRight, BottomLeft, BottomRight;

        public CornerRadius(int radius)
        {
            TopLeft = TopRight = BottomLeft = BottomRight = radius;
        }
    }

    /// <summary>
    /// A rectangle with rounded corners; the border path runs along its inner pixel edge.
    /// </summary>
    public class RoundRectangle
    {
        public Rectangle Rect;
        public CornerRadius Radius;

        public RoundRectangle(Rectangle rect, CornerRadius radius)
        {
            Rect = rect;
            Radius = radius;
        }

        public GraphicsPath ToGraphicsBorderPath()
        {
            // Shrinking width and height by one puts the outline on the last pixel row and column
            // rather than just outside, since a stroked path covers its end coordinate.
            Rectangle r = new Rectangle(Rect.X, Rect.Y, Rect.Width - 1, Rect.Height - 1);
            GraphicsPath path = new GraphicsPath();
            if (Radius.TopLeft <= 0 && Radius.TopRight <= 0 && Radius.BottomLeft <= 0 && Radius.BottomRight <= 0)
            {
                path.AddRectangle(r);
                return path;
            }
            // Corners go clockwise from top-left, each arc in a square of side 2 × radius set
            // flush into its corner: with a 100 by 50 rect at X 0 and radius 5, the top-right
            // square starts at X 99 - 10 = 89.
            AddCorner(path, r.X, r.Y, Radius.TopLeft, 180);
            AddCorner(path, r.Right - 2 * Radius.TopRight, r.Y, Radius.TopRight, 270);
            AddCorner(path, r.Right - 2 * Radius.BottomRight, r.Bottom - 2 * Radius.BottomRight, Radius.BottomRight, 0);
            AddCorner(path, r.X, r.Bottom - 2 * Radius.BottomLeft, Radius.BottomLeft, 90);
            path.CloseFigure();
            return path;
        }

        private static void AddCorner(GraphicsPath path, int x, int y, int radius, float startAngle)
        {
            // A square corner adds a zero-length line at the corner point, so the straight edges
            // on either side still meet there.
            if (radius <= 0)
            {
                path.AddLine(x, y, x, y);
                return;
            }
            // Start angles 180, 270, 0 and 90 each sweep 90 degrees clockwise through the
            // top-left, top-right, bottom-right and bottom-left quarters.
            path.AddArc(x, y, radius * 2, radius * 2, startAngle, 90);
        }
    }

    public static class GDIHelper
    {
        /// <summary>
        /// Draws the one-pixel border of a window in the current skin's colour.
        /// </summary>
        public static void DrawPathBorder(Graphics g, RoundRectangle roundRect)
        {
            // Path and pen are both disposed after drawing; the colour is read from
            // SkinManager.CurrentSkin on each call, so a skin change shows on the next paint.
            using (GraphicsPath path = roundRect.ToGraphicsBorderPath())
            using (Pen pen = new Pen(SkinManager.CurrentSkin.ThemeColor))
            {
                g.DrawPath(pen, path);
            }
        }
    }
}
