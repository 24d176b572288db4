namespace serviceVehicle
{
    partial class specFaktura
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
            this.ppBox = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this._odDatuma = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this._doDatuma = new System.Windows.Forms.DateTimePicker();
            this.prikaziBtn = new System.Windows.Forms.Button();
            this.printBtn = new System.Windows.Forms.Button();
            this.btnZatvori = new System.Windows.Forms.Button();
            this.dgFakture = new System.Windows.Forms.DataGridView();
            this.ukupnoLbl = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgFakture)).BeginInit();
            this.SuspendLayout();
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 15);
            this.label17.Name = "label17";
            this.label17.Text = "Kupac";
            // 
            // ppBox
            // 
            this.ppBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ppBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ppBox.FormattingEnabled = true;
            this.ppBox.Location = new System.Drawing.Point(20, 40);
            this.ppBox.Name = "ppBox";
            this.ppBox.Size = new System.Drawing.Size(350, 26);
            this.ppBox.TabIndex = 0;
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
            // printBtn
            // 
            this.printBtn.Location = new System.Drawing.Point(852, 37);
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new System.Drawing.Size(150, 32);
            this.printBtn.TabIndex = 4;
            this.printBtn.Text = "Štampa fakture";
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // btnZatvori
            // 
            this.btnZatvori.Location = new System.Drawing.Point(1028, 37);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(112, 32);
            this.btnZatvori.TabIndex = 5;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // dgFakture
            // 
            this.dgFakture.AllowUserToAddRows = false;
            this.dgFakture.AllowUserToDeleteRows = false;
            this.dgFakture.ReadOnly = true;
            this.dgFakture.MultiSelect = false;
            this.dgFakture.RowHeadersVisible = false;
            this.dgFakture.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgFakture.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgFakture.Location = new System.Drawing.Point(20, 85);
            this.dgFakture.Name = "dgFakture";
            this.dgFakture.Size = new System.Drawing.Size(1120, 450);
            this.dgFakture.TabIndex = 6;
            // 
            // ukupnoLbl
            // 
            this.ukupnoLbl.AutoSize = true;
            this.ukupnoLbl.Location = new System.Drawing.Point(20, 550);
            this.ukupnoLbl.Name = "ukupnoLbl";
            this.ukupnoLbl.Text = "";
            // 
            // specFaktura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1160, 585);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.ppBox);
            this.Controls.Add(this.label15);
            this.Controls.Add(this._odDatuma);
            this.Controls.Add(this.label16);
            this.Controls.Add(this._doDatuma);
            this.Controls.Add(this.prikaziBtn);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.btnZatvori);
            this.Controls.Add(this.dgFakture);
            this.Controls.Add(this.ukupnoLbl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "specFaktura";
            this.Text = "Specifikacija faktura";
            ((System.ComponentModel.ISupportInitialize)(this.dgFakture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox ppBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker _odDatuma;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker _doDatuma;
        private System.Windows.Forms.Button prikaziBtn;
        private System.Windows.Forms.Button printBtn;
        private System.Windows.Forms.Button btnZatvori;
        private System.Windows.Forms.DataGridView dgFakture;
        private System.Windows.Forms.Label ukupnoLbl;
    }
}
