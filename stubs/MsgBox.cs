// Small replacement, written for this project, for the MsgBox input-box library, which no
// package registry serves. InputBox.ShowDialog shows a real small modal dialog: a label, a date
// picker (Type.Date, result as dd.MM.yyyy) or a text box (Type.TextBox), OK and, if asked, Cancel.
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace MsgBox
{
    public static class InputBox
    {
        public enum Icon { None, Information, Question, Warning, Error }

        public enum Buttons { Ok, OkCancel }

        public enum Type { TextBox, Date }

        /// <summary>The value entered in the last dialog; empty unless it was closed with OK.</summary>
        public static string ResultValue { get; set; } = "";

        public static DialogResult ShowDialog(string text, string title, Icon icon, Buttons buttons, Type type)
        {
            ResultValue = "";
            using (var form = new Form())
            {
                form.Name = "InputBoxDialog";
                form.Text = title ?? "";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(360, 130);

                int left = 12;
                Image picture = IconImage(icon);
                if (picture != null)
                {
                    form.Controls.Add(new PictureBox { Image = picture, Location = new Point(12, 12), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.Zoom });
                    left = 52;
                }

                form.Controls.Add(new Label { Name = "text", Text = text ?? "", Location = new Point(left, 12), Size = new Size(348 - left, 36) });

                Control input;
                if (type == Type.Date)
                    input = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy", Value = System.DateTime.Today };
                else
                    input = new TextBox();
                input.Name = "value";
                input.Location = new Point(left, 54);
                input.Size = new Size(348 - left, 24);
                form.Controls.Add(input);

                var ok = new Button { Name = "ok", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, 92), Size = new Size(75, 26) };
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (buttons == Buttons.OkCancel)
                {
                    var cancel = new Button { Name = "cancel", Text = "Otkaži", DialogResult = DialogResult.Cancel, Location = new Point(273, 92), Size = new Size(75, 26) };
                    form.Controls.Add(cancel);
                    form.CancelButton = cancel;
                }
                else
                {
                    ok.Location = new Point(273, 92);
                }

                form.Shown += (s, e) => input.Focus();
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    ResultValue = input is DateTimePicker picker
                        ? picker.Value.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture)
                        : input.Text;
                }
                return result;
            }
        }

        private static Image IconImage(Icon icon)
        {
            switch (icon)
            {
                case Icon.Information: return SystemIcons.Information.ToBitmap();
                case Icon.Question: return SystemIcons.Question.ToBitmap();
                case Icon.Warning: return SystemIcons.Warning.ToBitmap();
                case Icon.Error: return SystemIcons.Error.ToBitmap();
                default: return null;
            }
        }
    }
}
