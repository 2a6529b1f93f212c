/*
 * Builds shade and transparency variants of an Eto color by changing its float channels, which run
 * from 0 to 1. Shade methods shift red, green and blue by 0.1 or 0.2 and keep alpha.
 */
using Eto.Drawing;

namespace GmsManager
{
    public class PaintLight
    {
        public static Color FromArgb(int alpha, Color baseColor)
        {
            Color ret = baseColor;
            // The percentage becomes Eto's 0 to 1 alpha scale: 50 gives 0.5, and 100 gives full
            // opacity.
            ret.A = alpha / 100.0f;
            return ret;
        }

        public static Color LightLight(Color baseColor)
        {
            Color ret = baseColor;
            // Each channel is raised by 0.2 and passed with 1.0 to MathBase.Min, so 0.9 ends at
            // 1.0.
            ret.R = MathBase.Min(ret.R + 0.2f, 1.0f);
            ret.G = MathBase.Min(ret.G + 0.2f, 1.0f);
            ret.B = MathBase.Min(ret.B + 0.2f, 1.0f);
            return ret;
        }

        public static Color Light(Color baseColor)
        {
            Color ret = baseColor;
            ret.R = MathBase.Min(ret.R + 0.1f, 1.0f);
            ret.G = MathBase.Min(ret.G + 0.1f, 1.0f);
            ret.B = MathBase.Min(ret.B + 0.1f, 1.0f);
            return ret;
        }

        public static Color DarkDark(Color baseColor)
        {
            Color ret = baseColor;
            // Each channel drops by 0.2 against a floor of 0.0, so 0.15 ends at 0.0.
            ret.R = MathBase.Max(ret.R - 0.2f, 0.0f);
            ret.G = MathBase.Max(ret.G - 0.2f, 0.0f);
            ret.B = MathBase.Max(ret.B - 0.2f, 0.0f);
            return ret;
        }

        public static Color Dark(Color baseColor)
        {
            Color ret = baseColor;
            ret.R = MathBase.Max(ret.R - 0.1f, 0.0f);
            ret.G = MathBase.Max(ret.G - 0.1f, 0.0f);
            ret.B = MathBase.Max(ret.B - 0.1f, 0.0f);
            return ret;
        }
    }
}
