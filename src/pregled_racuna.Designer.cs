namespace serviceVehicle
{
    partial class pregled_racuna
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dgRacuni = new System.Windows.Forms.DataGridView();
            this.dgItems = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSifra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNaziv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKolicina = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStorno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUkupno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelRacun = new System.Windows.Forms.Label();
            this.labelBroj = new System.Windows.Forms.Label();
            this.labelIznos = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.iznos_gotovina = new System.Windows.Forms.TextBox();
            this.iznos_kartica = new System.Windows.Forms.TextBox();
            this.iznos_cek = new System.Windows.Forms.TextBox();
            this.iznos_virman = new System.Windows.Forms.TextBox();
            this.tip = new System.Windows.Forms.ComboBox();
            this.brojKupca = new System.Windows.Forms.TextBox();
            this.storno_all_racun = new System.Windows.Forms.Button();
            this.storniraj = new System.Windows.Forms.Button();
            this.makeCopy = new System.Windows.Forms.Button();
            this.makeEInvoice = new System.Windows.Forms.Button();
            this.odustani = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgRacuni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            this.SuspendLayout();
            // 
            // dgRacuni
            // 
            this.dgRacuni.AllowUserToAddRows = false;
            this.dgRacuni.AllowUserToDeleteRows = false;
            this.dgRacuni.Location = new System.Drawing.Point(12, 12);
            this.dgRacuni.MultiSelect = false;
            this.dgRacuni.Name = "dgRacuni";
            this.dgRacuni.ReadOnly = true;
            this.dgRacuni.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgRacuni.Size = new System.Drawing.Size(960, 300);
            this.dgRacuni.TabIndex = 0;
            this.dgRacuni.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgRacuni_CellClick);
            // 
            // labelRacun
            // 
            this.labelRacun.Location = new System.Drawing.Point(12, 20);
            this.labelRacun.Name = "labelRacun";
            this.labelRacun.Size = new System.Drawing.Size(460, 20);
            this.labelRacun.TabIndex = 1;
            // 
            // labelBroj
            // 
            this.labelBroj.Location = new System.Drawing.Point(12, 45);
            this.labelBroj.Name = "labelBroj";
            this.labelBroj.Size = new System.Drawing.Size(460, 20);
            this.labelBroj.TabIndex = 2;
            // 
            // labelIznos
            // 
            this.labelIznos.Location = new System.Drawing.Point(12, 70);
            this.labelIznos.Name = "labelIznos";
            this.labelIznos.Size = new System.Drawing.Size(460, 20);
            this.labelIznos.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 113);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Gotovina";
            // 
            // iznos_gotovina
            // 
            this.iznos_gotovina.Location = new System.Drawing.Point(120, 110);
            this.iznos_gotovina.Name = "iznos_gotovina";
            this.iznos_gotovina.Size = new System.Drawing.Size(150, 20);
            this.iznos_gotovina.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 143);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "Kartica";
            // 
            // iznos_kartica
            // 
            this.iznos_kartica.Location = new System.Drawing.Point(120, 140);
            this.iznos_kartica.Name = "iznos_kartica";
            this.iznos_kartica.Size = new System.Drawing.Size(150, 20);
            this.iznos_kartica.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 173);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 8;
            this.label3.Text = "Ček";
            // 
            // iznos_cek
            // 
            this.iznos_cek.Location = new System.Drawing.Point(120, 170);
            this.iznos_cek.Name = "iznos_cek";
            this.iznos_cek.Size = new System.Drawing.Size(150, 20);
            this.iznos_cek.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 203);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "Virman";
            // 
            // iznos_virman
            // 
            this.iznos_virman.Location = new System.Drawing.Point(120, 200);
            this.iznos_virman.Name = "iznos_virman";
            this.iznos_virman.Size = new System.Drawing.Size(150, 20);
            this.iznos_virman.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(320, 113);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.TabIndex = 12;
            this.label5.Text = "Tip kupca";
            // 
            // tip
            // 
            this.tip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tip.Location = new System.Drawing.Point(430, 110);
            this.tip.Name = "tip";
            this.tip.Size = new System.Drawing.Size(250, 21);
            this.tip.TabIndex = 13;
            this.tip.SelectedIndexChanged += new System.EventHandler(this.tip_box_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(320, 143);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.TabIndex = 14;
            this.label6.Text = "Broj kupca";
            // 
            // brojKupca
            // 
            this.brojKupca.Location = new System.Drawing.Point(430, 140);
            this.brojKupca.Name = "brojKupca";
            this.brojKupca.Size = new System.Drawing.Size(250, 20);
            this.brojKupca.TabIndex = 15;
            // 
            // colId
            // 
            this.colId.HeaderText = "ID";
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            // 
            // colSifra
            // 
            this.colSifra.HeaderText = "Šifra";
            this.colSifra.Name = "colSifra";
            this.colSifra.ReadOnly = true;
            this.colSifra.Width = 120;
            // 
            // colNaziv
            // 
            this.colNaziv.HeaderText = "Naziv";
            this.colNaziv.Name = "colNaziv";
            this.colNaziv.ReadOnly = true;
            this.colNaziv.Width = 420;
            // 
            // colKolicina
            // 
            this.colKolicina.HeaderText = "Količina";
            this.colKolicina.Name = "colKolicina";
            this.colKolicina.ReadOnly = true;
            // 
            // colStorno
            // 
            this.colStorno.HeaderText = "Storno količina";
            this.colStorno.Name = "colStorno";
            this.colStorno.Width = 120;
            // 
            // colCena
            // 
            this.colCena.HeaderText = "Cena";
            this.colCena.Name = "colCena";
            this.colCena.ReadOnly = true;
            // 
            // colUkupno
            // 
            this.colUkupno.HeaderText = "Ukupno";
            this.colUkupno.Name = "colUkupno";
            this.colUkupno.ReadOnly = true;
            this.colUkupno.Visible = false;
            // 
            // dgItems
            // 
            this.dgItems.AllowUserToAddRows = false;
            this.dgItems.AllowUserToDeleteRows = false;
            this.dgItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colSifra,
            this.colNaziv,
            this.colKolicina,
            this.colStorno,
            this.colCena,
            this.colUkupno});
            this.dgItems.Location = new System.Drawing.Point(12, 320);
            this.dgItems.MultiSelect = false;
            this.dgItems.Name = "dgItems";
            this.dgItems.Size = new System.Drawing.Size(960, 280);
            this.dgItems.TabIndex = 16;
            // 
            // storno_all_racun
            // 
            this.storno_all_racun.Location = new System.Drawing.Point(12, 615);
            this.storno_all_racun.Name = "storno_all_racun";
            this.storno_all_racun.Size = new System.Drawing.Size(150, 32);
            this.storno_all_racun.TabIndex = 17;
            this.storno_all_racun.Text = "Storno računa";
            this.storno_all_racun.Click += new System.EventHandler(this.storno_all_racun_Click);
            // 
            // storniraj
            // 
            this.storniraj.Location = new System.Drawing.Point(172, 615);
            this.storniraj.Name = "storniraj";
            this.storniraj.Size = new System.Drawing.Size(150, 32);
            this.storniraj.TabIndex = 18;
            this.storniraj.Text = "Storniraj";
            this.storniraj.Visible = false;
            this.storniraj.Click += new System.EventHandler(this.storniraj_Click);
            // 
            // makeCopy
            // 
            this.makeCopy.Location = new System.Drawing.Point(332, 615);
            this.makeCopy.Name = "makeCopy";
            this.makeCopy.Size = new System.Drawing.Size(150, 32);
            this.makeCopy.TabIndex = 19;
            this.makeCopy.Text = "Kopija računa";
            this.makeCopy.Click += new System.EventHandler(this.makeCopy_Click);
            // 
            // makeEInvoice
            // 
            this.makeEInvoice.Location = new System.Drawing.Point(492, 615);
            this.makeEInvoice.Name = "makeEInvoice";
            this.makeEInvoice.Size = new System.Drawing.Size(150, 32);
            this.makeEInvoice.TabIndex = 20;
            this.makeEInvoice.Text = "eFaktura";
            this.makeEInvoice.Click += new System.EventHandler(this.makeEInvoice_Click);
            // 
            // odustani
            // 
            this.odustani.Location = new System.Drawing.Point(822, 615);
            this.odustani.Name = "odustani";
            this.odustani.Size = new System.Drawing.Size(150, 32);
            this.odustani.TabIndex = 21;
            this.odustani.Text = "Odustani";
            this.odustani.Click += new System.EventHandler(this.odustani_Click);
            // 
            // pregled_racuna
            // 
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.dgRacuni);
            this.Controls.Add(this.labelRacun);
            this.Controls.Add(this.labelBroj);
            this.Controls.Add(this.labelIznos);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.iznos_gotovina);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.iznos_kartica);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.iznos_cek);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.iznos_virman);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tip);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.brojKupca);
            this.Controls.Add(this.dgItems);
            this.Controls.Add(this.storno_all_racun);
            this.Controls.Add(this.storniraj);
            this.Controls.Add(this.makeCopy);
            this.Controls.Add(this.makeEInvoice);
            this.Controls.Add(this.odustani);
            this.Name = "pregled_racuna";
            this.Text = "Pregled izdatih fiskalnih isečaka";
            ((System.ComponentModel.ISupportInitialize)(this.dgRacuni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgRacuni;
        private System.Windows.Forms.DataGridView dgItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSifra;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNaziv;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKolicina;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStorno;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCena;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUkupno;
        private System.Windows.Forms.Label labelRacun;
        private System.Windows.Forms.Label labelBroj;
        private System.Windows.Forms.Label labelIznos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox iznos_gotovina;
        private System.Windows.Forms.TextBox iznos_kartica;
        private System.Windows.Forms.TextBox iznos_cek;
        private System.Windows.Forms.TextBox iznos_virman;
        private System.Windows.Forms.ComboBox tip;
        private System.Windows.Forms.TextBox brojKupca;
        private System.Windows.Forms.Button storno_all_racun;
        private System.Windows.Forms.Button storniraj;
        private System.Windows.Forms.Button makeCopy;
        private System.Windows.Forms.Button makeEInvoice;
        private System.Windows.Forms.Button odustani;
    }
}
