namespace serviceVehicle
{
    partial class kpo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(kpo));
            this.myPalette = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.components);
            this.kryptonPalette1 = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.components);
            this.magBox = new System.Windows.Forms.ComboBox();
            this.printBtn = new System.Windows.Forms.Button();
            this._doDatuma = new System.Windows.Forms.DateTimePicker();
            this._odDatuma = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnZatvori = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // myPalette
            // 
            this.myPalette.FormStyles.FormMain.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(250, 250, 252);
            this.myPalette.FormStyles.FormMain.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(250, 250, 252);
            this.myPalette.FormStyles.FormMain.StateCommon.Border.Color1 = System.Drawing.Color.Black;
            this.myPalette.FormStyles.FormMain.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.myPalette.FormStyles.FormMain.StateCommon.Border.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(250, 250, 252);
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(250, 250, 252);
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.ButtonEdgeInset = 12;
            // 
            // kryptonPalette1
            // 
            this.kryptonPalette1.FormStyles.FormMain.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(250, 250, 252);
            this.kryptonPalette1.FormStyles.FormMain.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(250, 250, 252);
            this.kryptonPalette1.FormStyles.FormMain.StateCommon.Border.Color1 = System.Drawing.Color.Black;
            this.kryptonPalette1.FormStyles.FormMain.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonPalette1.FormStyles.FormMain.StateCommon.Border.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
            this.kryptonPalette1.HeaderStyles.HeaderForm.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(250, 250, 252);
            this.kryptonPalette1.HeaderStyles.HeaderForm.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(250, 250, 252);
            this.kryptonPalette1.HeaderStyles.HeaderForm.StateCommon.ButtonEdgeInset = 12;
            // 
            // magBox
            // 
            this.magBox.DropDownHeight = 100;
            this.magBox.DropDownWidth = 100;
            this.magBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.magBox.FormattingEnabled = true;
            this.magBox.IntegralHeight = false;
            this.magBox.ItemHeight = 18;
            this.magBox.Location = new System.Drawing.Point(509, 56);
            this.magBox.Margin = new System.Windows.Forms.Padding(4);
            this.magBox.Name = "magBox";
            this.magBox.Size = new System.Drawing.Size(245, 26);
            this.magBox.TabIndex = 139;
            // 
            // printBtn
            // 
            this.printBtn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.printBtn.Location = new System.Drawing.Point(41, 100);
            this.printBtn.Margin = new System.Windows.Forms.Padding(4);
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new System.Drawing.Size(112, 32);
            this.printBtn.TabIndex = 140;
            this.printBtn.Text = "Štampa";
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // _doDatuma
            // 
            this._doDatuma.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._doDatuma.Location = new System.Drawing.Point(306, 58);
            this._doDatuma.Name = "_doDatuma";
            this._doDatuma.Size = new System.Drawing.Size(155, 24);
            this._doDatuma.TabIndex = 138;
            // 
            // _odDatuma
            // 
            this._odDatuma.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._odDatuma.Location = new System.Drawing.Point(41, 58);
            this._odDatuma.Name = "_odDatuma";
            this._odDatuma.Size = new System.Drawing.Size(155, 24);
            this._odDatuma.TabIndex = 137;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(303, 27);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(81, 18);
            this.label16.TabIndex = 142;
            this.label16.Text = "Do datuma";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(38, 27);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(81, 18);
            this.label15.TabIndex = 141;
            this.label15.Text = "Od datuma";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(506, 27);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(64, 18);
            this.label17.TabIndex = 166;
            this.label17.Text = "Magacin";
            // 
            // btnZatvori
            // 
            this.btnZatvori.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnZatvori.Location = new System.Drawing.Point(642, 100);
            this.btnZatvori.Margin = new System.Windows.Forms.Padding(4);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(112, 32);
            this.btnZatvori.TabIndex = 167;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // kpo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 167);
            this.Controls.Add(this.btnZatvori);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.magBox);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this._doDatuma);
            this.Controls.Add(this._odDatuma);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.Name = "kpo";
            this.Palette = this.myPalette;
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Custom;
            this.Text = "Knjiga paušalnih obaveza";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPalette myPalette;
        private ComponentFactory.Krypton.Toolkit.KryptonPalette kryptonPalette1;
        private System.Windows.Forms.ComboBox magBox;
        private System.Windows.Forms.Button printBtn;
        private System.Windows.Forms.DateTimePicker _doDatuma;
        private System.Windows.Forms.DateTimePicker _odDatuma;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnZatvori;
    }
}
