/*
 * Drives the real dialog from inside the test. Show is modal and blocks, so Answer starts a
 * Windows Forms timer first, and its ticks run inside the dialog's message loop. Once the dialog
 * is open, the timer fills the single text box and clicks the accept or cancel button. The client
 * size and cancel caption are copied into fields for the tests to check after Show returns.
 */
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SpectrumViewer.Tests
{
    /// <summary>入力ダイアログと言語切替のテスト（Xvfb 上で実際に表示する）。</summary>
    public class InputDialogTests
    {
        /// <summary>
        /// Written by the timer and read after Answer returns, so they only ever hold what the
        /// latest call saw.
        /// </summary>
        Size clientSize;
        string cancelText;

        // Shows the dialog; a timer finds it, types the text and clicks the named button.
        string Answer(string typed, string button, float scale)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // A tick can come before Show has opened the form, and returning here leaves
                    // the timer running until it has.
                    if (Application.OpenForms.Count == 0) return;
                    // Stopped before clicking, so no later tick acts on the closed dialog or on
                    // another form.
                    timer.Stop();
                    Form dlg = Application.OpenForms[0];
                    clientSize = dlg.ClientSize;
                    // Read before the click, because the click closes the dialog.
                    cancelText = ((Button)dlg.CancelButton).Text;
                    // Single throws if the dialog holds no text box or more than one.
                    dlg.Controls.OfType<TextBox>().Single().Text = typed;
                    Button target = (Button)(button == "OK" ? dlg.AcceptButton : dlg.CancelButton);
                    target.PerformClick();
                };
                timer.Start();
                return InputDialog.Show(null, "Save", "Name:", "", scale);
            }
        }

        [Fact]
        public void ShowReturnsTrimmedNameOrNullAndScales()
        {
            Assert.Equal("name", Answer("  name  ", "OK", 1f));
            // Text that is empty after trimming gives null, just like cancelling does.
            Assert.Null(Answer("   ", "OK", 1f));
            Assert.Null(Answer("name", "Cancel", 1.5f));
            // This size comes from the previous call, shown at scale 1.5.
            Assert.Equal(new Size(510, 177), clientSize);
        }

        [Fact]
        public void TextFollowsTheUiLanguage()
        {
            // The culture is restored in finally, so later tests on this thread keep their
            // language even if an assertion fails.
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
                Assert.Equal("標準", Palette.All[0].Name);
                Answer("", "Cancel", 1f);
                Assert.Equal("キャンセル", cancelText);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                Assert.Equal("Standard", Palette.All[0].Name);
                Answer("", "Cancel", 1f);
                Assert.Equal("Cancel", cancelText);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }
    }
}
