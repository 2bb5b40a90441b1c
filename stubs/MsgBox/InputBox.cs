// Stand-in for the MsgBox library (not served by any registry): a small Windows Forms dialog
// that asks for one line of text. Only the members PeltaRio calls.
using System.Drawing;
using System.Windows.Forms;

namespace MsgBox
{
    public static class InputBox
    {
        public enum Language { English }
        public enum Icon { EDIT }
        public enum Buttons { OKCancel }
        public enum Type { TextBox }

        /// <summary>
        /// Text typed into the last dialog shown.
        /// </summary>
        public static string ResultValue { get; private set; }

        public static void SetLanguage(Language language) { }

        public static DialogResult ShowDialog(string message, string title, Icon icon, Buttons buttons, Type type, string[] items, bool showInTaskbar, Font font)
        {
            using (Form form = new Form())
            {
                form.Text = title;
                form.Font = font;
                form.ShowInTaskbar = showInTaskbar;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ClientSize = new Size(320, 110);

                Label label = new Label { Text = message, Left = 12, Top = 10, Width = 296 };
                TextBox text_box = new TextBox { Name = items != null && items.Length > 0 ? items[0] : "textBox", Left = 12, Top = 36, Width = 296 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 152, Top = 72, Width = 75 };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 233, Top = 72, Width = 75 };
                form.Controls.AddRange(new Control[] { label, text_box, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;

                DialogResult result = form.ShowDialog();
                ResultValue = text_box.Text;
                return result;
            }
        }
    }
}
