/*
 * Checks palettes through their public members. Sample clamps outside 0 to 1 and blends linearly
 * between stops. FromAccent gives four bands, running light to dark, with the accent third and a
 * brighter peak. FromTwoColors puts the given colours at the ends. Sum serves as a rough
 * brightness for the ordering checks.
 */
using System.Drawing;
using Xunit;

namespace SpectrumViewer.Tests
{
    /// <summary>パレットのサンプリングと生成のテスト。</summary>
    public class PaletteTests
    {
        /// <summary>
        /// Plain channel total, so (60, 140, 220) gives 420.
        /// </summary>
        static int Sum(Color c)
        {
            return c.R + c.G + c.B;
        }

        [Fact]
        public void SampleReturnsEndsAndInterpolatesBetweenStops()
        {
            Palette standard = Palette.All[0];
            Assert.Equal(standard.Colors[0], standard.Sample(0f));
            Assert.Equal(standard.Colors[0], standard.Sample(-0.5f));
            // Positions past 1 clamp to the last of the four colours.
            Assert.Equal(standard.Colors[3], standard.Sample(1.5f));
            // 0.45 lies halfway between the stops 0.30 and 0.60.
            Color a = standard.Colors[1], b = standard.Colors[2], mid = standard.Sample(0.45f);
            // One step of slack allows for rounding in the blend, so reds of 100 and 201 accept
            // anything from 149 to 151.
            Assert.InRange(mid.R, (a.R + b.R) / 2 - 1, (a.R + b.R) / 2 + 1);
            Assert.InRange(mid.G, (a.G + b.G) / 2 - 1, (a.G + b.G) / 2 + 1);
            Assert.InRange(mid.B, (a.B + b.B) / 2 - 1, (a.B + b.B) / 2 + 1);
        }

        [Fact]
        public void FromAccentRunsLightToDarkAroundTheAccent()
        {
            Color accent = Color.FromArgb(60, 140, 220);
            Color peak;
            Color[] bands = Palette.FromAccent(accent, out peak);
            Assert.Equal(4, bands.Length);
            // ToArgb compares only the channel values, whereas Color equality also compares name
            // and known-colour state.
            Assert.Equal(accent.ToArgb(), bands[2].ToArgb());
            Assert.True(Sum(bands[0]) > Sum(bands[1]) && Sum(bands[1]) > Sum(bands[2]) && Sum(bands[2]) > Sum(bands[3]));
            Assert.True(Sum(peak) > Sum(bands[0]));
        }

        [Fact]
        public void FromTwoColorsRunsFromTopToBottom()
        {
            Color top = Color.FromArgb(255, 224, 96), bottom = Color.FromArgb(32, 64, 160);
            Palette p = Palette.FromTwoColors(top, bottom);
            Assert.Equal(top, p.Colors[0]);
            Assert.Equal(bottom, p.Colors[3]);
            // Holds only if sampling at 0.33 lands exactly on the second stop, with no blending
            // from its neighbours.
            Assert.Equal(p.Colors[1], p.Sample(0.33f));
        }
    }
}
