using System;
using System.Drawing;

namespace SpectrumViewer
{
    /// <summary>色の補間ユーティリティ。</summary>
    static class ColorUtil
    {
        public static Color Mix(Color a, Color b, float t)
        {
            // Each channel moves the fraction t of the way from a to b; the result is opaque.
            return Color.FromArgb(
                (int)Math.Round(a.R + (b.R - a.R) * t),
                (int)Math.Round(a.G + (b.G - a.G) * t),
                (int)Math.Round(a.B + (b.B - a.B) * t));
        }
    }
}
