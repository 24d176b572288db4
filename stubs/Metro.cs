// Small replacement, written for this project, for MetroFramework, which no package registry
// serves. It holds only the members the code in src/ calls: MetroGrid is a DataGridView,
// MetroTextBox a TextBox that draws a grey cue text (WaterMark) while it is empty and unfocused.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroThemeStyle { Default, Light, Dark }

    public enum MetroColorStyle { Default, Black, White, Silver, Blue, Green, Lime, Teal, Orange, Brown, Pink, Magenta, Purple, Red, Yellow }

    public enum MetroTextBoxWeight { Light, Regular, Bold }
}

namespace MetroFramework.Controls
{
    public class MetroGrid : DataGridView
    {
        /// <summary>
        /// Theme is only stored in this stub; MetroFramework's grid recolours its cells and headers
        /// from it.
        /// </summary>
        public MetroThemeStyle Theme { get; set; } = MetroThemeStyle.Default;
    }

    public class MetroTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private string waterMark = "";

        public class MetroTextButton : Button
        {
            public MetroColorStyle Style { get; set; } = MetroColorStyle.Default;
            public MetroThemeStyle Theme { get; set; } = MetroThemeStyle.Default;
            public bool UseSelectable { get; set; }
        }

        public MetroTextBox()
        {
            CustomButton = new MetroTextButton { Visible = false };
        }

        public MetroTextButton CustomButton { get; }
        public MetroThemeStyle Theme { get; set; } = MetroThemeStyle.Default;
        /// <summary>
        /// FontWeight and Theme are only stored in this stub, unlike MetroFramework, where they
        /// choose the font and the colours the box draws with.
        /// </summary>
        public MetroTextBoxWeight FontWeight { get; set; } = MetroTextBoxWeight.Regular;
        public bool UseSelectable { get; set; }
        public Color WaterMarkColor { get; set; } = Color.FromArgb(109, 109, 109);
        public Font WaterMarkFont { get; set; }

        public string WaterMark
        {
            get { return waterMark; }
            set { waterMark = value ?? ""; Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && waterMark.Length > 0 && TextLength == 0 && !Focused && IsHandleCreated)
            {
                using (Graphics g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, waterMark, WaterMarkFont ?? Font, new Rectangle(1, 1, ClientSize.Width - 2, ClientSize.Height - 2),
                        WaterMarkColor, TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak | TextFormatFlags.NoPadding);
                }
            }
        }
    }
}
