namespace serviceVehicle
{
    partial class proFakture
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.changeBox = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.roba = new System.Windows.Forms.RadioButton();
            this.gotovinskiRacun = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.__brojDokumenta = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.__datumDokumenta = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.__datumIzdavanja = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.__datumPrometa = new System.Windows.Forms.DateTimePicker();
            this.metroButton4 = new System.Windows.Forms.Button();
            this.metroButton5 = new System.Windows.Forms.Button();
            this.addArtBox = new System.Windows.Forms.Panel();
            this.artikli = new System.Windows.Forms.DataGridView();
            this.addMarkaVozila = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.nazivMarke = new System.Windows.Forms.TextBox();
            this.dadajMarku = new System.Windows.Forms.Button();
            this.odustaniMarka = new System.Windows.Forms.Button();
            this.addTipVozila = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.nazivTip = new System.Windows.Forms.TextBox();
            this.dodajTip = new System.Windows.Forms.Button();
            this.odustaniTip = new System.Windows.Forms.Button();
            this.dgPromet = new System.Windows.Forms.DataGridView();
            this.dgStavke = new System.Windows.Forms.DataGridView();
            this.button8 = new System.Windows.Forms.Button();
            this.otvoriNalog = new System.Windows.Forms.Button();
            this.izmeniNalog = new System.Windows.Forms.Button();
            this.odustaniNalog = new System.Windows.Forms.Button();
            this.obrisiNalog = new System.Windows.Forms.Button();
            this.stmpaRN = new System.Windows.Forms.Button();
            this.napraviFak = new System.Windows.Forms.Button();
            this.searchBar = new System.Windows.Forms.TextBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.closeAll = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.getBrojFak = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.fldPP = new System.Windows.Forms.ComboBox();
            this.metroButton3 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.magBox = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.brojFI = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.mestoIzdavanja = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.napomena = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.datumDokumenta = new System.Windows.Forms.DateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.datumIzdavanja = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this.datumPrometa = new System.Windows.Forms.DateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.brojDana = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.datumValute = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.fldMarkaVozila = new System.Windows.Forms.ComboBox();
            this.metroButton1 = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.fldTipVozila = new System.Windows.Forms.ComboBox();
            this.metroButton2 = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.fldRegistracija = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.vozac = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.fldSasija = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.fldBrojMotora = new System.Windows.Forms.TextBox();
            this.novaStavka = new System.Windows.Forms.Button();
            this.obrisiStavku = new System.Windows.Forms.Button();
            this.ukupnoNalogText = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.boxBarCode = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.nazivArt = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.getKolicina = new MetroFramework.Controls.MetroTextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.getCena = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.getRabat = new System.Windows.Forms.TextBox();
            this.dodajStavku = new System.Windows.Forms.Button();
            this.izmeniStavku = new System.Windows.Forms.Button();
            this.odustaniStavka = new System.Windows.Forms.Button();
            this.colArtId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colArtNaziv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colArtKatBroj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colArtCena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colArtStanje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStSifra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStNaziv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStKolicina = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStCena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStRabat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStUkupno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.changeBox.SuspendLayout();
            this.addArtBox.SuspendLayout();
            this.addMarkaVozila.SuspendLayout();
            this.addTipVozila.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.artikli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStavke)).BeginInit();
            this.SuspendLayout();
            // 
            // changeBox
            // 
            this.changeBox.Controls.Add(this.label1);
            this.changeBox.Controls.Add(this.roba);
            this.changeBox.Controls.Add(this.gotovinskiRacun);
            this.changeBox.Controls.Add(this.label2);
            this.changeBox.Controls.Add(this.__brojDokumenta);
            this.changeBox.Controls.Add(this.label3);
            this.changeBox.Controls.Add(this.__datumDokumenta);
            this.changeBox.Controls.Add(this.label4);
            this.changeBox.Controls.Add(this.__datumIzdavanja);
            this.changeBox.Controls.Add(this.label5);
            this.changeBox.Controls.Add(this.__datumPrometa);
            this.changeBox.Controls.Add(this.metroButton4);
            this.changeBox.Controls.Add(this.metroButton5);
            this.changeBox.BackColor = System.Drawing.SystemColors.Control;
            this.changeBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.changeBox.Location = new System.Drawing.Point(450, 140);
            this.changeBox.Name = "changeBox";
            this.changeBox.Size = new System.Drawing.Size(430, 260);
            this.changeBox.Visible = false;
            this.changeBox.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 20);
            this.label1.Text = "Pretvaranje profakture u fakturu";
            this.label1.TabIndex = 0;
            // 
            // roba
            // 
            this.roba.Checked = true;
            this.roba.Location = new System.Drawing.Point(20, 36);
            this.roba.Name = "roba";
            this.roba.Size = new System.Drawing.Size(120, 24);
            this.roba.Text = "Faktura";
            this.roba.TabIndex = 1;
            this.roba.CheckedChanged += new System.EventHandler(this.this_roba_Changed);
            // 
            // gotovinskiRacun
            // 
            this.gotovinskiRacun.Location = new System.Drawing.Point(160, 36);
            this.gotovinskiRacun.Name = "gotovinskiRacun";
            this.gotovinskiRacun.Size = new System.Drawing.Size(180, 24);
            this.gotovinskiRacun.Text = "Gotovinski račun";
            this.gotovinskiRacun.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 20);
            this.label2.Text = "Broj dokumenta";
            this.label2.TabIndex = 3;
            // 
            // __brojDokumenta
            // 
            this.__brojDokumenta.Location = new System.Drawing.Point(170, 72);
            this.__brojDokumenta.Name = "__brojDokumenta";
            this.__brojDokumenta.Size = new System.Drawing.Size(200, 24);
            this.__brojDokumenta.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 20);
            this.label3.Text = "Datum dokumenta";
            this.label3.TabIndex = 5;
            // 
            // __datumDokumenta
            // 
            this.__datumDokumenta.CustomFormat = "dd.MM.yyyy";
            this.__datumDokumenta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.__datumDokumenta.Location = new System.Drawing.Point(170, 106);
            this.__datumDokumenta.Name = "__datumDokumenta";
            this.__datumDokumenta.Size = new System.Drawing.Size(130, 24);
            this.__datumDokumenta.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 143);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 20);
            this.label4.Text = "Datum izdavanja";
            this.label4.TabIndex = 7;
            // 
            // __datumIzdavanja
            // 
            this.__datumIzdavanja.CustomFormat = "dd.MM.yyyy";
            this.__datumIzdavanja.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.__datumIzdavanja.Location = new System.Drawing.Point(170, 140);
            this.__datumIzdavanja.Name = "__datumIzdavanja";
            this.__datumIzdavanja.Size = new System.Drawing.Size(130, 24);
            this.__datumIzdavanja.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(20, 177);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 20);
            this.label5.Text = "Datum prometa";
            this.label5.TabIndex = 9;
            // 
            // __datumPrometa
            // 
            this.__datumPrometa.CustomFormat = "dd.MM.yyyy";
            this.__datumPrometa.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.__datumPrometa.Location = new System.Drawing.Point(170, 174);
            this.__datumPrometa.Name = "__datumPrometa";
            this.__datumPrometa.Size = new System.Drawing.Size(130, 24);
            this.__datumPrometa.TabIndex = 10;
            // 
            // metroButton4
            // 
            this.metroButton4.Location = new System.Drawing.Point(170, 212);
            this.metroButton4.Name = "metroButton4";
            this.metroButton4.Size = new System.Drawing.Size(110, 30);
            this.metroButton4.Text = "Pretvori";
            this.metroButton4.TabIndex = 11;
            this.metroButton4.Click += new System.EventHandler(this.metroButton4_Click_1);
            // 
            // metroButton5
            // 
            this.metroButton5.Location = new System.Drawing.Point(290, 212);
            this.metroButton5.Name = "metroButton5";
            this.metroButton5.Size = new System.Drawing.Size(110, 30);
            this.metroButton5.Text = "Odustani";
            this.metroButton5.TabIndex = 12;
            this.metroButton5.Click += new System.EventHandler(this.metroButton5_Click_1);
            // 
            // addArtBox
            // 
            this.addArtBox.Controls.Add(this.artikli);
            this.addArtBox.BackColor = System.Drawing.SystemColors.Control;
            this.addArtBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addArtBox.Location = new System.Drawing.Point(10, 460);
            this.addArtBox.Name = "addArtBox";
            this.addArtBox.Size = new System.Drawing.Size(1000, 300);
            this.addArtBox.Visible = false;
            this.addArtBox.TabIndex = 1;
            // 
            // artikli
            // 
            this.artikli.AutoGenerateColumns = false;
            this.artikli.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colArtId,
            this.colArtNaziv,
            this.colArtKatBroj,
            this.colArtCena,
            this.colArtStanje});
            this.artikli.AllowUserToAddRows = false;
            this.artikli.AllowUserToDeleteRows = false;
            this.artikli.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.artikli.BackgroundColor = System.Drawing.SystemColors.Window;
            this.artikli.Dock = System.Windows.Forms.DockStyle.Fill;
            this.artikli.Location = new System.Drawing.Point(0, 0);
            this.artikli.MultiSelect = false;
            this.artikli.Name = "artikli";
            this.artikli.ReadOnly = true;
            this.artikli.RowHeadersVisible = false;
            this.artikli.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.artikli.Size = new System.Drawing.Size(998, 298);
            this.artikli.TabIndex = 0;
            this.artikli.KeyDown += new System.Windows.Forms.KeyEventHandler(this.artikli_KeyDown);
            // 
            // addMarkaVozila
            // 
            this.addMarkaVozila.Controls.Add(this.label6);
            this.addMarkaVozila.Controls.Add(this.nazivMarke);
            this.addMarkaVozila.Controls.Add(this.dadajMarku);
            this.addMarkaVozila.Controls.Add(this.odustaniMarka);
            this.addMarkaVozila.BackColor = System.Drawing.SystemColors.Control;
            this.addMarkaVozila.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addMarkaVozila.Location = new System.Drawing.Point(1090, 55);
            this.addMarkaVozila.Name = "addMarkaVozila";
            this.addMarkaVozila.Size = new System.Drawing.Size(300, 70);
            this.addMarkaVozila.Visible = false;
            this.addMarkaVozila.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(280, 20);
            this.label6.Text = "Nova marka vozila";
            this.label6.TabIndex = 0;
            // 
            // nazivMarke
            // 
            this.nazivMarke.Location = new System.Drawing.Point(8, 32);
            this.nazivMarke.Name = "nazivMarke";
            this.nazivMarke.Size = new System.Drawing.Size(150, 24);
            this.nazivMarke.TabIndex = 1;
            // 
            // dadajMarku
            // 
            this.dadajMarku.Location = new System.Drawing.Point(162, 30);
            this.dadajMarku.Name = "dadajMarku";
            this.dadajMarku.Size = new System.Drawing.Size(60, 28);
            this.dadajMarku.Text = "Dodaj";
            this.dadajMarku.TabIndex = 2;
            this.dadajMarku.Click += new System.EventHandler(this.dadajMarku_Click);
            // 
            // odustaniMarka
            // 
            this.odustaniMarka.Location = new System.Drawing.Point(226, 30);
            this.odustaniMarka.Name = "odustaniMarka";
            this.odustaniMarka.Size = new System.Drawing.Size(66, 28);
            this.odustaniMarka.Text = "Odustani";
            this.odustaniMarka.TabIndex = 3;
            this.odustaniMarka.Click += new System.EventHandler(this.odustaniMarka_Click);
            // 
            // addTipVozila
            // 
            this.addTipVozila.Controls.Add(this.label7);
            this.addTipVozila.Controls.Add(this.nazivTip);
            this.addTipVozila.Controls.Add(this.dodajTip);
            this.addTipVozila.Controls.Add(this.odustaniTip);
            this.addTipVozila.BackColor = System.Drawing.SystemColors.Control;
            this.addTipVozila.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addTipVozila.Location = new System.Drawing.Point(1090, 130);
            this.addTipVozila.Name = "addTipVozila";
            this.addTipVozila.Size = new System.Drawing.Size(300, 70);
            this.addTipVozila.Visible = false;
            this.addTipVozila.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(280, 20);
            this.label7.Text = "Novi tip vozila";
            this.label7.TabIndex = 0;
            // 
            // nazivTip
            // 
            this.nazivTip.Location = new System.Drawing.Point(8, 32);
            this.nazivTip.Name = "nazivTip";
            this.nazivTip.Size = new System.Drawing.Size(150, 24);
            this.nazivTip.TabIndex = 1;
            // 
            // dodajTip
            // 
            this.dodajTip.Location = new System.Drawing.Point(162, 30);
            this.dodajTip.Name = "dodajTip";
            this.dodajTip.Size = new System.Drawing.Size(60, 28);
            this.dodajTip.Text = "Dodaj";
            this.dodajTip.TabIndex = 2;
            this.dodajTip.Click += new System.EventHandler(this.dodajTip_Click);
            // 
            // odustaniTip
            // 
            this.odustaniTip.Location = new System.Drawing.Point(226, 30);
            this.odustaniTip.Name = "odustaniTip";
            this.odustaniTip.Size = new System.Drawing.Size(66, 28);
            this.odustaniTip.Text = "Odustani";
            this.odustaniTip.TabIndex = 3;
            this.odustaniTip.Click += new System.EventHandler(this.odustaniTip_Click);
            // 
            // dgPromet
            // 
            this.dgPromet.AllowUserToAddRows = false;
            this.dgPromet.AllowUserToDeleteRows = false;
            this.dgPromet.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgPromet.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgPromet.Location = new System.Drawing.Point(10, 50);
            this.dgPromet.MultiSelect = false;
            this.dgPromet.Name = "dgPromet";
            this.dgPromet.ReadOnly = true;
            this.dgPromet.RowHeadersVisible = false;
            this.dgPromet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPromet.Size = new System.Drawing.Size(1380, 290);
            this.dgPromet.TabIndex = 4;
            this.dgPromet.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPromet_CellClick);
            // 
            // dgStavke
            // 
            this.dgStavke.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStId,
            this.colStSifra,
            this.colStNaziv,
            this.colStKolicina,
            this.colStCena,
            this.colStRabat,
            this.colStUkupno});
            this.dgStavke.AllowUserToAddRows = false;
            this.dgStavke.AllowUserToDeleteRows = false;
            this.dgStavke.AutoGenerateColumns = false;
            this.dgStavke.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgStavke.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgStavke.Location = new System.Drawing.Point(10, 390);
            this.dgStavke.MultiSelect = false;
            this.dgStavke.Name = "dgStavke";
            this.dgStavke.ReadOnly = true;
            this.dgStavke.RowHeadersVisible = false;
            this.dgStavke.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgStavke.Size = new System.Drawing.Size(1380, 420);
            this.dgStavke.TabIndex = 5;
            this.dgStavke.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgStavke_CellClick);
            this.dgStavke.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgStavke_CellDoubleClick);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(10, 10);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(130, 30);
            this.button8.Text = "Nova profaktura";
            this.button8.TabIndex = 6;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // otvoriNalog
            // 
            this.otvoriNalog.Location = new System.Drawing.Point(145, 10);
            this.otvoriNalog.Name = "otvoriNalog";
            this.otvoriNalog.Size = new System.Drawing.Size(140, 30);
            this.otvoriNalog.Text = "Sačuvaj profakturu";
            this.otvoriNalog.Visible = false;
            this.otvoriNalog.TabIndex = 7;
            this.otvoriNalog.Click += new System.EventHandler(this.otvoriNalog_Click);
            // 
            // izmeniNalog
            // 
            this.izmeniNalog.Location = new System.Drawing.Point(145, 10);
            this.izmeniNalog.Name = "izmeniNalog";
            this.izmeniNalog.Size = new System.Drawing.Size(140, 30);
            this.izmeniNalog.Text = "Sačuvaj izmene";
            this.izmeniNalog.Visible = false;
            this.izmeniNalog.TabIndex = 8;
            this.izmeniNalog.Click += new System.EventHandler(this.izmeniNalog_Click);
            // 
            // odustaniNalog
            // 
            this.odustaniNalog.Location = new System.Drawing.Point(290, 10);
            this.odustaniNalog.Name = "odustaniNalog";
            this.odustaniNalog.Size = new System.Drawing.Size(130, 30);
            this.odustaniNalog.Text = "Lista profaktura";
            this.odustaniNalog.TabIndex = 9;
            this.odustaniNalog.Click += new System.EventHandler(this.odustaniNalog_Click);
            // 
            // obrisiNalog
            // 
            this.obrisiNalog.Location = new System.Drawing.Point(425, 10);
            this.obrisiNalog.Name = "obrisiNalog";
            this.obrisiNalog.Size = new System.Drawing.Size(130, 30);
            this.obrisiNalog.Text = "Obriši profakturu";
            this.obrisiNalog.TabIndex = 10;
            this.obrisiNalog.Click += new System.EventHandler(this.obrisiNalog_Click);
            // 
            // stmpaRN
            // 
            this.stmpaRN.Location = new System.Drawing.Point(560, 10);
            this.stmpaRN.Name = "stmpaRN";
            this.stmpaRN.Size = new System.Drawing.Size(100, 30);
            this.stmpaRN.Text = "Štampa";
            this.stmpaRN.TabIndex = 11;
            this.stmpaRN.Click += new System.EventHandler(this.stmpaRN_Click);
            // 
            // napraviFak
            // 
            this.napraviFak.Location = new System.Drawing.Point(665, 10);
            this.napraviFak.Name = "napraviFak";
            this.napraviFak.Size = new System.Drawing.Size(140, 30);
            this.napraviFak.Text = "Pretvori u fakturu";
            this.napraviFak.TabIndex = 12;
            this.napraviFak.Click += new System.EventHandler(this.napraviFak_Click);
            // 
            // searchBar
            // 
            this.searchBar.Location = new System.Drawing.Point(900, 14);
            this.searchBar.Name = "searchBar";
            this.searchBar.Size = new System.Drawing.Size(300, 24);
            this.searchBar.TabIndex = 13;
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(1205, 10);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(90, 30);
            this.searchButton.Text = "Traži";
            this.searchButton.TabIndex = 14;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // closeAll
            // 
            this.closeAll.Location = new System.Drawing.Point(1300, 10);
            this.closeAll.Name = "closeAll";
            this.closeAll.Size = new System.Drawing.Size(90, 30);
            this.closeAll.Text = "Zatvori";
            this.closeAll.TabIndex = 15;
            this.closeAll.Click += new System.EventHandler(this.closeAll_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(20, 63);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 20);
            this.label8.Text = "Broj profakture";
            this.label8.TabIndex = 16;
            // 
            // getBrojFak
            // 
            this.getBrojFak.Location = new System.Drawing.Point(135, 60);
            this.getBrojFak.Name = "getBrojFak";
            this.getBrojFak.Size = new System.Drawing.Size(280, 24);
            this.getBrojFak.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(20, 97);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 20);
            this.label9.Text = "Kupac";
            this.label9.TabIndex = 18;
            // 
            // fldPP
            // 
            this.fldPP.FormattingEnabled = true;
            this.fldPP.Location = new System.Drawing.Point(135, 94);
            this.fldPP.Name = "fldPP";
            this.fldPP.Size = new System.Drawing.Size(210, 24);
            this.fldPP.TabIndex = 19;
            this.fldPP.SelectedIndexChanged += new System.EventHandler(this.fldPP_SelectedIndexChanged);
            // 
            // metroButton3
            // 
            this.metroButton3.Location = new System.Drawing.Point(350, 91);
            this.metroButton3.Name = "metroButton3";
            this.metroButton3.Size = new System.Drawing.Size(65, 30);
            this.metroButton3.Text = "Osveži";
            this.metroButton3.TabIndex = 20;
            this.metroButton3.Click += new System.EventHandler(this.metroButton3_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(20, 131);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 20);
            this.label10.Text = "Magacin";
            this.label10.TabIndex = 21;
            // 
            // magBox
            // 
            this.magBox.FormattingEnabled = true;
            this.magBox.Location = new System.Drawing.Point(135, 128);
            this.magBox.Name = "magBox";
            this.magBox.Size = new System.Drawing.Size(280, 24);
            this.magBox.TabIndex = 22;
            this.magBox.SelectedIndexChanged += new System.EventHandler(this.magBox_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(20, 165);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 20);
            this.label11.Text = "Broj fisk. računa";
            this.label11.TabIndex = 23;
            // 
            // brojFI
            // 
            this.brojFI.Location = new System.Drawing.Point(135, 162);
            this.brojFI.Name = "brojFI";
            this.brojFI.Size = new System.Drawing.Size(280, 24);
            this.brojFI.TabIndex = 24;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(20, 199);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 20);
            this.label12.Text = "Mesto izdavanja";
            this.label12.TabIndex = 25;
            // 
            // mestoIzdavanja
            // 
            this.mestoIzdavanja.Location = new System.Drawing.Point(135, 196);
            this.mestoIzdavanja.Name = "mestoIzdavanja";
            this.mestoIzdavanja.Size = new System.Drawing.Size(280, 24);
            this.mestoIzdavanja.TabIndex = 26;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(20, 233);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 20);
            this.label13.Text = "Napomena";
            this.label13.TabIndex = 27;
            // 
            // napomena
            // 
            this.napomena.Location = new System.Drawing.Point(135, 230);
            this.napomena.Multiline = true;
            this.napomena.Name = "napomena";
            this.napomena.Size = new System.Drawing.Size(280, 60);
            this.napomena.TabIndex = 28;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(440, 63);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 20);
            this.label14.Text = "Datum dokumenta";
            this.label14.TabIndex = 29;
            // 
            // datumDokumenta
            // 
            this.datumDokumenta.CustomFormat = "dd.MM.yyyy";
            this.datumDokumenta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumDokumenta.Location = new System.Drawing.Point(565, 60);
            this.datumDokumenta.Name = "datumDokumenta";
            this.datumDokumenta.Size = new System.Drawing.Size(130, 24);
            this.datumDokumenta.TabIndex = 30;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(440, 97);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(120, 20);
            this.label15.Text = "Datum izdavanja";
            this.label15.TabIndex = 31;
            // 
            // datumIzdavanja
            // 
            this.datumIzdavanja.CustomFormat = "dd.MM.yyyy";
            this.datumIzdavanja.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumIzdavanja.Location = new System.Drawing.Point(565, 94);
            this.datumIzdavanja.Name = "datumIzdavanja";
            this.datumIzdavanja.Size = new System.Drawing.Size(130, 24);
            this.datumIzdavanja.TabIndex = 32;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(440, 131);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(120, 20);
            this.label16.Text = "Datum prometa";
            this.label16.TabIndex = 33;
            // 
            // datumPrometa
            // 
            this.datumPrometa.CustomFormat = "dd.MM.yyyy";
            this.datumPrometa.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumPrometa.Location = new System.Drawing.Point(565, 128);
            this.datumPrometa.Name = "datumPrometa";
            this.datumPrometa.Size = new System.Drawing.Size(130, 24);
            this.datumPrometa.TabIndex = 34;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(440, 165);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(120, 20);
            this.label17.Text = "Broj dana";
            this.label17.TabIndex = 35;
            // 
            // brojDana
            // 
            this.brojDana.Location = new System.Drawing.Point(565, 162);
            this.brojDana.Name = "brojDana";
            this.brojDana.Size = new System.Drawing.Size(60, 24);
            this.brojDana.TabIndex = 36;
            this.brojDana.Leave += new System.EventHandler(this.brojDana_Leave);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(440, 199);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(120, 20);
            this.label18.Text = "Datum valute";
            this.label18.TabIndex = 37;
            // 
            // datumValute
            // 
            this.datumValute.CustomFormat = "dd.MM.yyyy";
            this.datumValute.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumValute.Location = new System.Drawing.Point(565, 196);
            this.datumValute.Name = "datumValute";
            this.datumValute.Size = new System.Drawing.Size(130, 24);
            this.datumValute.TabIndex = 38;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(730, 63);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(110, 20);
            this.label19.Text = "Marka vozila";
            this.label19.TabIndex = 39;
            // 
            // fldMarkaVozila
            // 
            this.fldMarkaVozila.FormattingEnabled = true;
            this.fldMarkaVozila.Location = new System.Drawing.Point(845, 60);
            this.fldMarkaVozila.Name = "fldMarkaVozila";
            this.fldMarkaVozila.Size = new System.Drawing.Size(195, 24);
            this.fldMarkaVozila.TabIndex = 40;
            this.fldMarkaVozila.SelectedIndexChanged += new System.EventHandler(this.fldMarkaVozila_SelectedIndexChanged);
            // 
            // metroButton1
            // 
            this.metroButton1.Location = new System.Drawing.Point(1045, 57);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(30, 30);
            this.metroButton1.Text = "+";
            this.metroButton1.TabIndex = 41;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(730, 97);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(110, 20);
            this.label20.Text = "Tip vozila";
            this.label20.TabIndex = 42;
            // 
            // fldTipVozila
            // 
            this.fldTipVozila.FormattingEnabled = true;
            this.fldTipVozila.Location = new System.Drawing.Point(845, 94);
            this.fldTipVozila.Name = "fldTipVozila";
            this.fldTipVozila.Size = new System.Drawing.Size(195, 24);
            this.fldTipVozila.TabIndex = 43;
            this.fldTipVozila.SelectedIndexChanged += new System.EventHandler(this.fldTipVozila_SelectedIndexChanged);
            // 
            // metroButton2
            // 
            this.metroButton2.Location = new System.Drawing.Point(1045, 91);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(30, 30);
            this.metroButton2.Text = "+";
            this.metroButton2.TabIndex = 44;
            this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(730, 131);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(110, 20);
            this.label21.Text = "Registracija";
            this.label21.TabIndex = 45;
            // 
            // fldRegistracija
            // 
            this.fldRegistracija.Location = new System.Drawing.Point(845, 128);
            this.fldRegistracija.Name = "fldRegistracija";
            this.fldRegistracija.Size = new System.Drawing.Size(230, 24);
            this.fldRegistracija.TabIndex = 46;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(730, 165);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(110, 20);
            this.label22.Text = "Vozač";
            this.label22.TabIndex = 47;
            // 
            // vozac
            // 
            this.vozac.Location = new System.Drawing.Point(845, 162);
            this.vozac.Name = "vozac";
            this.vozac.Size = new System.Drawing.Size(230, 24);
            this.vozac.TabIndex = 48;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(730, 199);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(110, 20);
            this.label23.Text = "Broj šasije";
            this.label23.TabIndex = 49;
            // 
            // fldSasija
            // 
            this.fldSasija.Location = new System.Drawing.Point(845, 196);
            this.fldSasija.Name = "fldSasija";
            this.fldSasija.Size = new System.Drawing.Size(230, 24);
            this.fldSasija.TabIndex = 50;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(730, 233);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(110, 20);
            this.label24.Text = "Broj motora";
            this.label24.TabIndex = 51;
            // 
            // fldBrojMotora
            // 
            this.fldBrojMotora.Location = new System.Drawing.Point(845, 230);
            this.fldBrojMotora.Name = "fldBrojMotora";
            this.fldBrojMotora.Size = new System.Drawing.Size(230, 24);
            this.fldBrojMotora.TabIndex = 52;
            // 
            // novaStavka
            // 
            this.novaStavka.Location = new System.Drawing.Point(10, 350);
            this.novaStavka.Name = "novaStavka";
            this.novaStavka.Size = new System.Drawing.Size(110, 30);
            this.novaStavka.Text = "Nova stavka";
            this.novaStavka.TabIndex = 53;
            this.novaStavka.Click += new System.EventHandler(this.novaStavka_Click);
            // 
            // obrisiStavku
            // 
            this.obrisiStavku.Location = new System.Drawing.Point(125, 350);
            this.obrisiStavku.Name = "obrisiStavku";
            this.obrisiStavku.Size = new System.Drawing.Size(110, 30);
            this.obrisiStavku.Text = "Obriši stavku";
            this.obrisiStavku.TabIndex = 54;
            this.obrisiStavku.Click += new System.EventHandler(this.obrisiStavku_Click);
            // 
            // ukupnoNalogText
            // 
            this.ukupnoNalogText.Location = new System.Drawing.Point(400, 357);
            this.ukupnoNalogText.Name = "ukupnoNalogText";
            this.ukupnoNalogText.Size = new System.Drawing.Size(600, 20);
            this.ukupnoNalogText.Text = "";
            this.ukupnoNalogText.TabIndex = 55;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(10, 401);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(150, 20);
            this.label25.Text = "Šifra artikla";
            this.label25.TabIndex = 56;
            // 
            // boxBarCode
            // 
            this.boxBarCode.Location = new System.Drawing.Point(10, 425);
            this.boxBarCode.Name = "boxBarCode";
            this.boxBarCode.Size = new System.Drawing.Size(150, 24);
            this.boxBarCode.TabIndex = 57;
            this.boxBarCode.Leave += new System.EventHandler(this.boxBarCode_Leave);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(170, 401);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(350, 20);
            this.label26.Text = "Naziv artikla (pretraga)";
            this.label26.TabIndex = 58;
            // 
            // nazivArt
            // 
            this.nazivArt.Enabled = false;
            this.nazivArt.Location = new System.Drawing.Point(170, 425);
            this.nazivArt.Name = "nazivArt";
            this.nazivArt.Size = new System.Drawing.Size(350, 24);
            this.nazivArt.TabIndex = 59;
            this.nazivArt.Leave += new System.EventHandler(this.nazivArt_Leave);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(530, 401);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(300, 20);
            this.label27.Text = "Količina";
            this.label27.TabIndex = 60;
            // 
            // getKolicina
            // 
            this.getKolicina.Location = new System.Drawing.Point(530, 425);
            this.getKolicina.Name = "getKolicina";
            this.getKolicina.Size = new System.Drawing.Size(300, 24);
            this.getKolicina.TabIndex = 61;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(840, 401);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(110, 20);
            this.label28.Text = "Cena sa PDV";
            this.label28.TabIndex = 62;
            // 
            // getCena
            // 
            this.getCena.Location = new System.Drawing.Point(840, 425);
            this.getCena.Name = "getCena";
            this.getCena.Size = new System.Drawing.Size(110, 24);
            this.getCena.TabIndex = 63;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(960, 401);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(70, 20);
            this.label29.Text = "Rabat %";
            this.label29.TabIndex = 64;
            // 
            // getRabat
            // 
            this.getRabat.Location = new System.Drawing.Point(960, 425);
            this.getRabat.Name = "getRabat";
            this.getRabat.Size = new System.Drawing.Size(70, 24);
            this.getRabat.TabIndex = 65;
            // 
            // dodajStavku
            // 
            this.dodajStavku.Location = new System.Drawing.Point(1040, 422);
            this.dodajStavku.Name = "dodajStavku";
            this.dodajStavku.Size = new System.Drawing.Size(110, 30);
            this.dodajStavku.Text = "Dodaj stavku";
            this.dodajStavku.TabIndex = 66;
            this.dodajStavku.Click += new System.EventHandler(this.dodajStavku_Click);
            // 
            // izmeniStavku
            // 
            this.izmeniStavku.Location = new System.Drawing.Point(1040, 422);
            this.izmeniStavku.Name = "izmeniStavku";
            this.izmeniStavku.Size = new System.Drawing.Size(110, 30);
            this.izmeniStavku.Text = "Izmeni stavku";
            this.izmeniStavku.Visible = false;
            this.izmeniStavku.TabIndex = 67;
            this.izmeniStavku.Click += new System.EventHandler(this.izmeniStavku_Click);
            // 
            // odustaniStavka
            // 
            this.odustaniStavka.Location = new System.Drawing.Point(1155, 422);
            this.odustaniStavka.Name = "odustaniStavka";
            this.odustaniStavka.Size = new System.Drawing.Size(100, 30);
            this.odustaniStavka.Text = "Odustani";
            this.odustaniStavka.TabIndex = 68;
            this.odustaniStavka.Click += new System.EventHandler(this.odustaniStavka_Click);
            // 
            // colArtId
            // 
            this.colArtId.DataPropertyName = "id";
            this.colArtId.HeaderText = "Šifra";
            this.colArtId.Name = "colArtId";
            this.colArtId.ReadOnly = true;
            // 
            // colArtNaziv
            // 
            this.colArtNaziv.DataPropertyName = "naziv";
            this.colArtNaziv.HeaderText = "Naziv";
            this.colArtNaziv.Name = "colArtNaziv";
            this.colArtNaziv.ReadOnly = true;
            // 
            // colArtKatBroj
            // 
            this.colArtKatBroj.DataPropertyName = "kataloskiBroj";
            this.colArtKatBroj.HeaderText = "Kataloški broj";
            this.colArtKatBroj.Name = "colArtKatBroj";
            this.colArtKatBroj.ReadOnly = true;
            // 
            // colArtCena
            // 
            this.colArtCena.DataPropertyName = "prodajnaCenaPDV";
            this.colArtCena.HeaderText = "Cena sa PDV";
            this.colArtCena.Name = "colArtCena";
            this.colArtCena.ReadOnly = true;
            // 
            // colArtStanje
            // 
            this.colArtStanje.DataPropertyName = "_trenutnostanje";
            this.colArtStanje.HeaderText = "Stanje";
            this.colArtStanje.Name = "colArtStanje";
            this.colArtStanje.ReadOnly = true;
            // 
            // colStId
            // 
            this.colStId.DataPropertyName = "id";
            this.colStId.HeaderText = "ID";
            this.colStId.Name = "colStId";
            this.colStId.ReadOnly = true;
            // 
            // colStSifra
            // 
            this.colStSifra.DataPropertyName = "sifraArtikla";
            this.colStSifra.HeaderText = "Šifra";
            this.colStSifra.Name = "colStSifra";
            this.colStSifra.ReadOnly = true;
            // 
            // colStNaziv
            // 
            this.colStNaziv.DataPropertyName = "naziv";
            this.colStNaziv.HeaderText = "Naziv";
            this.colStNaziv.Name = "colStNaziv";
            this.colStNaziv.ReadOnly = true;
            // 
            // colStKolicina
            // 
            this.colStKolicina.DataPropertyName = "kolicina";
            this.colStKolicina.HeaderText = "Količina";
            this.colStKolicina.Name = "colStKolicina";
            this.colStKolicina.ReadOnly = true;
            // 
            // colStCena
            // 
            this.colStCena.DataPropertyName = "cena";
            this.colStCena.HeaderText = "Cena";
            this.colStCena.Name = "colStCena";
            this.colStCena.ReadOnly = true;
            // 
            // colStRabat
            // 
            this.colStRabat.DataPropertyName = "rabat";
            this.colStRabat.HeaderText = "Rabat %";
            this.colStRabat.Name = "colStRabat";
            this.colStRabat.ReadOnly = true;
            // 
            // colStUkupno
            // 
            this.colStUkupno.DataPropertyName = "ukupnoStavka";
            this.colStUkupno.HeaderText = "Ukupno";
            this.colStUkupno.Name = "colStUkupno";
            this.colStUkupno.ReadOnly = true;
            // 
            // proFakture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1400, 820);
            this.Controls.Add(this.changeBox);
            this.Controls.Add(this.addArtBox);
            this.Controls.Add(this.addMarkaVozila);
            this.Controls.Add(this.addTipVozila);
            this.Controls.Add(this.dgPromet);
            this.Controls.Add(this.dgStavke);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.otvoriNalog);
            this.Controls.Add(this.izmeniNalog);
            this.Controls.Add(this.odustaniNalog);
            this.Controls.Add(this.obrisiNalog);
            this.Controls.Add(this.stmpaRN);
            this.Controls.Add(this.napraviFak);
            this.Controls.Add(this.searchBar);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.closeAll);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.getBrojFak);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.fldPP);
            this.Controls.Add(this.metroButton3);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.magBox);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.brojFI);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.mestoIzdavanja);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.napomena);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.datumDokumenta);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.datumIzdavanja);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.datumPrometa);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.brojDana);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.datumValute);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.fldMarkaVozila);
            this.Controls.Add(this.metroButton1);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.fldTipVozila);
            this.Controls.Add(this.metroButton2);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.fldRegistracija);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.vozac);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.fldSasija);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.fldBrojMotora);
            this.Controls.Add(this.novaStavka);
            this.Controls.Add(this.obrisiStavku);
            this.Controls.Add(this.ukupnoNalogText);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.boxBarCode);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.nazivArt);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.getKolicina);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.getCena);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.getRabat);
            this.Controls.Add(this.dodajStavku);
            this.Controls.Add(this.izmeniStavku);
            this.Controls.Add(this.odustaniStavka);
            this.Name = "proFakture";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Profakture";
            ((System.ComponentModel.ISupportInitialize)(this.artikli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStavke)).EndInit();
            this.changeBox.ResumeLayout(false);
            this.changeBox.PerformLayout();
            this.addArtBox.ResumeLayout(false);
            this.addArtBox.PerformLayout();
            this.addMarkaVozila.ResumeLayout(false);
            this.addMarkaVozila.PerformLayout();
            this.addTipVozila.ResumeLayout(false);
            this.addTipVozila.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel changeBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton roba;
        private System.Windows.Forms.RadioButton gotovinskiRacun;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox __brojDokumenta;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker __datumDokumenta;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker __datumIzdavanja;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker __datumPrometa;
        private System.Windows.Forms.Button metroButton4;
        private System.Windows.Forms.Button metroButton5;
        private System.Windows.Forms.Panel addArtBox;
        private System.Windows.Forms.DataGridView artikli;
        private System.Windows.Forms.Panel addMarkaVozila;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox nazivMarke;
        private System.Windows.Forms.Button dadajMarku;
        private System.Windows.Forms.Button odustaniMarka;
        private System.Windows.Forms.Panel addTipVozila;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox nazivTip;
        private System.Windows.Forms.Button dodajTip;
        private System.Windows.Forms.Button odustaniTip;
        private System.Windows.Forms.DataGridView dgPromet;
        private System.Windows.Forms.DataGridView dgStavke;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button otvoriNalog;
        private System.Windows.Forms.Button izmeniNalog;
        private System.Windows.Forms.Button odustaniNalog;
        private System.Windows.Forms.Button obrisiNalog;
        private System.Windows.Forms.Button stmpaRN;
        private System.Windows.Forms.Button napraviFak;
        private System.Windows.Forms.TextBox searchBar;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.Button closeAll;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox getBrojFak;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox fldPP;
        private System.Windows.Forms.Button metroButton3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox magBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox brojFI;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox mestoIzdavanja;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox napomena;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DateTimePicker datumDokumenta;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker datumIzdavanja;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker datumPrometa;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox brojDana;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DateTimePicker datumValute;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox fldMarkaVozila;
        private System.Windows.Forms.Button metroButton1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox fldTipVozila;
        private System.Windows.Forms.Button metroButton2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox fldRegistracija;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox vozac;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox fldSasija;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox fldBrojMotora;
        private System.Windows.Forms.Button novaStavka;
        private System.Windows.Forms.Button obrisiStavku;
        private System.Windows.Forms.Label ukupnoNalogText;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox boxBarCode;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox nazivArt;
        private System.Windows.Forms.Label label27;
        private MetroFramework.Controls.MetroTextBox getKolicina;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox getCena;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox getRabat;
        private System.Windows.Forms.Button dodajStavku;
        private System.Windows.Forms.Button izmeniStavku;
        private System.Windows.Forms.Button odustaniStavka;
        private System.Windows.Forms.DataGridViewTextBoxColumn colArtId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colArtNaziv;
        private System.Windows.Forms.DataGridViewTextBoxColumn colArtKatBroj;
        private System.Windows.Forms.DataGridViewTextBoxColumn colArtCena;
        private System.Windows.Forms.DataGridViewTextBoxColumn colArtStanje;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStSifra;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStNaziv;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStKolicina;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStCena;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStRabat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStUkupno;
    }
}
