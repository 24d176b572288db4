namespace serviceVehicle
{
    partial class popis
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
            this.label1 = new System.Windows.Forms.Label();
            this.magBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.datumPopisa = new System.Windows.Forms.DateTimePicker();
            this.btnPrikazi = new System.Windows.Forms.Button();
            this.dgPopis = new System.Windows.Forms.DataGridView();
            this.btnSnimi = new System.Windows.Forms.Button();
            this.btnZatvori = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgPopis)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Magacin";
            // 
            // magBox
            // 
            this.magBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.magBox.Location = new System.Drawing.Point(80, 15);
            this.magBox.Name = "magBox";
            this.magBox.Size = new System.Drawing.Size(250, 21);
            this.magBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(350, 18);
            this.label2.Name = "label2";
            this.label2.Text = "Datum popisa";
            // 
            // datumPopisa
            // 
            this.datumPopisa.CustomFormat = "dd.MM.yyyy";
            this.datumPopisa.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumPopisa.Location = new System.Drawing.Point(440, 15);
            this.datumPopisa.Name = "datumPopisa";
            this.datumPopisa.Size = new System.Drawing.Size(110, 20);
            this.datumPopisa.TabIndex = 1;
            // 
            // btnPrikazi
            // 
            this.btnPrikazi.Location = new System.Drawing.Point(570, 12);
            this.btnPrikazi.Name = "btnPrikazi";
            this.btnPrikazi.Size = new System.Drawing.Size(100, 27);
            this.btnPrikazi.TabIndex = 2;
            this.btnPrikazi.Text = "Prikaži";
            this.btnPrikazi.Click += new System.EventHandler(this.btnPrikazi_Click);
            // 
            // dgPopis
            // 
            this.dgPopis.AllowUserToAddRows = false;
            this.dgPopis.AllowUserToDeleteRows = false;
            this.dgPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgPopis.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgPopis.Location = new System.Drawing.Point(12, 50);
            this.dgPopis.MultiSelect = false;
            this.dgPopis.Name = "dgPopis";
            this.dgPopis.RowHeadersVisible = false;
            this.dgPopis.Size = new System.Drawing.Size(760, 360);
            this.dgPopis.TabIndex = 3;
            this.dgPopis.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPopis_CellEndEdit);
            // 
            // btnSnimi
            // 
            this.btnSnimi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSnimi.Location = new System.Drawing.Point(12, 423);
            this.btnSnimi.Name = "btnSnimi";
            this.btnSnimi.Size = new System.Drawing.Size(140, 27);
            this.btnSnimi.TabIndex = 4;
            this.btnSnimi.Text = "Snimi popis";
            this.btnSnimi.Click += new System.EventHandler(this.btnSnimi_Click);
            // 
            // btnZatvori
            // 
            this.btnZatvori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZatvori.Location = new System.Drawing.Point(672, 423);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(100, 27);
            this.btnZatvori.TabIndex = 5;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // popis
            // 
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.magBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.datumPopisa);
            this.Controls.Add(this.btnPrikazi);
            this.Controls.Add(this.dgPopis);
            this.Controls.Add(this.btnSnimi);
            this.Controls.Add(this.btnZatvori);
            this.Name = "popis";
            this.Text = "Evidentiranje popisa";
            ((System.ComponentModel.ISupportInitialize)(this.dgPopis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox magBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker datumPopisa;
        private System.Windows.Forms.Button btnPrikazi;
        private System.Windows.Forms.DataGridView dgPopis;
        private System.Windows.Forms.Button btnSnimi;
        private System.Windows.Forms.Button btnZatvori;
    }
}
