namespace serviceVehicle
{
    partial class zbirneFakture
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.searchBar = new System.Windows.Forms.TextBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.dgPromet = new System.Windows.Forms.DataGridView();
            this.lblBrojFak = new System.Windows.Forms.Label();
            this.lblPP = new System.Windows.Forms.Label();
            this.lblDatumDokumenta = new System.Windows.Forms.Label();
            this.lblDatumIzdavanja = new System.Windows.Forms.Label();
            this.lblDatumPrometa = new System.Windows.Forms.Label();
            this.lblBrojDana = new System.Windows.Forms.Label();
            this.lblDatumValute = new System.Windows.Forms.Label();
            this.lblMesto = new System.Windows.Forms.Label();
            this.lblNapomena = new System.Windows.Forms.Label();
            this.lblUkupno = new System.Windows.Forms.Label();
            this.getBrojFak = new System.Windows.Forms.TextBox();
            this.fldPP = new System.Windows.Forms.ComboBox();
            this.metroButton3 = new System.Windows.Forms.Button();
            this.datumDokumenta = new System.Windows.Forms.DateTimePicker();
            this.datumIzdavanja = new System.Windows.Forms.DateTimePicker();
            this.datumPrometa = new System.Windows.Forms.DateTimePicker();
            this.brojDana = new System.Windows.Forms.TextBox();
            this.datumValute = new System.Windows.Forms.DateTimePicker();
            this.mestoIzdavanja = new System.Windows.Forms.TextBox();
            this.napomena = new System.Windows.Forms.TextBox();
            this.ukupnoNalogText = new System.Windows.Forms.TextBox();
            this.novaFaktura = new System.Windows.Forms.Button();
            this.otvoriNalog = new System.Windows.Forms.Button();
            this.izmeniNalog = new System.Windows.Forms.Button();
            this.odustaniNalog = new System.Windows.Forms.Button();
            this.obrisiNalog = new System.Windows.Forms.Button();
            this.closeAll = new System.Windows.Forms.Button();
            this.lblStavke = new System.Windows.Forms.Label();
            this.dgStavke = new System.Windows.Forms.DataGridView();
            this.dodajNalog = new System.Windows.Forms.Button();
            this.obrisiStavku = new System.Windows.Forms.Button();
            this.stmpaRN = new System.Windows.Forms.Button();
            this.stampaFI = new System.Windows.Forms.Button();
            this.uplata = new System.Windows.Forms.Button();
            this.artBox = new System.Windows.Forms.Panel();
            this.lblRN = new System.Windows.Forms.Label();
            this.rnBox = new System.Windows.Forms.ComboBox();
            this.addRN = new System.Windows.Forms.Button();
            this.metroButton6 = new System.Windows.Forms.Button();
            this.fiBoxPanel = new System.Windows.Forms.Panel();
            this.labelFI = new System.Windows.Forms.Label();
            this.lbliznos_gotovina = new System.Windows.Forms.Label();
            this.iznos_gotovina = new System.Windows.Forms.TextBox();
            this.lbliznos_kartica = new System.Windows.Forms.Label();
            this.iznos_kartica = new System.Windows.Forms.TextBox();
            this.lbliznos_cek = new System.Windows.Forms.Label();
            this.iznos_cek = new System.Windows.Forms.TextBox();
            this.lbliznos_virman = new System.Windows.Forms.Label();
            this.iznos_virman = new System.Windows.Forms.TextBox();
            this.lbliznos_vaucer = new System.Windows.Forms.Label();
            this.iznos_vaucer = new System.Windows.Forms.TextBox();
            this.lblbroj_vaucera = new System.Windows.Forms.Label();
            this.broj_vaucera = new System.Windows.Forms.TextBox();
            this.lbliznos_mob = new System.Windows.Forms.Label();
            this.iznos_mob = new System.Windows.Forms.TextBox();
            this.lbliznosOstalo = new System.Windows.Forms.Label();
            this._iznosOstalo = new System.Windows.Forms.TextBox();
            this.prnFI = new System.Windows.Forms.Button();
            this.odustani_fiskal = new System.Windows.Forms.Button();
            this.metroButton5 = new System.Windows.Forms.Button();
            this.panelPlaceno = new System.Windows.Forms.Panel();
            this.lblIznosPlacanja = new System.Windows.Forms.Label();
            this.iznosPlacanja = new System.Windows.Forms.TextBox();
            this.lblDatumUplate = new System.Windows.Forms.Label();
            this.datumUplate = new System.Windows.Forms.DateTimePicker();
            this.metroButton7 = new System.Windows.Forms.Button();
            this.metroButton4 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStavke)).BeginInit();
            this.artBox.SuspendLayout();
            this.fiBoxPanel.SuspendLayout();
            this.panelPlaceno.SuspendLayout();
            this.SuspendLayout();
            // 
            // searchBar
            // 
            this.searchBar.Name = "searchBar";
            this.searchBar.Location = new System.Drawing.Point(12, 12);
            this.searchBar.Size = new System.Drawing.Size(480, 23);
            this.searchBar.TabIndex = 0;
            // 
            // searchButton
            // 
            this.searchButton.Name = "searchButton";
            this.searchButton.Location = new System.Drawing.Point(498, 10);
            this.searchButton.Size = new System.Drawing.Size(110, 27);
            this.searchButton.TabIndex = 1;
            this.searchButton.Text = "Traži";
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // dgPromet
            // 
            this.dgPromet.Name = "dgPromet";
            this.dgPromet.Location = new System.Drawing.Point(12, 42);
            this.dgPromet.Size = new System.Drawing.Size(596, 300);
            this.dgPromet.TabIndex = 2;
            this.dgPromet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPromet.MultiSelect = false;
            this.dgPromet.ReadOnly = true;
            this.dgPromet.AllowUserToAddRows = false;
            this.dgPromet.AllowUserToDeleteRows = false;
            this.dgPromet.RowHeadersVisible = false;
            this.dgPromet.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgPromet.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPromet_CellClick);
            // 
            // lblBrojFak
            // 
            this.lblBrojFak.Name = "lblBrojFak";
            this.lblBrojFak.Location = new System.Drawing.Point(625, 15);
            this.lblBrojFak.Size = new System.Drawing.Size(125, 17);
            this.lblBrojFak.Text = "Broj fakture:";
            // 
            // lblPP
            // 
            this.lblPP.Name = "lblPP";
            this.lblPP.Location = new System.Drawing.Point(625, 44);
            this.lblPP.Size = new System.Drawing.Size(125, 17);
            this.lblPP.Text = "Kupac:";
            // 
            // lblDatumDokumenta
            // 
            this.lblDatumDokumenta.Name = "lblDatumDokumenta";
            this.lblDatumDokumenta.Location = new System.Drawing.Point(625, 73);
            this.lblDatumDokumenta.Size = new System.Drawing.Size(125, 17);
            this.lblDatumDokumenta.Text = "Datum dokumenta:";
            // 
            // lblDatumIzdavanja
            // 
            this.lblDatumIzdavanja.Name = "lblDatumIzdavanja";
            this.lblDatumIzdavanja.Location = new System.Drawing.Point(625, 102);
            this.lblDatumIzdavanja.Size = new System.Drawing.Size(125, 17);
            this.lblDatumIzdavanja.Text = "Datum izdavanja:";
            // 
            // lblDatumPrometa
            // 
            this.lblDatumPrometa.Name = "lblDatumPrometa";
            this.lblDatumPrometa.Location = new System.Drawing.Point(625, 131);
            this.lblDatumPrometa.Size = new System.Drawing.Size(125, 17);
            this.lblDatumPrometa.Text = "Datum prometa:";
            // 
            // lblBrojDana
            // 
            this.lblBrojDana.Name = "lblBrojDana";
            this.lblBrojDana.Location = new System.Drawing.Point(625, 160);
            this.lblBrojDana.Size = new System.Drawing.Size(125, 17);
            this.lblBrojDana.Text = "Broj dana valute:";
            // 
            // lblDatumValute
            // 
            this.lblDatumValute.Name = "lblDatumValute";
            this.lblDatumValute.Location = new System.Drawing.Point(625, 189);
            this.lblDatumValute.Size = new System.Drawing.Size(125, 17);
            this.lblDatumValute.Text = "Datum valute:";
            // 
            // lblMesto
            // 
            this.lblMesto.Name = "lblMesto";
            this.lblMesto.Location = new System.Drawing.Point(625, 218);
            this.lblMesto.Size = new System.Drawing.Size(125, 17);
            this.lblMesto.Text = "Mesto izdavanja:";
            // 
            // lblNapomena
            // 
            this.lblNapomena.Name = "lblNapomena";
            this.lblNapomena.Location = new System.Drawing.Point(625, 247);
            this.lblNapomena.Size = new System.Drawing.Size(125, 17);
            this.lblNapomena.Text = "Napomena:";
            // 
            // lblUkupno
            // 
            this.lblUkupno.Name = "lblUkupno";
            this.lblUkupno.Location = new System.Drawing.Point(625, 276);
            this.lblUkupno.Size = new System.Drawing.Size(125, 17);
            this.lblUkupno.Text = "Ukupno za fakturu:";
            // 
            // getBrojFak
            // 
            this.getBrojFak.Name = "getBrojFak";
            this.getBrojFak.Location = new System.Drawing.Point(760, 12);
            this.getBrojFak.Size = new System.Drawing.Size(200, 23);
            this.getBrojFak.TabIndex = 3;
            this.getBrojFak.ReadOnly = true;
            // 
            // fldPP
            // 
            this.fldPP.Name = "fldPP";
            this.fldPP.Location = new System.Drawing.Point(760, 41);
            this.fldPP.Size = new System.Drawing.Size(340, 23);
            this.fldPP.TabIndex = 4;
            this.fldPP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldPP.SelectedIndexChanged += new System.EventHandler(this.fldPP_SelectedIndexChanged);
            // 
            // metroButton3
            // 
            this.metroButton3.Name = "metroButton3";
            this.metroButton3.Location = new System.Drawing.Point(1106, 40);
            this.metroButton3.Size = new System.Drawing.Size(80, 27);
            this.metroButton3.TabIndex = 5;
            this.metroButton3.Text = "Osveži";
            this.metroButton3.Click += new System.EventHandler(this.metroButton3_Click);
            // 
            // datumDokumenta
            // 
            this.datumDokumenta.Name = "datumDokumenta";
            this.datumDokumenta.Location = new System.Drawing.Point(760, 70);
            this.datumDokumenta.Size = new System.Drawing.Size(150, 23);
            this.datumDokumenta.TabIndex = 6;
            this.datumDokumenta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumDokumenta.CustomFormat = "dd.MM.yyyy";
            // 
            // datumIzdavanja
            // 
            this.datumIzdavanja.Name = "datumIzdavanja";
            this.datumIzdavanja.Location = new System.Drawing.Point(760, 99);
            this.datumIzdavanja.Size = new System.Drawing.Size(150, 23);
            this.datumIzdavanja.TabIndex = 7;
            this.datumIzdavanja.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumIzdavanja.CustomFormat = "dd.MM.yyyy";
            // 
            // datumPrometa
            // 
            this.datumPrometa.Name = "datumPrometa";
            this.datumPrometa.Location = new System.Drawing.Point(760, 128);
            this.datumPrometa.Size = new System.Drawing.Size(150, 23);
            this.datumPrometa.TabIndex = 8;
            this.datumPrometa.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumPrometa.CustomFormat = "dd.MM.yyyy";
            // 
            // brojDana
            // 
            this.brojDana.Name = "brojDana";
            this.brojDana.Location = new System.Drawing.Point(760, 157);
            this.brojDana.Size = new System.Drawing.Size(80, 23);
            this.brojDana.TabIndex = 9;
            this.brojDana.Leave += new System.EventHandler(this.brojDana_Leave);
            // 
            // datumValute
            // 
            this.datumValute.Name = "datumValute";
            this.datumValute.Location = new System.Drawing.Point(760, 186);
            this.datumValute.Size = new System.Drawing.Size(150, 23);
            this.datumValute.TabIndex = 10;
            this.datumValute.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumValute.CustomFormat = "dd.MM.yyyy";
            // 
            // mestoIzdavanja
            // 
            this.mestoIzdavanja.Name = "mestoIzdavanja";
            this.mestoIzdavanja.Location = new System.Drawing.Point(760, 215);
            this.mestoIzdavanja.Size = new System.Drawing.Size(340, 23);
            this.mestoIzdavanja.TabIndex = 11;
            // 
            // napomena
            // 
            this.napomena.Name = "napomena";
            this.napomena.Location = new System.Drawing.Point(760, 244);
            this.napomena.Size = new System.Drawing.Size(426, 23);
            this.napomena.TabIndex = 12;
            // 
            // ukupnoNalogText
            // 
            this.ukupnoNalogText.Name = "ukupnoNalogText";
            this.ukupnoNalogText.Location = new System.Drawing.Point(760, 273);
            this.ukupnoNalogText.Size = new System.Drawing.Size(150, 23);
            this.ukupnoNalogText.TabIndex = 13;
            this.ukupnoNalogText.ReadOnly = true;
            // 
            // novaFaktura
            // 
            this.novaFaktura.Name = "novaFaktura";
            this.novaFaktura.Location = new System.Drawing.Point(625, 315);
            this.novaFaktura.Size = new System.Drawing.Size(105, 27);
            this.novaFaktura.TabIndex = 14;
            this.novaFaktura.Text = "Nova faktura";
            this.novaFaktura.Click += new System.EventHandler(this.novaFaktura_Click);
            // 
            // otvoriNalog
            // 
            this.otvoriNalog.Name = "otvoriNalog";
            this.otvoriNalog.Location = new System.Drawing.Point(735, 315);
            this.otvoriNalog.Size = new System.Drawing.Size(105, 27);
            this.otvoriNalog.TabIndex = 15;
            this.otvoriNalog.Text = "Sačuvaj novu";
            this.otvoriNalog.Visible = false;
            this.otvoriNalog.Click += new System.EventHandler(this.otvoriNalog_Click);
            // 
            // izmeniNalog
            // 
            this.izmeniNalog.Name = "izmeniNalog";
            this.izmeniNalog.Location = new System.Drawing.Point(735, 315);
            this.izmeniNalog.Size = new System.Drawing.Size(105, 27);
            this.izmeniNalog.TabIndex = 16;
            this.izmeniNalog.Text = "Sačuvaj izmene";
            this.izmeniNalog.Click += new System.EventHandler(this.izmeniNalog_Click);
            // 
            // odustaniNalog
            // 
            this.odustaniNalog.Name = "odustaniNalog";
            this.odustaniNalog.Location = new System.Drawing.Point(845, 315);
            this.odustaniNalog.Size = new System.Drawing.Size(105, 27);
            this.odustaniNalog.TabIndex = 17;
            this.odustaniNalog.Text = "Odustani";
            this.odustaniNalog.Click += new System.EventHandler(this.odustaniNalog_Click);
            // 
            // obrisiNalog
            // 
            this.obrisiNalog.Name = "obrisiNalog";
            this.obrisiNalog.Location = new System.Drawing.Point(955, 315);
            this.obrisiNalog.Size = new System.Drawing.Size(105, 27);
            this.obrisiNalog.TabIndex = 18;
            this.obrisiNalog.Text = "Obriši fakturu";
            this.obrisiNalog.Click += new System.EventHandler(this.obrisiNalog_Click);
            // 
            // closeAll
            // 
            this.closeAll.Name = "closeAll";
            this.closeAll.Location = new System.Drawing.Point(1065, 315);
            this.closeAll.Size = new System.Drawing.Size(105, 27);
            this.closeAll.TabIndex = 19;
            this.closeAll.Text = "Zatvori";
            this.closeAll.Click += new System.EventHandler(this.closeAll_Click);
            // 
            // lblStavke
            // 
            this.lblStavke.Name = "lblStavke";
            this.lblStavke.Location = new System.Drawing.Point(12, 355);
            this.lblStavke.Size = new System.Drawing.Size(300, 17);
            this.lblStavke.Text = "Radni nalozi u zbirnoj fakturi:";
            // 
            // dgStavke
            // 
            this.dgStavke.Name = "dgStavke";
            this.dgStavke.Location = new System.Drawing.Point(12, 375);
            this.dgStavke.Size = new System.Drawing.Size(900, 300);
            this.dgStavke.TabIndex = 20;
            this.dgStavke.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgStavke.MultiSelect = false;
            this.dgStavke.ReadOnly = true;
            this.dgStavke.AllowUserToAddRows = false;
            this.dgStavke.AllowUserToDeleteRows = false;
            this.dgStavke.RowHeadersVisible = false;
            this.dgStavke.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgStavke.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgStavke_CellClick);
            // 
            // dodajNalog
            // 
            this.dodajNalog.Name = "dodajNalog";
            this.dodajNalog.Location = new System.Drawing.Point(925, 375);
            this.dodajNalog.Size = new System.Drawing.Size(140, 27);
            this.dodajNalog.TabIndex = 21;
            this.dodajNalog.Text = "Dodaj RN";
            this.dodajNalog.Click += new System.EventHandler(this.dodajNalog_Click);
            // 
            // obrisiStavku
            // 
            this.obrisiStavku.Name = "obrisiStavku";
            this.obrisiStavku.Location = new System.Drawing.Point(925, 408);
            this.obrisiStavku.Size = new System.Drawing.Size(140, 27);
            this.obrisiStavku.TabIndex = 22;
            this.obrisiStavku.Text = "Ukloni RN";
            this.obrisiStavku.Click += new System.EventHandler(this.obrisiStavku_Click);
            // 
            // stmpaRN
            // 
            this.stmpaRN.Name = "stmpaRN";
            this.stmpaRN.Location = new System.Drawing.Point(925, 441);
            this.stmpaRN.Size = new System.Drawing.Size(140, 27);
            this.stmpaRN.TabIndex = 23;
            this.stmpaRN.Text = "Štampa fakture";
            this.stmpaRN.Click += new System.EventHandler(this.stmpaRN_Click);
            // 
            // stampaFI
            // 
            this.stampaFI.Name = "stampaFI";
            this.stampaFI.Location = new System.Drawing.Point(925, 474);
            this.stampaFI.Size = new System.Drawing.Size(140, 27);
            this.stampaFI.TabIndex = 24;
            this.stampaFI.Text = "Fiskalni račun";
            this.stampaFI.Click += new System.EventHandler(this.stampaFI_Click);
            // 
            // uplata
            // 
            this.uplata.Name = "uplata";
            this.uplata.Location = new System.Drawing.Point(925, 507);
            this.uplata.Size = new System.Drawing.Size(140, 27);
            this.uplata.TabIndex = 25;
            this.uplata.Text = "Uplata";
            this.uplata.Click += new System.EventHandler(this.uplata_Click);
            // 
            // artBox
            // 
            this.artBox.Controls.Add(this.lblRN);
            this.artBox.Controls.Add(this.rnBox);
            this.artBox.Controls.Add(this.addRN);
            this.artBox.Controls.Add(this.metroButton6);
            this.artBox.Name = "artBox";
            this.artBox.Location = new System.Drawing.Point(300, 150);
            this.artBox.Size = new System.Drawing.Size(420, 110);
            this.artBox.TabIndex = 26;
            this.artBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.artBox.Visible = false;
            // 
            // lblRN
            // 
            this.lblRN.Name = "lblRN";
            this.lblRN.Location = new System.Drawing.Point(10, 15);
            this.lblRN.Size = new System.Drawing.Size(300, 17);
            this.lblRN.Text = "Zatvoreni radni nalozi kupca:";
            // 
            // rnBox
            // 
            this.rnBox.Name = "rnBox";
            this.rnBox.Location = new System.Drawing.Point(10, 35);
            this.rnBox.Size = new System.Drawing.Size(395, 23);
            this.rnBox.TabIndex = 27;
            this.rnBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rnBox.SelectedIndexChanged += new System.EventHandler(this.rnBox_SelectedIndexChanged);
            // 
            // addRN
            // 
            this.addRN.Name = "addRN";
            this.addRN.Location = new System.Drawing.Point(10, 68);
            this.addRN.Size = new System.Drawing.Size(110, 27);
            this.addRN.TabIndex = 28;
            this.addRN.Text = "Dodaj";
            this.addRN.Click += new System.EventHandler(this.addRN_Click);
            // 
            // metroButton6
            // 
            this.metroButton6.Name = "metroButton6";
            this.metroButton6.Location = new System.Drawing.Point(295, 68);
            this.metroButton6.Size = new System.Drawing.Size(110, 27);
            this.metroButton6.TabIndex = 29;
            this.metroButton6.Text = "Zatvori";
            this.metroButton6.Click += new System.EventHandler(this.metroButton6_Click);
            // 
            // fiBoxPanel
            // 
            this.fiBoxPanel.Controls.Add(this.labelFI);
            this.fiBoxPanel.Controls.Add(this.lbliznos_gotovina);
            this.fiBoxPanel.Controls.Add(this.iznos_gotovina);
            this.fiBoxPanel.Controls.Add(this.lbliznos_kartica);
            this.fiBoxPanel.Controls.Add(this.iznos_kartica);
            this.fiBoxPanel.Controls.Add(this.lbliznos_cek);
            this.fiBoxPanel.Controls.Add(this.iznos_cek);
            this.fiBoxPanel.Controls.Add(this.lbliznos_virman);
            this.fiBoxPanel.Controls.Add(this.iznos_virman);
            this.fiBoxPanel.Controls.Add(this.lbliznos_vaucer);
            this.fiBoxPanel.Controls.Add(this.iznos_vaucer);
            this.fiBoxPanel.Controls.Add(this.lblbroj_vaucera);
            this.fiBoxPanel.Controls.Add(this.broj_vaucera);
            this.fiBoxPanel.Controls.Add(this.lbliznos_mob);
            this.fiBoxPanel.Controls.Add(this.iznos_mob);
            this.fiBoxPanel.Controls.Add(this.lbliznosOstalo);
            this.fiBoxPanel.Controls.Add(this._iznosOstalo);
            this.fiBoxPanel.Controls.Add(this.prnFI);
            this.fiBoxPanel.Controls.Add(this.odustani_fiskal);
            this.fiBoxPanel.Controls.Add(this.metroButton5);
            this.fiBoxPanel.Name = "fiBoxPanel";
            this.fiBoxPanel.Location = new System.Drawing.Point(330, 60);
            this.fiBoxPanel.Size = new System.Drawing.Size(420, 350);
            this.fiBoxPanel.TabIndex = 30;
            this.fiBoxPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fiBoxPanel.Visible = false;
            // 
            // labelFI
            // 
            this.labelFI.Name = "labelFI";
            this.labelFI.Location = new System.Drawing.Point(10, 10);
            this.labelFI.Size = new System.Drawing.Size(400, 17);
            this.labelFI.Text = "";
            // 
            // lbliznos_gotovina
            // 
            this.lbliznos_gotovina.Name = "lbliznos_gotovina";
            this.lbliznos_gotovina.Location = new System.Drawing.Point(10, 41);
            this.lbliznos_gotovina.Size = new System.Drawing.Size(125, 17);
            this.lbliznos_gotovina.Text = "Gotovina:";
            // 
            // iznos_gotovina
            // 
            this.iznos_gotovina.Name = "iznos_gotovina";
            this.iznos_gotovina.Location = new System.Drawing.Point(145, 38);
            this.iznos_gotovina.Size = new System.Drawing.Size(150, 23);
            this.iznos_gotovina.TabIndex = 31;
            // 
            // lbliznos_kartica
            // 
            this.lbliznos_kartica.Name = "lbliznos_kartica";
            this.lbliznos_kartica.Location = new System.Drawing.Point(10, 71);
            this.lbliznos_kartica.Size = new System.Drawing.Size(125, 17);
            this.lbliznos_kartica.Text = "Kartica:";
            // 
            // iznos_kartica
            // 
            this.iznos_kartica.Name = "iznos_kartica";
            this.iznos_kartica.Location = new System.Drawing.Point(145, 68);
            this.iznos_kartica.Size = new System.Drawing.Size(150, 23);
            this.iznos_kartica.TabIndex = 32;
            // 
            // lbliznos_cek
            // 
            this.lbliznos_cek.Name = "lbliznos_cek";
            this.lbliznos_cek.Location = new System.Drawing.Point(10, 101);
            this.lbliznos_cek.Size = new System.Drawing.Size(125, 17);
            this.lbliznos_cek.Text = "Ček:";
            // 
            // iznos_cek
            // 
            this.iznos_cek.Name = "iznos_cek";
            this.iznos_cek.Location = new System.Drawing.Point(145, 98);
            this.iznos_cek.Size = new System.Drawing.Size(150, 23);
            this.iznos_cek.TabIndex = 33;
            // 
            // lbliznos_virman
            // 
            this.lbliznos_virman.Name = "lbliznos_virman";
            this.lbliznos_virman.Location = new System.Drawing.Point(10, 131);
            this.lbliznos_virman.Size = new System.Drawing.Size(125, 17);
            this.lbliznos_virman.Text = "Virman:";
            // 
            // iznos_virman
            // 
            this.iznos_virman.Name = "iznos_virman";
            this.iznos_virman.Location = new System.Drawing.Point(145, 128);
            this.iznos_virman.Size = new System.Drawing.Size(150, 23);
            this.iznos_virman.TabIndex = 34;
            // 
            // lbliznos_vaucer
            // 
            this.lbliznos_vaucer.Name = "lbliznos_vaucer";
            this.lbliznos_vaucer.Location = new System.Drawing.Point(10, 161);
            this.lbliznos_vaucer.Size = new System.Drawing.Size(125, 17);
            this.lbliznos_vaucer.Text = "Vaučer:";
            // 
            // iznos_vaucer
            // 
            this.iznos_vaucer.Name = "iznos_vaucer";
            this.iznos_vaucer.Location = new System.Drawing.Point(145, 158);
            this.iznos_vaucer.Size = new System.Drawing.Size(150, 23);
            this.iznos_vaucer.TabIndex = 35;
            // 
            // lblbroj_vaucera
            // 
            this.lblbroj_vaucera.Name = "lblbroj_vaucera";
            this.lblbroj_vaucera.Location = new System.Drawing.Point(10, 191);
            this.lblbroj_vaucera.Size = new System.Drawing.Size(125, 17);
            this.lblbroj_vaucera.Text = "Broj vaučera:";
            // 
            // broj_vaucera
            // 
            this.broj_vaucera.Name = "broj_vaucera";
            this.broj_vaucera.Location = new System.Drawing.Point(145, 188);
            this.broj_vaucera.Size = new System.Drawing.Size(150, 23);
            this.broj_vaucera.TabIndex = 36;
            // 
            // lbliznos_mob
            // 
            this.lbliznos_mob.Name = "lbliznos_mob";
            this.lbliznos_mob.Location = new System.Drawing.Point(10, 221);
            this.lbliznos_mob.Size = new System.Drawing.Size(125, 17);
            this.lbliznos_mob.Text = "Instant plaćanje:";
            // 
            // iznos_mob
            // 
            this.iznos_mob.Name = "iznos_mob";
            this.iznos_mob.Location = new System.Drawing.Point(145, 218);
            this.iznos_mob.Size = new System.Drawing.Size(150, 23);
            this.iznos_mob.TabIndex = 37;
            // 
            // lbliznosOstalo
            // 
            this.lbliznosOstalo.Name = "lbliznosOstalo";
            this.lbliznosOstalo.Location = new System.Drawing.Point(10, 251);
            this.lbliznosOstalo.Size = new System.Drawing.Size(125, 17);
            this.lbliznosOstalo.Text = "Ostalo:";
            // 
            // _iznosOstalo
            // 
            this._iznosOstalo.Name = "_iznosOstalo";
            this._iznosOstalo.Location = new System.Drawing.Point(145, 248);
            this._iznosOstalo.Size = new System.Drawing.Size(150, 23);
            this._iznosOstalo.TabIndex = 38;
            // 
            // prnFI
            // 
            this.prnFI.Name = "prnFI";
            this.prnFI.Location = new System.Drawing.Point(10, 285);
            this.prnFI.Size = new System.Drawing.Size(125, 27);
            this.prnFI.TabIndex = 39;
            this.prnFI.Text = "Štampaj račun";
            this.prnFI.Click += new System.EventHandler(this.prnFI_Click);
            // 
            // odustani_fiskal
            // 
            this.odustani_fiskal.Name = "odustani_fiskal";
            this.odustani_fiskal.Location = new System.Drawing.Point(145, 285);
            this.odustani_fiskal.Size = new System.Drawing.Size(125, 27);
            this.odustani_fiskal.TabIndex = 40;
            this.odustani_fiskal.Text = "Odustani";
            this.odustani_fiskal.Click += new System.EventHandler(this.odustani_fiskal_Click);
            // 
            // metroButton5
            // 
            this.metroButton5.Name = "metroButton5";
            this.metroButton5.Location = new System.Drawing.Point(280, 285);
            this.metroButton5.Size = new System.Drawing.Size(125, 27);
            this.metroButton5.TabIndex = 41;
            this.metroButton5.Text = "Zatvori";
            this.metroButton5.Click += new System.EventHandler(this.metroButton5_Click);
            // 
            // panelPlaceno
            // 
            this.panelPlaceno.Controls.Add(this.lblIznosPlacanja);
            this.panelPlaceno.Controls.Add(this.iznosPlacanja);
            this.panelPlaceno.Controls.Add(this.lblDatumUplate);
            this.panelPlaceno.Controls.Add(this.datumUplate);
            this.panelPlaceno.Controls.Add(this.metroButton7);
            this.panelPlaceno.Controls.Add(this.metroButton4);
            this.panelPlaceno.Name = "panelPlaceno";
            this.panelPlaceno.Location = new System.Drawing.Point(330, 150);
            this.panelPlaceno.Size = new System.Drawing.Size(360, 130);
            this.panelPlaceno.TabIndex = 42;
            this.panelPlaceno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPlaceno.Visible = false;
            // 
            // lblIznosPlacanja
            // 
            this.lblIznosPlacanja.Name = "lblIznosPlacanja";
            this.lblIznosPlacanja.Location = new System.Drawing.Point(10, 15);
            this.lblIznosPlacanja.Size = new System.Drawing.Size(125, 17);
            this.lblIznosPlacanja.Text = "Iznos uplate:";
            // 
            // iznosPlacanja
            // 
            this.iznosPlacanja.Name = "iznosPlacanja";
            this.iznosPlacanja.Location = new System.Drawing.Point(145, 12);
            this.iznosPlacanja.Size = new System.Drawing.Size(150, 23);
            this.iznosPlacanja.TabIndex = 43;
            // 
            // lblDatumUplate
            // 
            this.lblDatumUplate.Name = "lblDatumUplate";
            this.lblDatumUplate.Location = new System.Drawing.Point(10, 48);
            this.lblDatumUplate.Size = new System.Drawing.Size(125, 17);
            this.lblDatumUplate.Text = "Datum uplate:";
            // 
            // datumUplate
            // 
            this.datumUplate.Name = "datumUplate";
            this.datumUplate.Location = new System.Drawing.Point(145, 45);
            this.datumUplate.Size = new System.Drawing.Size(150, 23);
            this.datumUplate.TabIndex = 44;
            this.datumUplate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumUplate.CustomFormat = "dd.MM.yyyy";
            // 
            // metroButton7
            // 
            this.metroButton7.Name = "metroButton7";
            this.metroButton7.Location = new System.Drawing.Point(10, 85);
            this.metroButton7.Size = new System.Drawing.Size(125, 27);
            this.metroButton7.TabIndex = 45;
            this.metroButton7.Text = "Proknjiži";
            this.metroButton7.Click += new System.EventHandler(this.metroButton7_Click);
            // 
            // metroButton4
            // 
            this.metroButton4.Name = "metroButton4";
            this.metroButton4.Location = new System.Drawing.Point(220, 85);
            this.metroButton4.Size = new System.Drawing.Size(125, 27);
            this.metroButton4.TabIndex = 46;
            this.metroButton4.Text = "Odustani";
            this.metroButton4.Click += new System.EventHandler(this.metroButton4_Click);
            // 
            // zbirneFakture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 690);
            this.Controls.Add(this.artBox);
            this.Controls.Add(this.fiBoxPanel);
            this.Controls.Add(this.panelPlaceno);
            this.Controls.Add(this.searchBar);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.dgPromet);
            this.Controls.Add(this.lblBrojFak);
            this.Controls.Add(this.lblPP);
            this.Controls.Add(this.lblDatumDokumenta);
            this.Controls.Add(this.lblDatumIzdavanja);
            this.Controls.Add(this.lblDatumPrometa);
            this.Controls.Add(this.lblBrojDana);
            this.Controls.Add(this.lblDatumValute);
            this.Controls.Add(this.lblMesto);
            this.Controls.Add(this.lblNapomena);
            this.Controls.Add(this.lblUkupno);
            this.Controls.Add(this.getBrojFak);
            this.Controls.Add(this.fldPP);
            this.Controls.Add(this.metroButton3);
            this.Controls.Add(this.datumDokumenta);
            this.Controls.Add(this.datumIzdavanja);
            this.Controls.Add(this.datumPrometa);
            this.Controls.Add(this.brojDana);
            this.Controls.Add(this.datumValute);
            this.Controls.Add(this.mestoIzdavanja);
            this.Controls.Add(this.napomena);
            this.Controls.Add(this.ukupnoNalogText);
            this.Controls.Add(this.novaFaktura);
            this.Controls.Add(this.otvoriNalog);
            this.Controls.Add(this.izmeniNalog);
            this.Controls.Add(this.odustaniNalog);
            this.Controls.Add(this.obrisiNalog);
            this.Controls.Add(this.closeAll);
            this.Controls.Add(this.lblStavke);
            this.Controls.Add(this.dgStavke);
            this.Controls.Add(this.dodajNalog);
            this.Controls.Add(this.obrisiStavku);
            this.Controls.Add(this.stmpaRN);
            this.Controls.Add(this.stampaFI);
            this.Controls.Add(this.uplata);
            this.Name = "zbirneFakture";
            this.Text = "Zbirne fakture";
            ((System.ComponentModel.ISupportInitialize)(this.dgPromet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStavke)).EndInit();
            this.artBox.ResumeLayout(false);
            this.artBox.PerformLayout();
            this.fiBoxPanel.ResumeLayout(false);
            this.fiBoxPanel.PerformLayout();
            this.panelPlaceno.ResumeLayout(false);
            this.panelPlaceno.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox searchBar;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.DataGridView dgPromet;
        private System.Windows.Forms.Label lblBrojFak;
        private System.Windows.Forms.Label lblPP;
        private System.Windows.Forms.Label lblDatumDokumenta;
        private System.Windows.Forms.Label lblDatumIzdavanja;
        private System.Windows.Forms.Label lblDatumPrometa;
        private System.Windows.Forms.Label lblBrojDana;
        private System.Windows.Forms.Label lblDatumValute;
        private System.Windows.Forms.Label lblMesto;
        private System.Windows.Forms.Label lblNapomena;
        private System.Windows.Forms.Label lblUkupno;
        private System.Windows.Forms.TextBox getBrojFak;
        private System.Windows.Forms.ComboBox fldPP;
        private System.Windows.Forms.Button metroButton3;
        private System.Windows.Forms.DateTimePicker datumDokumenta;
        private System.Windows.Forms.DateTimePicker datumIzdavanja;
        private System.Windows.Forms.DateTimePicker datumPrometa;
        private System.Windows.Forms.TextBox brojDana;
        private System.Windows.Forms.DateTimePicker datumValute;
        private System.Windows.Forms.TextBox mestoIzdavanja;
        private System.Windows.Forms.TextBox napomena;
        private System.Windows.Forms.TextBox ukupnoNalogText;
        private System.Windows.Forms.Button novaFaktura;
        private System.Windows.Forms.Button otvoriNalog;
        private System.Windows.Forms.Button izmeniNalog;
        private System.Windows.Forms.Button odustaniNalog;
        private System.Windows.Forms.Button obrisiNalog;
        private System.Windows.Forms.Button closeAll;
        private System.Windows.Forms.Label lblStavke;
        private System.Windows.Forms.DataGridView dgStavke;
        private System.Windows.Forms.Button dodajNalog;
        private System.Windows.Forms.Button obrisiStavku;
        private System.Windows.Forms.Button stmpaRN;
        private System.Windows.Forms.Button stampaFI;
        private System.Windows.Forms.Button uplata;
        private System.Windows.Forms.Panel artBox;
        private System.Windows.Forms.Label lblRN;
        private System.Windows.Forms.ComboBox rnBox;
        private System.Windows.Forms.Button addRN;
        private System.Windows.Forms.Button metroButton6;
        private System.Windows.Forms.Panel fiBoxPanel;
        private System.Windows.Forms.Label labelFI;
        private System.Windows.Forms.Label lbliznos_gotovina;
        private System.Windows.Forms.TextBox iznos_gotovina;
        private System.Windows.Forms.Label lbliznos_kartica;
        private System.Windows.Forms.TextBox iznos_kartica;
        private System.Windows.Forms.Label lbliznos_cek;
        private System.Windows.Forms.TextBox iznos_cek;
        private System.Windows.Forms.Label lbliznos_virman;
        private System.Windows.Forms.TextBox iznos_virman;
        private System.Windows.Forms.Label lbliznos_vaucer;
        private System.Windows.Forms.TextBox iznos_vaucer;
        private System.Windows.Forms.Label lblbroj_vaucera;
        private System.Windows.Forms.TextBox broj_vaucera;
        private System.Windows.Forms.Label lbliznos_mob;
        private System.Windows.Forms.TextBox iznos_mob;
        private System.Windows.Forms.Label lbliznosOstalo;
        private System.Windows.Forms.TextBox _iznosOstalo;
        private System.Windows.Forms.Button prnFI;
        private System.Windows.Forms.Button odustani_fiskal;
        private System.Windows.Forms.Button metroButton5;
        private System.Windows.Forms.Panel panelPlaceno;
        private System.Windows.Forms.Label lblIznosPlacanja;
        private System.Windows.Forms.TextBox iznosPlacanja;
        private System.Windows.Forms.Label lblDatumUplate;
        private System.Windows.Forms.DateTimePicker datumUplate;
        private System.Windows.Forms.Button metroButton7;
        private System.Windows.Forms.Button metroButton4;
    }
}
