namespace serviceVehicle
{
    partial class rn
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
            this.searchBar = new System.Windows.Forms.TextBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.noviNalog = new System.Windows.Forms.Button();
            this.otvoriNalog = new System.Windows.Forms.Button();
            this.izmeniNalog = new System.Windows.Forms.Button();
            this.zatvoriNalog = new System.Windows.Forms.Button();
            this.stampaRN = new System.Windows.Forms.Button();
            this.closeAll = new System.Windows.Forms.Button();
            this.dgPromet = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.getBrojRN = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.datumNaloga = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.fldPP = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.magBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.fldRegistracija = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.fldMarkaVozila = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.fldTipVozila = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.vozac = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.fldBrojMotora = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.fldSasija = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.fldKm = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.fldGorivo = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.manifestacijaKvara = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.napomenaPrijem = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.opis = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.boxBarCode = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.nazivArt = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.getKolicina = new MetroFramework.Controls.MetroTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.getCena = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.getRabat = new System.Windows.Forms.TextBox();
            this.novaStavka = new System.Windows.Forms.Button();
            this.dodajStavku = new System.Windows.Forms.Button();
            this.obrisiStavku = new System.Windows.Forms.Button();
            this.ukupnoNalogText = new System.Windows.Forms.Label();
            this.addArtBox = new System.Windows.Forms.Panel();
            this.artikli = new System.Windows.Forms.DataGridView();
            this.dgStavke = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.artikli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStavke)).BeginInit();
            this.addArtBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // searchBar
            // 
            this.searchBar.Location = new System.Drawing.Point(10, 12);
            this.searchBar.Size = new System.Drawing.Size(250, 23);
            this.searchBar.Name = "searchBar";
            this.searchBar.TabIndex = 0;
            // 
            // searchButton
            // 
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            this.searchButton.Location = new System.Drawing.Point(265, 10);
            this.searchButton.Size = new System.Drawing.Size(80, 27);
            this.searchButton.Name = "searchButton";
            this.searchButton.TabIndex = 1;
            this.searchButton.Text = "Traži";
            // 
            // noviNalog
            // 
            this.noviNalog.Click += new System.EventHandler(this.noviNalog_Click);
            this.noviNalog.Location = new System.Drawing.Point(360, 10);
            this.noviNalog.Size = new System.Drawing.Size(110, 27);
            this.noviNalog.Name = "noviNalog";
            this.noviNalog.TabIndex = 2;
            this.noviNalog.Text = "Novi nalog";
            // 
            // otvoriNalog
            // 
            this.otvoriNalog.Visible = false;
            this.otvoriNalog.Click += new System.EventHandler(this.otvoriNalog_Click);
            this.otvoriNalog.Location = new System.Drawing.Point(475, 10);
            this.otvoriNalog.Size = new System.Drawing.Size(110, 27);
            this.otvoriNalog.Name = "otvoriNalog";
            this.otvoriNalog.TabIndex = 3;
            this.otvoriNalog.Text = "Otvori nalog";
            // 
            // izmeniNalog
            // 
            this.izmeniNalog.Visible = false;
            this.izmeniNalog.Click += new System.EventHandler(this.izmeniNalog_Click);
            this.izmeniNalog.Location = new System.Drawing.Point(475, 10);
            this.izmeniNalog.Size = new System.Drawing.Size(110, 27);
            this.izmeniNalog.Name = "izmeniNalog";
            this.izmeniNalog.TabIndex = 4;
            this.izmeniNalog.Text = "Izmeni nalog";
            // 
            // zatvoriNalog
            // 
            this.zatvoriNalog.Click += new System.EventHandler(this.zatvoriNalog_Click);
            this.zatvoriNalog.Location = new System.Drawing.Point(590, 10);
            this.zatvoriNalog.Size = new System.Drawing.Size(120, 27);
            this.zatvoriNalog.Name = "zatvoriNalog";
            this.zatvoriNalog.TabIndex = 5;
            this.zatvoriNalog.Text = "Zatvori nalog";
            // 
            // stampaRN
            // 
            this.stampaRN.Click += new System.EventHandler(this.stampaRN_Click);
            this.stampaRN.Location = new System.Drawing.Point(715, 10);
            this.stampaRN.Size = new System.Drawing.Size(90, 27);
            this.stampaRN.Name = "stampaRN";
            this.stampaRN.TabIndex = 6;
            this.stampaRN.Text = "Štampa";
            // 
            // closeAll
            // 
            this.closeAll.Click += new System.EventHandler(this.closeAll_Click);
            this.closeAll.Location = new System.Drawing.Point(1250, 10);
            this.closeAll.Size = new System.Drawing.Size(100, 27);
            this.closeAll.Name = "closeAll";
            this.closeAll.TabIndex = 7;
            this.closeAll.Text = "Izlaz";
            // 
            // dgPromet
            // 
            this.dgPromet.AllowUserToAddRows = false;
            this.dgPromet.AllowUserToDeleteRows = false;
            this.dgPromet.ReadOnly = true;
            this.dgPromet.MultiSelect = false;
            this.dgPromet.RowHeadersVisible = false;
            this.dgPromet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPromet.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgPromet.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPromet_CellClick);
            this.dgPromet.Location = new System.Drawing.Point(10, 45);
            this.dgPromet.Size = new System.Drawing.Size(1340, 230);
            this.dgPromet.Name = "dgPromet";
            this.dgPromet.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 288);
            this.label1.Size = new System.Drawing.Size(105, 17);
            this.label1.Name = "label1";
            this.label1.Text = "Broj naloga";
            // 
            // getBrojRN
            // 
            this.getBrojRN.Location = new System.Drawing.Point(120, 285);
            this.getBrojRN.Size = new System.Drawing.Size(300, 23);
            this.getBrojRN.Name = "getBrojRN";
            this.getBrojRN.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 318);
            this.label2.Size = new System.Drawing.Size(105, 17);
            this.label2.Name = "label2";
            this.label2.Text = "Datum naloga";
            // 
            // datumNaloga
            // 
            this.datumNaloga.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumNaloga.CustomFormat = "dd.MM.yyyy";
            this.datumNaloga.Location = new System.Drawing.Point(120, 315);
            this.datumNaloga.Size = new System.Drawing.Size(120, 23);
            this.datumNaloga.Name = "datumNaloga";
            this.datumNaloga.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 348);
            this.label3.Size = new System.Drawing.Size(105, 17);
            this.label3.Name = "label3";
            this.label3.Text = "Kupac";
            // 
            // fldPP
            // 
            this.fldPP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldPP.SelectedIndexChanged += new System.EventHandler(this.fldPP_SelectedIndexChanged);
            this.fldPP.Location = new System.Drawing.Point(120, 345);
            this.fldPP.Size = new System.Drawing.Size(300, 23);
            this.fldPP.Name = "fldPP";
            this.fldPP.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 378);
            this.label4.Size = new System.Drawing.Size(105, 17);
            this.label4.Name = "label4";
            this.label4.Text = "Magacin";
            // 
            // magBox
            // 
            this.magBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.magBox.SelectedIndexChanged += new System.EventHandler(this.magBox_SelectedIndexChanged);
            this.magBox.Location = new System.Drawing.Point(120, 375);
            this.magBox.Size = new System.Drawing.Size(300, 23);
            this.magBox.Name = "magBox";
            this.magBox.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 408);
            this.label5.Size = new System.Drawing.Size(105, 17);
            this.label5.Name = "label5";
            this.label5.Text = "Registracija";
            // 
            // fldRegistracija
            // 
            this.fldRegistracija.Location = new System.Drawing.Point(120, 405);
            this.fldRegistracija.Size = new System.Drawing.Size(300, 23);
            this.fldRegistracija.Name = "fldRegistracija";
            this.fldRegistracija.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 438);
            this.label6.Size = new System.Drawing.Size(105, 17);
            this.label6.Name = "label6";
            this.label6.Text = "Marka vozila";
            // 
            // fldMarkaVozila
            // 
            this.fldMarkaVozila.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldMarkaVozila.SelectedIndexChanged += new System.EventHandler(this.fldMarkaVozila_SelectedIndexChanged);
            this.fldMarkaVozila.Location = new System.Drawing.Point(120, 435);
            this.fldMarkaVozila.Size = new System.Drawing.Size(300, 23);
            this.fldMarkaVozila.Name = "fldMarkaVozila";
            this.fldMarkaVozila.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 468);
            this.label7.Size = new System.Drawing.Size(105, 17);
            this.label7.Name = "label7";
            this.label7.Text = "Tip vozila";
            // 
            // fldTipVozila
            // 
            this.fldTipVozila.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldTipVozila.SelectedIndexChanged += new System.EventHandler(this.fldTipVozila_SelectedIndexChanged);
            this.fldTipVozila.Location = new System.Drawing.Point(120, 465);
            this.fldTipVozila.Size = new System.Drawing.Size(300, 23);
            this.fldTipVozila.Name = "fldTipVozila";
            this.fldTipVozila.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(440, 288);
            this.label8.Size = new System.Drawing.Size(95, 17);
            this.label8.Name = "label8";
            this.label8.Text = "Vozač";
            // 
            // vozac
            // 
            this.vozac.Location = new System.Drawing.Point(540, 285);
            this.vozac.Size = new System.Drawing.Size(230, 23);
            this.vozac.Name = "vozac";
            this.vozac.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(440, 318);
            this.label9.Size = new System.Drawing.Size(95, 17);
            this.label9.Name = "label9";
            this.label9.Text = "Broj motora";
            // 
            // fldBrojMotora
            // 
            this.fldBrojMotora.Location = new System.Drawing.Point(540, 315);
            this.fldBrojMotora.Size = new System.Drawing.Size(230, 23);
            this.fldBrojMotora.Name = "fldBrojMotora";
            this.fldBrojMotora.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(440, 348);
            this.label10.Size = new System.Drawing.Size(95, 17);
            this.label10.Name = "label10";
            this.label10.Text = "Broj šasije";
            // 
            // fldSasija
            // 
            this.fldSasija.Location = new System.Drawing.Point(540, 345);
            this.fldSasija.Size = new System.Drawing.Size(230, 23);
            this.fldSasija.Name = "fldSasija";
            this.fldSasija.TabIndex = 18;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(440, 378);
            this.label11.Size = new System.Drawing.Size(95, 17);
            this.label11.Name = "label11";
            this.label11.Text = "Km";
            // 
            // fldKm
            // 
            this.fldKm.Location = new System.Drawing.Point(540, 375);
            this.fldKm.Size = new System.Drawing.Size(230, 23);
            this.fldKm.Name = "fldKm";
            this.fldKm.TabIndex = 19;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(440, 408);
            this.label12.Size = new System.Drawing.Size(95, 17);
            this.label12.Name = "label12";
            this.label12.Text = "Gorivo";
            // 
            // fldGorivo
            // 
            this.fldGorivo.Location = new System.Drawing.Point(540, 405);
            this.fldGorivo.Size = new System.Drawing.Size(230, 23);
            this.fldGorivo.Name = "fldGorivo";
            this.fldGorivo.TabIndex = 20;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(790, 288);
            this.label13.Size = new System.Drawing.Size(150, 17);
            this.label13.Name = "label13";
            this.label13.Text = "Manifestacija kvara";
            // 
            // manifestacijaKvara
            // 
            this.manifestacijaKvara.Multiline = true;
            this.manifestacijaKvara.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.manifestacijaKvara.Location = new System.Drawing.Point(945, 285);
            this.manifestacijaKvara.Size = new System.Drawing.Size(405, 55);
            this.manifestacijaKvara.Name = "manifestacijaKvara";
            this.manifestacijaKvara.TabIndex = 21;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(790, 348);
            this.label14.Size = new System.Drawing.Size(150, 17);
            this.label14.Name = "label14";
            this.label14.Text = "Napomena pri prijemu";
            // 
            // napomenaPrijem
            // 
            this.napomenaPrijem.Multiline = true;
            this.napomenaPrijem.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.napomenaPrijem.Location = new System.Drawing.Point(945, 345);
            this.napomenaPrijem.Size = new System.Drawing.Size(405, 55);
            this.napomenaPrijem.Name = "napomenaPrijem";
            this.napomenaPrijem.TabIndex = 22;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(790, 408);
            this.label15.Size = new System.Drawing.Size(150, 17);
            this.label15.Name = "label15";
            this.label15.Text = "Opis radova";
            // 
            // opis
            // 
            this.opis.Multiline = true;
            this.opis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.opis.Location = new System.Drawing.Point(945, 405);
            this.opis.Size = new System.Drawing.Size(405, 75);
            this.opis.Name = "opis";
            this.opis.TabIndex = 23;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 498);
            this.label16.Size = new System.Drawing.Size(50, 17);
            this.label16.Name = "label16";
            this.label16.Text = "Šifra";
            // 
            // boxBarCode
            // 
            this.boxBarCode.Leave += new System.EventHandler(this.boxBarCode_Leave);
            this.boxBarCode.Location = new System.Drawing.Point(60, 495);
            this.boxBarCode.Size = new System.Drawing.Size(120, 23);
            this.boxBarCode.Name = "boxBarCode";
            this.boxBarCode.TabIndex = 24;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(190, 498);
            this.label17.Size = new System.Drawing.Size(50, 17);
            this.label17.Name = "label17";
            this.label17.Text = "Naziv";
            // 
            // nazivArt
            // 
            this.nazivArt.Leave += new System.EventHandler(this.nazivArt_Leave);
            this.nazivArt.Location = new System.Drawing.Point(240, 495);
            this.nazivArt.Size = new System.Drawing.Size(300, 23);
            this.nazivArt.Name = "nazivArt";
            this.nazivArt.TabIndex = 25;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(550, 498);
            this.label18.Size = new System.Drawing.Size(60, 17);
            this.label18.Name = "label18";
            this.label18.Text = "Količina";
            // 
            // getKolicina
            // 
            this.getKolicina.Location = new System.Drawing.Point(615, 495);
            this.getKolicina.Size = new System.Drawing.Size(150, 23);
            this.getKolicina.Name = "getKolicina";
            this.getKolicina.TabIndex = 26;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(775, 498);
            this.label19.Size = new System.Drawing.Size(50, 17);
            this.label19.Name = "label19";
            this.label19.Text = "Cena";
            // 
            // getCena
            // 
            this.getCena.Location = new System.Drawing.Point(815, 495);
            this.getCena.Size = new System.Drawing.Size(100, 23);
            this.getCena.Name = "getCena";
            this.getCena.TabIndex = 27;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(925, 498);
            this.label20.Size = new System.Drawing.Size(50, 17);
            this.label20.Name = "label20";
            this.label20.Text = "Rabat %";
            // 
            // getRabat
            // 
            this.getRabat.Location = new System.Drawing.Point(985, 495);
            this.getRabat.Size = new System.Drawing.Size(60, 23);
            this.getRabat.Name = "getRabat";
            this.getRabat.TabIndex = 28;
            // 
            // novaStavka
            // 
            this.novaStavka.Click += new System.EventHandler(this.novaStavka_Click);
            this.novaStavka.Location = new System.Drawing.Point(10, 528);
            this.novaStavka.Size = new System.Drawing.Size(110, 27);
            this.novaStavka.Name = "novaStavka";
            this.novaStavka.TabIndex = 29;
            this.novaStavka.Text = "Nova stavka";
            // 
            // dodajStavku
            // 
            this.dodajStavku.Click += new System.EventHandler(this.dodajStavku_Click);
            this.dodajStavku.Location = new System.Drawing.Point(125, 528);
            this.dodajStavku.Size = new System.Drawing.Size(110, 27);
            this.dodajStavku.Name = "dodajStavku";
            this.dodajStavku.TabIndex = 30;
            this.dodajStavku.Text = "Dodaj stavku";
            // 
            // obrisiStavku
            // 
            this.obrisiStavku.Click += new System.EventHandler(this.obrisiStavku_Click);
            this.obrisiStavku.Location = new System.Drawing.Point(240, 528);
            this.obrisiStavku.Size = new System.Drawing.Size(110, 27);
            this.obrisiStavku.Name = "obrisiStavku";
            this.obrisiStavku.TabIndex = 31;
            this.obrisiStavku.Text = "Obriši stavku";
            // 
            // ukupnoNalogText
            // 
            this.ukupnoNalogText.AutoSize = true;
            this.ukupnoNalogText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.ukupnoNalogText.Location = new System.Drawing.Point(370, 533);
            this.ukupnoNalogText.Size = new System.Drawing.Size(500, 17);
            this.ukupnoNalogText.Name = "ukupnoNalogText";
            this.ukupnoNalogText.Text = "";
            // 
            // addArtBox
            // 
            this.addArtBox.Visible = false;
            this.addArtBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addArtBox.Controls.Add(this.artikli);
            this.addArtBox.Location = new System.Drawing.Point(10, 565);
            this.addArtBox.Size = new System.Drawing.Size(1340, 295);
            this.addArtBox.Name = "addArtBox";
            this.addArtBox.TabIndex = 32;
            // 
            // artikli
            // 
            this.artikli.AllowUserToAddRows = false;
            this.artikli.AllowUserToDeleteRows = false;
            this.artikli.ReadOnly = true;
            this.artikli.MultiSelect = false;
            this.artikli.RowHeadersVisible = false;
            this.artikli.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.artikli.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.artikli.Dock = System.Windows.Forms.DockStyle.Fill;
            this.artikli.KeyDown += new System.Windows.Forms.KeyEventHandler(this.artikli_KeyDown);
            this.artikli.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.artikli_CellDoubleClick);
            this.artikli.Name = "artikli";
            this.artikli.TabIndex = 33;
            // 
            // dgStavke
            // 
            this.dgStavke.AllowUserToAddRows = false;
            this.dgStavke.AllowUserToDeleteRows = false;
            this.dgStavke.ReadOnly = true;
            this.dgStavke.MultiSelect = false;
            this.dgStavke.RowHeadersVisible = false;
            this.dgStavke.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgStavke.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgStavke.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgStavke_CellClick);
            this.dgStavke.Location = new System.Drawing.Point(10, 565);
            this.dgStavke.Size = new System.Drawing.Size(1340, 295);
            this.dgStavke.Name = "dgStavke";
            this.dgStavke.TabIndex = 34;
            // 
            // rn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1360, 870);
            this.Controls.Add(this.searchBar);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.noviNalog);
            this.Controls.Add(this.otvoriNalog);
            this.Controls.Add(this.izmeniNalog);
            this.Controls.Add(this.zatvoriNalog);
            this.Controls.Add(this.stampaRN);
            this.Controls.Add(this.closeAll);
            this.Controls.Add(this.dgPromet);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.getBrojRN);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.datumNaloga);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.fldPP);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.magBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.fldRegistracija);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.fldMarkaVozila);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.fldTipVozila);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.vozac);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.fldBrojMotora);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.fldSasija);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.fldKm);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.fldGorivo);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.manifestacijaKvara);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.napomenaPrijem);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.opis);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.boxBarCode);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.nazivArt);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.getKolicina);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.getCena);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.getRabat);
            this.Controls.Add(this.novaStavka);
            this.Controls.Add(this.dodajStavku);
            this.Controls.Add(this.obrisiStavku);
            this.Controls.Add(this.ukupnoNalogText);
            this.Controls.Add(this.addArtBox);
            this.Controls.Add(this.dgStavke);
            this.Name = "rn";
            this.Text = "Radni nalozi/Otpremnice";
            ((System.ComponentModel.ISupportInitialize)(this.dgPromet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.artikli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStavke)).EndInit();
            this.addArtBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox searchBar;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.Button noviNalog;
        private System.Windows.Forms.Button otvoriNalog;
        private System.Windows.Forms.Button izmeniNalog;
        private System.Windows.Forms.Button zatvoriNalog;
        private System.Windows.Forms.Button stampaRN;
        private System.Windows.Forms.Button closeAll;
        private System.Windows.Forms.DataGridView dgPromet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox getBrojRN;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker datumNaloga;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox fldPP;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox magBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox fldRegistracija;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox fldMarkaVozila;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox fldTipVozila;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox vozac;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox fldBrojMotora;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox fldSasija;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox fldKm;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox fldGorivo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox manifestacijaKvara;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox napomenaPrijem;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox opis;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox boxBarCode;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox nazivArt;
        private System.Windows.Forms.Label label18;
        private MetroFramework.Controls.MetroTextBox getKolicina;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox getCena;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox getRabat;
        private System.Windows.Forms.Button novaStavka;
        private System.Windows.Forms.Button dodajStavku;
        private System.Windows.Forms.Button obrisiStavku;
        private System.Windows.Forms.Label ukupnoNalogText;
        private System.Windows.Forms.Panel addArtBox;
        private System.Windows.Forms.DataGridView artikli;
        private System.Windows.Forms.DataGridView dgStavke;
        private variable myVar = new variable();
        private string selectedRow = "";
        private string selectSt, idArtSt;
        private string stanjeNaloga = "";
        private string idKupca = "", idMagacina = "", idMarke = "", idTipVozila = "";
        private string[] strArraylist, strArrayMag, strArrayMarke, strArrayTip;
    }
}
