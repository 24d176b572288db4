namespace serviceVehicle
{
    partial class specifikacijaArtikla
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
            this.label17 = new System.Windows.Forms.Label();
            this.artBox = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this._odDatuma = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this._doDatuma = new System.Windows.Forms.DateTimePicker();
            this.printBtn = new System.Windows.Forms.Button();
            this.btnZatvori = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 20);
            this.label17.Name = "label17";
            this.label17.Text = "Artikal";
            // 
            // artBox
            // 
            this.artBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.artBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.artBox.FormattingEnabled = true;
            this.artBox.Location = new System.Drawing.Point(20, 45);
            this.artBox.Name = "artBox";
            this.artBox.Size = new System.Drawing.Size(500, 26);
            this.artBox.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 85);
            this.label15.Name = "label15";
            this.label15.Text = "Od datuma";
            // 
            // _odDatuma
            // 
            this._odDatuma.CustomFormat = "dd.MM.yyyy";
            this._odDatuma.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._odDatuma.Location = new System.Drawing.Point(20, 110);
            this._odDatuma.Name = "_odDatuma";
            this._odDatuma.Size = new System.Drawing.Size(150, 24);
            this._odDatuma.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(200, 85);
            this.label16.Name = "label16";
            this.label16.Text = "Do datuma";
            // 
            // _doDatuma
            // 
            this._doDatuma.CustomFormat = "dd.MM.yyyy";
            this._doDatuma.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._doDatuma.Location = new System.Drawing.Point(200, 110);
            this._doDatuma.Name = "_doDatuma";
            this._doDatuma.Size = new System.Drawing.Size(150, 24);
            this._doDatuma.TabIndex = 2;
            // 
            // printBtn
            // 
            this.printBtn.Location = new System.Drawing.Point(20, 155);
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new System.Drawing.Size(112, 32);
            this.printBtn.TabIndex = 3;
            this.printBtn.Text = "Štampa";
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // btnZatvori
            // 
            this.btnZatvori.Location = new System.Drawing.Point(408, 155);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(112, 32);
            this.btnZatvori.TabIndex = 4;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // specifikacijaArtikla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 210);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.artBox);
            this.Controls.Add(this.label15);
            this.Controls.Add(this._odDatuma);
            this.Controls.Add(this.label16);
            this.Controls.Add(this._doDatuma);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.btnZatvori);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "specifikacijaArtikla";
            this.Text = "Kartica artikla";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox artBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker _odDatuma;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker _doDatuma;
        private System.Windows.Forms.Button printBtn;
        private System.Windows.Forms.Button btnZatvori;
    }
}
