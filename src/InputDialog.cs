/*
 * Shows a small modal dialog with one text box and returns the trimmed text, or null when the user
 * cancels or leaves it blank. All sizes and positions are design values at 100 % scale, multiplied
 * by the caller's scale factor. The Cancel caption follows the current language through Lang.T.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SpectrumViewer
{
    /// <summary>単一テキスト入力のミニダイアログ（プロジェクト保存名入力用）。</summary>
    static class InputDialog
    {
        public static string Show(IWin32Window owner, string title, string prompt, string initial, float scale)
        {
            // Rounds each design pixel value by the scale factor, so with scale 1.5 the 340×118
            // client area becomes 510×177.
            Func<int, int> S = delegate(int v) { return (int)Math.Round(v * scale); };
            using (Form dlg = new Form())
            using (Label lbl = new Label())
            using (TextBox txt = new TextBox())
            using (Button ok = new Button())
            using (Button cancel = new Button())
            {
                dlg.Text = title;
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                // With no owner the dialog centres on the screen and gets its own taskbar entry,
                // because no parent window would otherwise show it.
                dlg.StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
                dlg.MinimizeBox = false; dlg.MaximizeBox = false;
                dlg.ShowInTaskbar = (owner == null);
                dlg.ClientSize = new Size(S(340), S(118));
                lbl.Text = prompt; lbl.SetBounds(S(12), S(12), S(316), S(20));
                // A null initial value becomes an empty box, and typing is capped at 40
                // characters.
                txt.Text = initial ?? ""; txt.MaxLength = 40; txt.SetBounds(S(12), S(36), S(316), S(24));
                ok.Text = "OK"; ok.DialogResult = DialogResult.OK; ok.SetBounds(S(162), S(76), S(80), S(28));
                cancel.Text = Lang.T("キャンセル", "Cancel"); cancel.DialogResult = DialogResult.Cancel; cancel.SetBounds(S(248), S(76), S(80), S(28));
                dlg.Controls.AddRange(new Control[] { lbl, txt, ok, cancel });
                // Enter triggers OK and Esc triggers Cancel through these buttons' DialogResult
                // values.
                dlg.AcceptButton = ok; dlg.CancelButton = cancel;
                DialogResult r = owner != null ? dlg.ShowDialog(owner) : dlg.ShowDialog();
                if (r != DialogResult.OK) return null;
                // Whitespace-only input trims to empty and is treated like cancelling.
                string s = txt.Text.Trim();
                return s.Length == 0 ? null : s;
            }
        }
    }
}
