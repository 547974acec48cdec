/*
 * Static drawing helpers: they parse hex colours into a Color or a brush, build property paths and
 * measure the straight-line distance between points.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Dorneno.Workflow.Designer.Client
{
    public class Global
    {
        public static Color Color(string sColor)
        {
            byte[] color = new byte[4];

            sColor = sColor.TrimStart(new char[] { '#' }).ToUpper();
            // Each hex digit multiplies the current byte by 16 and adds its value, so two digits
            // fill one byte in R, G, B, A order. For example, "#FF8000" gives 255, 128 and 0.
            for (int i = 0; i < sColor.Length; i++)
            {
                color[i >> 1] = (byte)(color[i >> 1] * 16);
                color[i >> 1] += (byte)"0123456789ABCDEF".IndexOf(sColor[i]);
            }
            // Six digits leave alpha at zero, so it is forced to opaque. With eight digits, the
            // last pair is alpha.
            if (sColor.Length < 8) color[3] = 0xFF;

            return System.Windows.Media.Color.FromArgb(color[3], color[0], color[1], color[2]);
        }

        public static System.Windows.Media.SolidColorBrush Brush(string sColor)
        {
            return new SolidColorBrush(Global.Color(sColor));
        }

        public static System.Windows.PropertyPath Prop(string sPropertyName)
        {
            return new PropertyPath(sPropertyName);
        }

        public static double Distance(Point p1, Point p2)
        {
            double dx = p1.X - p2.X;
            double dy = p1.Y - p2.Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }
    }
}
