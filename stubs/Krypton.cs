// Small replacement, written for this project, for the Krypton Toolkit
// (ComponentFactory.Krypton.Toolkit), which no package registry serves. It holds only the
// members the code in src/ calls: KryptonForm is a plain Form, KryptonPalette a holder of the
// colours the designers set. A form with a Custom palette takes the palette's form back colour.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteMode { Global, Custom, SparkleBlue }

    public enum PaletteRectangleAlign { Local, Control, Form }

    [System.Flags]
    public enum PaletteDrawBorders
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8,
        All = Top | Bottom | Left | Right
    }

    public enum PaletteGraphicsHint { None, AntiAlias }

    public class PaletteBack
    {
        public Color Color1 { get; set; } = Color.Empty;
        public Color Color2 { get; set; } = Color.Empty;
        public PaletteRectangleAlign ColorAlign { get; set; } = PaletteRectangleAlign.Local;
    }

    public class PaletteBorder
    {
        public Color Color1 { get; set; } = Color.Empty;
        public Color Color2 { get; set; } = Color.Empty;
        public PaletteDrawBorders DrawBorders { get; set; } = PaletteDrawBorders.All;
        public PaletteGraphicsHint GraphicsHint { get; set; } = PaletteGraphicsHint.AntiAlias;
    }

    public class PaletteState
    {
        public PaletteBack Back { get; } = new PaletteBack();
        public PaletteBorder Border { get; } = new PaletteBorder();
        public int ButtonEdgeInset { get; set; }
    }

    public class PaletteStyle
    {
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    public class PaletteFormStyles
    {
        public PaletteStyle FormMain { get; } = new PaletteStyle();
    }

    public class PaletteHeaderStyles
    {
        public PaletteStyle HeaderForm { get; } = new PaletteStyle();
    }

    public class KryptonPalette : Component
    {
        public KryptonPalette() { }

        public KryptonPalette(IContainer container)
        {
            container?.Add(this);
        }

        public PaletteFormStyles FormStyles { get; } = new PaletteFormStyles();
        public PaletteHeaderStyles HeaderStyles { get; } = new PaletteHeaderStyles();
    }

    public class KryptonForm : Form
    {
        private KryptonPalette palette;
        private PaletteMode paletteMode = PaletteMode.Global;

        public KryptonPalette Palette
        {
            get { return palette; }
            set { palette = value; ApplyPalette(); }
        }

        public PaletteMode PaletteMode
        {
            get { return paletteMode; }
            set { paletteMode = value; ApplyPalette(); }
        }

        /// <summary>
        /// Only the main form's first back colour is used, and only in Custom mode; the real
        /// KryptonForm also draws its own caption and border from the palette, and in Global mode
        /// it takes its colours from the global palette.
        /// </summary>
        private void ApplyPalette()
        {
            if (palette == null || paletteMode != PaletteMode.Custom)
                return;
            Color back = palette.FormStyles.FormMain.StateCommon.Back.Color1;
            if (!back.IsEmpty)
                BackColor = back;
        }
    }
}
