namespace serviceVehicle
{
    partial class kep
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
            this.magBox = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this._odDatuma = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this._doDatuma = new System.Windows.Forms.DateTimePicker();
            this.prikaziBtn = new System.Windows.Forms.Button();
            this.btnZatvori = new System.Windows.Forms.Button();
            this.dgKep = new System.Windows.Forms.DataGridView();
            this.ukupnoLbl = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgKep)).BeginInit();
            this.SuspendLayout();
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 15);
            this.label17.Name = "label17";
            this.label17.Text = "Magacin";
            // 
            // magBox
            // 
            this.magBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.magBox.FormattingEnabled = true;
            this.magBox.Location = new System.Drawing.Point(20, 40);
            this.magBox.Name = "magBox";
            this.magBox.Size = new System.Drawing.Size(350, 26);
            this.magBox.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(390, 15);
            this.label15.Name = "label15";
            this.label15.Text = "Od datuma";
            // 
            // _odDatuma
            // 
            this._odDatuma.CustomFormat = "dd.MM.yyyy";
            this._odDatuma.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._odDatuma.Location = new System.Drawing.Point(390, 41);
            this._odDatuma.Name = "_odDatuma";
            this._odDatuma.Size = new System.Drawing.Size(150, 24);
            this._odDatuma.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(560, 15);
            this.label16.Name = "label16";
            this.label16.Text = "Do datuma";
            // 
            // _doDatuma
            // 
            this._doDatuma.CustomFormat = "dd.MM.yyyy";
            this._doDatuma.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._doDatuma.Location = new System.Drawing.Point(560, 41);
            this._doDatuma.Name = "_doDatuma";
            this._doDatuma.Size = new System.Drawing.Size(150, 24);
            this._doDatuma.TabIndex = 2;
            // 
            // prikaziBtn
            // 
            this.prikaziBtn.Location = new System.Drawing.Point(730, 37);
            this.prikaziBtn.Name = "prikaziBtn";
            this.prikaziBtn.Size = new System.Drawing.Size(112, 32);
            this.prikaziBtn.TabIndex = 3;
            this.prikaziBtn.Text = "Prikaži";
            this.prikaziBtn.Click += new System.EventHandler(this.prikaziBtn_Click);
            // 
            // btnZatvori
            // 
            this.btnZatvori.Location = new System.Drawing.Point(852, 37);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(112, 32);
            this.btnZatvori.TabIndex = 4;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // dgKep
            // 
            this.dgKep.AllowUserToAddRows = false;
            this.dgKep.AllowUserToDeleteRows = false;
            this.dgKep.ReadOnly = true;
            this.dgKep.MultiSelect = false;
            this.dgKep.RowHeadersVisible = false;
            this.dgKep.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgKep.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgKep.Location = new System.Drawing.Point(20, 85);
            this.dgKep.Name = "dgKep";
            this.dgKep.Size = new System.Drawing.Size(1120, 450);
            this.dgKep.TabIndex = 5;
            // 
            // ukupnoLbl
            // 
            this.ukupnoLbl.AutoSize = true;
            this.ukupnoLbl.Location = new System.Drawing.Point(20, 550);
            this.ukupnoLbl.Name = "ukupnoLbl";
            this.ukupnoLbl.Text = "";
            // 
            // kep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1160, 585);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.magBox);
            this.Controls.Add(this.label15);
            this.Controls.Add(this._odDatuma);
            this.Controls.Add(this.label16);
            this.Controls.Add(this._doDatuma);
            this.Controls.Add(this.prikaziBtn);
            this.Controls.Add(this.btnZatvori);
            this.Controls.Add(this.dgKep);
            this.Controls.Add(this.ukupnoLbl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "kep";
            this.Text = "Knjiga evidencije prometa";
            ((System.ComponentModel.ISupportInitialize)(this.dgKep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox magBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker _odDatuma;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker _doDatuma;
        private System.Windows.Forms.Button prikaziBtn;
        private System.Windows.Forms.Button btnZatvori;
        private System.Windows.Forms.DataGridView dgKep;
        private System.Windows.Forms.Label ukupnoLbl;
    }
}
