/*
 * Maps a normalized intensity to a colour by blending linearly between colour stops at given
 * positions. A palette holds two names, with the current language choosing between them, plus the
 * stops and a separate Peak colour that Sample does not use. The file offers a fixed preset list
 * and a custom palette built from two colours. FromAccent only returns a four-colour array and its
 * peak, and the caller pairs them with positions.
 */
using System.Drawing;

namespace SpectrumViewer
{
    /// <summary>強度カラーパレット。プリセットとアクセント色ベースのカスタムを統一的に扱う。</summary>
    sealed class Palette
    {
        public readonly string Ja;
        public readonly string En;
        /// <summary>
        /// Sample reads Colors by the same index as Positions, so there must be at least as many
        /// colours as positions, with positions in ascending order.
        /// </summary>
        public readonly Color[] Colors;
        public readonly float[] Positions;
        public readonly Color Peak;

        public Palette(string ja, string en, Color[] colors, float[] positions, Color peak)
        {
            Ja = ja; En = en; Colors = colors; Positions = positions; Peak = peak;
        }

        public string Name { get { return Lang.T(Ja, En); } }

        /// <summary>
        /// Below the first stop this returns the first colour, and above the last stop the last
        /// colour. Otherwise it blends between the first stop at or above t and the stop before it.
        /// For example, in Standard with t = 0.45, the stop at 0.60 is matched, so f = (0.45 −
        /// 0.30) / 0.30 = 0.5, which is passed to ColorUtil.Mix with the 0.30 and 0.60 colours.
        /// </summary>
        public Color Sample(float t)
        {
            if (t <= Positions[0]) return Colors[0];
            for (int i = 1; i < Positions.Length; i++)
            {
                if (t <= Positions[i])
                {
                    float f = (t - Positions[i - 1]) / (Positions[i] - Positions[i - 1]);
                    return ColorUtil.Mix(Colors[i - 1], Colors[i], f);
                }
            }
            return Colors[Colors.Length - 1];
        }

        /// <summary>
        /// Public so that callers can pair a FromAccent colour array with the Standard preset's
        /// stop positions.
        /// </summary>
        public static readonly float[] StandardPositions = new float[] { 0f, 0.30f, 0.60f, 1f };
        private static readonly float[] EvenPositions = new float[] { 0f, 0.33f, 0.66f, 1f };

        public static readonly Palette[] All = new[]
        {
            new Palette("標準", "Standard",
                new[] { Color.FromArgb(255, 70, 70), Color.FromArgb(255, 200, 60), Color.FromArgb(90, 220, 120), Color.FromArgb(40, 170, 220) },
                StandardPositions, Color.FromArgb(230, 235, 245)),
            new Palette("オーシャン", "Ocean",
                new[] { Color.FromArgb(190, 245, 255), Color.FromArgb(70, 190, 255), Color.FromArgb(40, 100, 230), Color.FromArgb(40, 50, 160) },
                new float[] { 0f, 0.30f, 0.65f, 1f }, Color.FromArgb(220, 245, 255)),
            new Palette("サンセット", "Sunset",
                new[] { Color.FromArgb(255, 225, 120), Color.FromArgb(255, 130, 80), Color.FromArgb(225, 60, 120), Color.FromArgb(120, 45, 170) },
                new float[] { 0f, 0.30f, 0.65f, 1f }, Color.FromArgb(255, 238, 220)),
            new Palette("ネオン", "Neon",
                new[] { Color.FromArgb(255, 70, 220), Color.FromArgb(170, 90, 255), Color.FromArgb(70, 170, 255), Color.FromArgb(0, 240, 200) },
                new float[] { 0f, 0.35f, 0.70f, 1f }, Color.FromArgb(255, 255, 255)),
            new Palette("モノクロ", "Monochrome",
                new[] { Color.FromArgb(255, 255, 255), Color.FromArgb(205, 210, 220), Color.FromArgb(145, 152, 168), Color.FromArgb(95, 100, 115) },
                new float[] { 0f, 0.30f, 0.65f, 1f }, Color.FromArgb(255, 255, 255)),
            new Palette("クラシック", "Classic",
                new[] { Color.FromArgb(255, 60, 60), Color.FromArgb(255, 230, 60), Color.FromArgb(80, 230, 80), Color.FromArgb(40, 180, 60) },
                new float[] { 0f, 0.15f, 0.40f, 1f }, Color.FromArgb(220, 255, 220)),
        };

        /// <summary>アクセント色を明るい→暗い帯に展開する。</summary>
        public static Color[] FromAccent(Color a, out Color peak)
        {
            // The peak is mixed 0.8 toward white, lighter than any band colour; the bands run 0.60
            // and 0.20 toward white, then the accent itself, then 0.45 toward black.
            peak = ColorUtil.Mix(a, Color.White, 0.8f);
            return new[]
            {
                ColorUtil.Mix(a, Color.White, 0.60f),
                ColorUtil.Mix(a, Color.White, 0.20f),
                a,
                ColorUtil.Mix(a, Color.Black, 0.45f),
            };
        }

        /// <summary>上下の2色からグラデーションを作る（カスタム専用）。</summary>
        public static Palette FromTwoColors(Color top, Color bottom)
        {
            // The inner colours are mixed a third and two thirds of the way from top to bottom,
            // matching the 0.33 and 0.66 stops in EvenPositions. The peak is top mixed halfway
            // toward white.
            return new Palette("カスタム", "Custom",
                new[] { top, ColorUtil.Mix(top, bottom, 0.33f), ColorUtil.Mix(top, bottom, 0.66f), bottom },
                EvenPositions, ColorUtil.Mix(top, Color.White, 0.5f));
        }
    }
}
