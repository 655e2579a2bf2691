// Stand-in for the few WPF System.Windows.Media types that SyvaZa's theme stores as values
// (WPF does not load under Mono). Plain value holders, with only the members the theme uses.
namespace System.Windows.Media
{
    public struct Color
    {
        /// <summary>
        /// WPF lets A, R, G and B be set; here only FromArgb sets them.
        /// </summary>
        public byte A { get; private set; }
        public byte R { get; private set; }
        public byte G { get; private set; }
        public byte B { get; private set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }

        public static Color FromRgb(byte r, byte g, byte b)
        {
            return FromArgb(255, r, g, b);
        }
    }

    public static class Colors
    {
        public static Color Green { get { return Color.FromRgb(0, 128, 0); } }
        public static Color Red { get { return Color.FromRgb(255, 0, 0); } }
    }

    public abstract class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; private set; }
    }

    public class LinearGradientBrush : Brush
    {
        public LinearGradientBrush(Color startColor, Color endColor, double angle)
        {
            StartColor = startColor;
            EndColor = endColor;
            Angle = angle;
        }

        public Color StartColor { get; private set; }
        public Color EndColor { get; private set; }
        public double Angle { get; private set; }
    }

    public static class Brushes
    {
        /// <summary>
        /// A new brush each read, where WPF returns one shared frozen brush.
        /// </summary>
        public static Brush Yellow { get { return new SolidColorBrush(Color.FromRgb(255, 255, 0)); } }
    }

    public class FontFamily
    {
        public FontFamily(string familyName)
        {
            Source = familyName;
        }

        public string Source { get; private set; }
    }
}
