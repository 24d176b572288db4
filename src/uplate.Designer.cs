namespace serviceVehicle
{
    partial class uplate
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
            this.ppBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.odDatuma = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.doDatuma = new System.Windows.Forms.DateTimePicker();
            this.btnPrikazi = new System.Windows.Forms.Button();
            this.dgUplate = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.iznosPlacanja = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.datumUplate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.brojIzvoda = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.banka = new System.Windows.Forms.TextBox();
            this.btnProknjizi = new System.Windows.Forms.Button();
            this.btnObrisi = new System.Windows.Forms.Button();
            this.btnStampa = new System.Windows.Forms.Button();
            this.btnZatvori = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgUplate)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Poslovni partner";
            // 
            // ppBox
            // 
            this.ppBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ppBox.Location = new System.Drawing.Point(120, 15);
            this.ppBox.Name = "ppBox";
            this.ppBox.Size = new System.Drawing.Size(300, 21);
            this.ppBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(440, 18);
            this.label2.Name = "label2";
            this.label2.Text = "Od";
            // 
            // odDatuma
            // 
            this.odDatuma.CustomFormat = "dd.MM.yyyy";
            this.odDatuma.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.odDatuma.Location = new System.Drawing.Point(470, 15);
            this.odDatuma.Name = "odDatuma";
            this.odDatuma.Size = new System.Drawing.Size(110, 20);
            this.odDatuma.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(595, 18);
            this.label3.Name = "label3";
            this.label3.Text = "Do";
            // 
            // doDatuma
            // 
            this.doDatuma.CustomFormat = "dd.MM.yyyy";
            this.doDatuma.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.doDatuma.Location = new System.Drawing.Point(625, 15);
            this.doDatuma.Name = "doDatuma";
            this.doDatuma.Size = new System.Drawing.Size(110, 20);
            this.doDatuma.TabIndex = 2;
            // 
            // btnPrikazi
            // 
            this.btnPrikazi.Location = new System.Drawing.Point(755, 12);
            this.btnPrikazi.Name = "btnPrikazi";
            this.btnPrikazi.Size = new System.Drawing.Size(100, 27);
            this.btnPrikazi.TabIndex = 3;
            this.btnPrikazi.Text = "Prikaži";
            this.btnPrikazi.Click += new System.EventHandler(this.btnPrikazi_Click);
            // 
            // dgUplate
            // 
            this.dgUplate.AllowUserToAddRows = false;
            this.dgUplate.AllowUserToDeleteRows = false;
            this.dgUplate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgUplate.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgUplate.Location = new System.Drawing.Point(12, 50);
            this.dgUplate.MultiSelect = false;
            this.dgUplate.Name = "dgUplate";
            this.dgUplate.ReadOnly = true;
            this.dgUplate.RowHeadersVisible = false;
            this.dgUplate.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgUplate.Size = new System.Drawing.Size(960, 380);
            this.dgUplate.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 448);
            this.label4.Name = "label4";
            this.label4.Text = "Iznos";
            // 
            // iznosPlacanja
            // 
            this.iznosPlacanja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.iznosPlacanja.Location = new System.Drawing.Point(55, 445);
            this.iznosPlacanja.Name = "iznosPlacanja";
            this.iznosPlacanja.Size = new System.Drawing.Size(100, 20);
            this.iznosPlacanja.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(170, 448);
            this.label5.Name = "label5";
            this.label5.Text = "Datum uplate";
            // 
            // datumUplate
            // 
            this.datumUplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.datumUplate.CustomFormat = "dd.MM.yyyy";
            this.datumUplate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumUplate.Location = new System.Drawing.Point(255, 445);
            this.datumUplate.Name = "datumUplate";
            this.datumUplate.Size = new System.Drawing.Size(110, 20);
            this.datumUplate.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(380, 448);
            this.label6.Name = "label6";
            this.label6.Text = "Broj izvoda";
            // 
            // brojIzvoda
            // 
            this.brojIzvoda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.brojIzvoda.Location = new System.Drawing.Point(455, 445);
            this.brojIzvoda.Name = "brojIzvoda";
            this.brojIzvoda.Size = new System.Drawing.Size(90, 20);
            this.brojIzvoda.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(560, 448);
            this.label7.Name = "label7";
            this.label7.Text = "Banka";
            // 
            // banka
            // 
            this.banka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.banka.Location = new System.Drawing.Point(605, 445);
            this.banka.Name = "banka";
            this.banka.Size = new System.Drawing.Size(150, 20);
            this.banka.TabIndex = 8;
            // 
            // btnProknjizi
            // 
            this.btnProknjizi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnProknjizi.Location = new System.Drawing.Point(775, 441);
            this.btnProknjizi.Name = "btnProknjizi";
            this.btnProknjizi.Size = new System.Drawing.Size(197, 27);
            this.btnProknjizi.TabIndex = 9;
            this.btnProknjizi.Text = "Proknjiži uplatu za dokument";
            this.btnProknjizi.Click += new System.EventHandler(this.btnProknjizi_Click);
            // 
            // btnObrisi
            // 
            this.btnObrisi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnObrisi.Location = new System.Drawing.Point(12, 485);
            this.btnObrisi.Name = "btnObrisi";
            this.btnObrisi.Size = new System.Drawing.Size(140, 27);
            this.btnObrisi.TabIndex = 10;
            this.btnObrisi.Text = "Obriši uplatu";
            this.btnObrisi.Click += new System.EventHandler(this.btnObrisi_Click);
            // 
            // btnStampa
            // 
            this.btnStampa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStampa.Location = new System.Drawing.Point(165, 485);
            this.btnStampa.Name = "btnStampa";
            this.btnStampa.Size = new System.Drawing.Size(140, 27);
            this.btnStampa.TabIndex = 11;
            this.btnStampa.Text = "Štampa";
            this.btnStampa.Click += new System.EventHandler(this.btnStampa_Click);
            // 
            // btnZatvori
            // 
            this.btnZatvori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZatvori.Location = new System.Drawing.Point(872, 485);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(100, 27);
            this.btnZatvori.TabIndex = 12;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // uplate
            // 
            this.ClientSize = new System.Drawing.Size(984, 525);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ppBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.odDatuma);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.doDatuma);
            this.Controls.Add(this.btnPrikazi);
            this.Controls.Add(this.dgUplate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.iznosPlacanja);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.datumUplate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.brojIzvoda);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.banka);
            this.Controls.Add(this.btnProknjizi);
            this.Controls.Add(this.btnObrisi);
            this.Controls.Add(this.btnStampa);
            this.Controls.Add(this.btnZatvori);
            this.Name = "uplate";
            this.Text = "Evidencije plaćanja";
            ((System.ComponentModel.ISupportInitialize)(this.dgUplate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ppBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker odDatuma;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker doDatuma;
        private System.Windows.Forms.Button btnPrikazi;
        private System.Windows.Forms.DataGridView dgUplate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox iznosPlacanja;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker datumUplate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox brojIzvoda;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox banka;
        private System.Windows.Forms.Button btnProknjizi;
        private System.Windows.Forms.Button btnObrisi;
        private System.Windows.Forms.Button btnStampa;
        private System.Windows.Forms.Button btnZatvori;
    }
}
