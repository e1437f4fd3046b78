/*
 * Runs the library from the console. It reads up to three optional #RRGGBB colours and asks for a
 * name through the input dialog. It then prints each built-in palette, followed by one built from
 * the accent colour and one blended between the top and bottom colours. Print reports a palette's
 * peak and its samples at 0, 0.45 and 1, each formatted by Html.
 */
using System;
using System.Drawing;
using System.Text;

namespace SpectrumViewer
{
    /// <summary>ライブラリを呼び出す例：保存名を尋ね、全パレットの色を表示する。</summary>
    static class Program
    {
        /// <summary>
        /// InputDialog.Show opens a Windows Forms dialog, and Windows Forms expects a
        /// single-threaded apartment on the thread that shows it.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // UTF-8 output, so the Japanese names print whatever the C locale.
            Console.OutputEncoding = new UTF8Encoding(false);
            // Optional arguments: accent, custom top and custom bottom colours as #RRGGBB.
            Color accent = ColorTranslator.FromHtml(args.Length > 0 ? args[0] : "#3C8CDC");
            Color top = ColorTranslator.FromHtml(args.Length > 1 ? args[1] : "#FFE060");
            Color bottom = ColorTranslator.FromHtml(args.Length > 2 ? args[2] : "#2040A0");

            string name = InputDialog.Show(null, "SpectrumViewer", Lang.T("プロジェクト名:", "Project name:"), "", 1f);
            Console.WriteLine(name != null ? "Name: " + name : "No name given.");

            foreach (Palette p in Palette.All) Print(p);
            Color peak;
            // FromAccent returns the band colours and hands back the peak through its out
            // argument, so peak is only set once that call has run. The constructor then pairs the
            // bands with StandardPositions and uses peak as the palette's peak.
            Print(new Palette("アクセント", "Accent", Palette.FromAccent(accent, out peak), Palette.StandardPositions, peak));
            Print(Palette.FromTwoColors(top, bottom));
        }

        static void Print(Palette p)
        {
            Console.WriteLine("{0}: peak {1}, 0 {2}, 0.45 {3}, 1 {4}", p.Name, Html(p.Peak),
                Html(p.Sample(0f)), Html(p.Sample(0.45f)), Html(p.Sample(1f)));
        }

        static string Html(Color c)
        {
            // The alpha channel is dropped, and X2 pads each channel to two hex digits, so a
            // channel of 5 prints as 05.
            return string.Format("#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
        }
    }
}
