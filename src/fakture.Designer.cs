namespace serviceVehicle
{
    partial class fakture
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.fiBoxPanel = new System.Windows.Forms.Panel();
            this.labelFI = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.iznos_gotovina = new System.Windows.Forms.TextBox();
            this.btn_gotovina = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.iznos_kartica = new System.Windows.Forms.TextBox();
            this.btn_kartica = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.iznos_cek = new System.Windows.Forms.TextBox();
            this.btn_cek = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.iznos_virman = new System.Windows.Forms.TextBox();
            this.btn_virman = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.iznos_vaucer = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.broj_vaucera = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.iznos_mob = new System.Windows.Forms.TextBox();
            this.btn_mob = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this._iznosOstalo = new System.Windows.Forms.TextBox();
            this._ostaliTipPlacanja = new System.Windows.Forms.Button();
            this.prnFI = new System.Windows.Forms.Button();
            this.metroButton5 = new System.Windows.Forms.Button();
            this.panelPlaceno = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.iznosPlacanja = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.banka = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.brojIzvoda = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.datumIzvoda = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.datumKnjizenja = new System.Windows.Forms.DateTimePicker();
            this.metroButton7 = new System.Windows.Forms.Button();
            this.metroButton4 = new System.Windows.Forms.Button();
            this.artBox = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.rnBox = new System.Windows.Forms.ComboBox();
            this.addRN = new System.Windows.Forms.Button();
            this.metroButton6 = new System.Windows.Forms.Button();
            this.addArtBox = new System.Windows.Forms.Panel();
            this.artikli = new System.Windows.Forms.DataGridView();
            this.artikli_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.artikli_naziv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.artikli_kataloskiBroj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.artikli_prodajnaCenaPDV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.artikli__trenutnoStanje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.addMarkaVozila = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.nazivMarke = new System.Windows.Forms.TextBox();
            this.dadajMarku = new System.Windows.Forms.Button();
            this.odustaniMarka = new System.Windows.Forms.Button();
            this.addTipVozila = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.nazivTip = new System.Windows.Forms.TextBox();
            this.dodajTip = new System.Windows.Forms.Button();
            this.odustaniTip = new System.Windows.Forms.Button();
            this.dgPromet = new System.Windows.Forms.DataGridView();
            this.dgPromet_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgPromet_brojDokumenta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgPromet_datumDok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgPromet_nazivfirme = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgPromet_pib = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgPromet_ukupnoDok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgPromet_brojFI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgPromet_nazivMagacina = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgStavke = new System.Windows.Forms.DataGridView();
            this.dgStavke_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgStavke_sifraArtikla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgStavke_naziv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgStavke_kolicina = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgStavke_cena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgStavke_rabat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgStavke_ukupnoStavka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.searchBar = new System.Windows.Forms.TextBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.otvoriNalog = new System.Windows.Forms.Button();
            this.izmeniNalog = new System.Windows.Forms.Button();
            this.odustaniNalog = new System.Windows.Forms.Button();
            this.obrisiNalog = new System.Windows.Forms.Button();
            this.closeAll = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.getBrojFak = new System.Windows.Forms.TextBox();
            this.roba = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.fldPP = new System.Windows.Forms.ComboBox();
            this.metroButton3 = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.magBox = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.datumDokumenta = new System.Windows.Forms.DateTimePicker();
            this.label21 = new System.Windows.Forms.Label();
            this.datumIzdavanja = new System.Windows.Forms.DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.datumPrometa = new System.Windows.Forms.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.brojDana = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.datumValute = new System.Windows.Forms.DateTimePicker();
            this.label25 = new System.Windows.Forms.Label();
            this.mestoIzdavanja = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.napomena = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.fldMarkaVozila = new System.Windows.Forms.ComboBox();
            this.metroButton1 = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.fldTipVozila = new System.Windows.Forms.ComboBox();
            this.metroButton2 = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.fldRegistracija = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.vozac = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.fldSasija = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.fldBrojMotora = new System.Windows.Forms.TextBox();
            this.novaStavka = new System.Windows.Forms.Button();
            this.obrisiStavku = new System.Windows.Forms.Button();
            this.dodajNalog = new System.Windows.Forms.Button();
            this.stampaFI = new System.Windows.Forms.Button();
            this.stmpaRN = new System.Windows.Forms.Button();
            this.uplata = new System.Windows.Forms.Button();
            this.ukupnoNalogText = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.boxBarCode = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.nazivArt = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.getKolicina = new MetroFramework.Controls.MetroTextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.getCena = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.getRabat = new System.Windows.Forms.TextBox();
            this.dodajStavku = new System.Windows.Forms.Button();
            this.izmeniStavku = new System.Windows.Forms.Button();
            this.odustaniStavka = new System.Windows.Forms.Button();
            this.fiBoxPanel.SuspendLayout();
            this.panelPlaceno.SuspendLayout();
            this.artBox.SuspendLayout();
            this.addArtBox.SuspendLayout();
            this.addMarkaVozila.SuspendLayout();
            this.addTipVozila.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.artikli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStavke)).BeginInit();
            this.SuspendLayout();
            // 
            // fiBoxPanel
            // 
            this.fiBoxPanel.Controls.Add(this.labelFI);
            this.fiBoxPanel.Controls.Add(this.label1);
            this.fiBoxPanel.Controls.Add(this.iznos_gotovina);
            this.fiBoxPanel.Controls.Add(this.btn_gotovina);
            this.fiBoxPanel.Controls.Add(this.label2);
            this.fiBoxPanel.Controls.Add(this.iznos_kartica);
            this.fiBoxPanel.Controls.Add(this.btn_kartica);
            this.fiBoxPanel.Controls.Add(this.label3);
            this.fiBoxPanel.Controls.Add(this.iznos_cek);
            this.fiBoxPanel.Controls.Add(this.btn_cek);
            this.fiBoxPanel.Controls.Add(this.label4);
            this.fiBoxPanel.Controls.Add(this.iznos_virman);
            this.fiBoxPanel.Controls.Add(this.btn_virman);
            this.fiBoxPanel.Controls.Add(this.label5);
            this.fiBoxPanel.Controls.Add(this.iznos_vaucer);
            this.fiBoxPanel.Controls.Add(this.label6);
            this.fiBoxPanel.Controls.Add(this.broj_vaucera);
            this.fiBoxPanel.Controls.Add(this.label7);
            this.fiBoxPanel.Controls.Add(this.iznos_mob);
            this.fiBoxPanel.Controls.Add(this.btn_mob);
            this.fiBoxPanel.Controls.Add(this.label8);
            this.fiBoxPanel.Controls.Add(this._iznosOstalo);
            this.fiBoxPanel.Controls.Add(this._ostaliTipPlacanja);
            this.fiBoxPanel.Controls.Add(this.prnFI);
            this.fiBoxPanel.Controls.Add(this.metroButton5);
            this.fiBoxPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fiBoxPanel.Visible = false;
            this.fiBoxPanel.Location = new System.Drawing.Point(420, 130);
            this.fiBoxPanel.Name = "fiBoxPanel";
            this.fiBoxPanel.Size = new System.Drawing.Size(520, 370);
            this.fiBoxPanel.TabIndex = 0;
            // 
            // labelFI
            // 
            this.labelFI.Location = new System.Drawing.Point(10, 10);
            this.labelFI.Name = "labelFI";
            this.labelFI.Size = new System.Drawing.Size(495, 20);
            this.labelFI.Text = "Dokument broj:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.Text = "Gotovina";
            // 
            // iznos_gotovina
            // 
            this.iznos_gotovina.Location = new System.Drawing.Point(125, 40);
            this.iznos_gotovina.Name = "iznos_gotovina";
            this.iznos_gotovina.Size = new System.Drawing.Size(150, 24);
            this.iznos_gotovina.TabIndex = 2;
            // 
            // btn_gotovina
            // 
            this.btn_gotovina.Location = new System.Drawing.Point(285, 38);
            this.btn_gotovina.Name = "btn_gotovina";
            this.btn_gotovina.Size = new System.Drawing.Size(110, 28);
            this.btn_gotovina.TabIndex = 3;
            this.btn_gotovina.Text = "Ceo iznos";
            this.btn_gotovina.Click += new System.EventHandler(this.btn_gotovina_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 20);
            this.label2.Text = "Kartica";
            // 
            // iznos_kartica
            // 
            this.iznos_kartica.Location = new System.Drawing.Point(125, 72);
            this.iznos_kartica.Name = "iznos_kartica";
            this.iznos_kartica.Size = new System.Drawing.Size(150, 24);
            this.iznos_kartica.TabIndex = 5;
            // 
            // btn_kartica
            // 
            this.btn_kartica.Location = new System.Drawing.Point(285, 70);
            this.btn_kartica.Name = "btn_kartica";
            this.btn_kartica.Size = new System.Drawing.Size(110, 28);
            this.btn_kartica.TabIndex = 6;
            this.btn_kartica.Text = "Ceo iznos";
            this.btn_kartica.Click += new System.EventHandler(this.btn_kartica_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 20);
            this.label3.Text = "Ček";
            // 
            // iznos_cek
            // 
            this.iznos_cek.Location = new System.Drawing.Point(125, 104);
            this.iznos_cek.Name = "iznos_cek";
            this.iznos_cek.Size = new System.Drawing.Size(150, 24);
            this.iznos_cek.TabIndex = 8;
            // 
            // btn_cek
            // 
            this.btn_cek.Location = new System.Drawing.Point(285, 102);
            this.btn_cek.Name = "btn_cek";
            this.btn_cek.Size = new System.Drawing.Size(110, 28);
            this.btn_cek.TabIndex = 9;
            this.btn_cek.Text = "Ceo iznos";
            this.btn_cek.Click += new System.EventHandler(this.btn_cek_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 139);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 20);
            this.label4.Text = "Virman";
            // 
            // iznos_virman
            // 
            this.iznos_virman.Location = new System.Drawing.Point(125, 136);
            this.iznos_virman.Name = "iznos_virman";
            this.iznos_virman.Size = new System.Drawing.Size(150, 24);
            this.iznos_virman.TabIndex = 11;
            // 
            // btn_virman
            // 
            this.btn_virman.Location = new System.Drawing.Point(285, 134);
            this.btn_virman.Name = "btn_virman";
            this.btn_virman.Size = new System.Drawing.Size(110, 28);
            this.btn_virman.TabIndex = 12;
            this.btn_virman.Text = "Ceo iznos";
            this.btn_virman.Click += new System.EventHandler(this.btn_virman_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 171);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 20);
            this.label5.Text = "Vaučer";
            // 
            // iznos_vaucer
            // 
            this.iznos_vaucer.Location = new System.Drawing.Point(125, 168);
            this.iznos_vaucer.Name = "iznos_vaucer";
            this.iznos_vaucer.Size = new System.Drawing.Size(150, 24);
            this.iznos_vaucer.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 203);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 20);
            this.label6.Text = "Broj vaučera";
            // 
            // broj_vaucera
            // 
            this.broj_vaucera.Location = new System.Drawing.Point(125, 200);
            this.broj_vaucera.Name = "broj_vaucera";
            this.broj_vaucera.Size = new System.Drawing.Size(150, 24);
            this.broj_vaucera.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 235);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 20);
            this.label7.Text = "Mobilni novac";
            // 
            // iznos_mob
            // 
            this.iznos_mob.Location = new System.Drawing.Point(125, 232);
            this.iznos_mob.Name = "iznos_mob";
            this.iznos_mob.Size = new System.Drawing.Size(150, 24);
            this.iznos_mob.TabIndex = 18;
            // 
            // btn_mob
            // 
            this.btn_mob.Location = new System.Drawing.Point(285, 230);
            this.btn_mob.Name = "btn_mob";
            this.btn_mob.Size = new System.Drawing.Size(110, 28);
            this.btn_mob.TabIndex = 19;
            this.btn_mob.Text = "Ceo iznos";
            this.btn_mob.Click += new System.EventHandler(this.btn_mob_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 267);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 20);
            this.label8.Text = "Ostalo";
            // 
            // _iznosOstalo
            // 
            this._iznosOstalo.Location = new System.Drawing.Point(125, 264);
            this._iznosOstalo.Name = "_iznosOstalo";
            this._iznosOstalo.Size = new System.Drawing.Size(150, 24);
            this._iznosOstalo.TabIndex = 21;
            // 
            // _ostaliTipPlacanja
            // 
            this._ostaliTipPlacanja.Location = new System.Drawing.Point(285, 262);
            this._ostaliTipPlacanja.Name = "_ostaliTipPlacanja";
            this._ostaliTipPlacanja.Size = new System.Drawing.Size(110, 28);
            this._ostaliTipPlacanja.TabIndex = 22;
            this._ostaliTipPlacanja.Text = "Ceo iznos";
            this._ostaliTipPlacanja.Click += new System.EventHandler(this._ostaliTipPlacanja_Click);
            // 
            // prnFI
            // 
            this.prnFI.Location = new System.Drawing.Point(125, 310);
            this.prnFI.Name = "prnFI";
            this.prnFI.Size = new System.Drawing.Size(150, 32);
            this.prnFI.TabIndex = 23;
            this.prnFI.Text = "Fiskalni račun";
            this.prnFI.Click += new System.EventHandler(this.prnFI_Click);
            // 
            // metroButton5
            // 
            this.metroButton5.Location = new System.Drawing.Point(285, 310);
            this.metroButton5.Name = "metroButton5";
            this.metroButton5.Size = new System.Drawing.Size(110, 32);
            this.metroButton5.TabIndex = 24;
            this.metroButton5.Text = "Odustani";
            this.metroButton5.Click += new System.EventHandler(this.metroButton5_Click);
            // 
            // panelPlaceno
            // 
            this.panelPlaceno.Controls.Add(this.label9);
            this.panelPlaceno.Controls.Add(this.iznosPlacanja);
            this.panelPlaceno.Controls.Add(this.label10);
            this.panelPlaceno.Controls.Add(this.banka);
            this.panelPlaceno.Controls.Add(this.label11);
            this.panelPlaceno.Controls.Add(this.brojIzvoda);
            this.panelPlaceno.Controls.Add(this.label12);
            this.panelPlaceno.Controls.Add(this.datumIzvoda);
            this.panelPlaceno.Controls.Add(this.label13);
            this.panelPlaceno.Controls.Add(this.datumKnjizenja);
            this.panelPlaceno.Controls.Add(this.metroButton7);
            this.panelPlaceno.Controls.Add(this.metroButton4);
            this.panelPlaceno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPlaceno.Visible = false;
            this.panelPlaceno.Location = new System.Drawing.Point(450, 160);
            this.panelPlaceno.Name = "panelPlaceno";
            this.panelPlaceno.Size = new System.Drawing.Size(420, 240);
            this.panelPlaceno.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 20);
            this.label9.Text = "Iznos uplate";
            // 
            // iznosPlacanja
            // 
            this.iznosPlacanja.Location = new System.Drawing.Point(140, 10);
            this.iznosPlacanja.Name = "iznosPlacanja";
            this.iznosPlacanja.Size = new System.Drawing.Size(260, 24);
            this.iznosPlacanja.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 20);
            this.label10.Text = "Banka";
            // 
            // banka
            // 
            this.banka.Location = new System.Drawing.Point(140, 40);
            this.banka.Name = "banka";
            this.banka.Size = new System.Drawing.Size(260, 24);
            this.banka.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 73);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 20);
            this.label11.Text = "Broj izvoda";
            // 
            // brojIzvoda
            // 
            this.brojIzvoda.Location = new System.Drawing.Point(140, 70);
            this.brojIzvoda.Name = "brojIzvoda";
            this.brojIzvoda.Size = new System.Drawing.Size(260, 24);
            this.brojIzvoda.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 103);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 20);
            this.label12.Text = "Datum izvoda";
            // 
            // datumIzvoda
            // 
            this.datumIzvoda.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumIzvoda.CustomFormat = "dd.MM.yyyy";
            this.datumIzvoda.Location = new System.Drawing.Point(140, 100);
            this.datumIzvoda.Name = "datumIzvoda";
            this.datumIzvoda.Size = new System.Drawing.Size(130, 24);
            this.datumIzvoda.TabIndex = 7;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 133);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 20);
            this.label13.Text = "Datum knjiženja";
            // 
            // datumKnjizenja
            // 
            this.datumKnjizenja.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumKnjizenja.CustomFormat = "dd.MM.yyyy";
            this.datumKnjizenja.Location = new System.Drawing.Point(140, 130);
            this.datumKnjizenja.Name = "datumKnjizenja";
            this.datumKnjizenja.Size = new System.Drawing.Size(130, 24);
            this.datumKnjizenja.TabIndex = 9;
            // 
            // metroButton7
            // 
            this.metroButton7.Location = new System.Drawing.Point(140, 180);
            this.metroButton7.Name = "metroButton7";
            this.metroButton7.Size = new System.Drawing.Size(110, 28);
            this.metroButton7.TabIndex = 10;
            this.metroButton7.Text = "Proknjiži";
            this.metroButton7.Click += new System.EventHandler(this.metroButton7_Click);
            // 
            // metroButton4
            // 
            this.metroButton4.Location = new System.Drawing.Point(256, 180);
            this.metroButton4.Name = "metroButton4";
            this.metroButton4.Size = new System.Drawing.Size(110, 28);
            this.metroButton4.TabIndex = 11;
            this.metroButton4.Text = "Odustani";
            this.metroButton4.Click += new System.EventHandler(this.metroButton4_Click);
            // 
            // artBox
            // 
            this.artBox.Controls.Add(this.label14);
            this.artBox.Controls.Add(this.rnBox);
            this.artBox.Controls.Add(this.addRN);
            this.artBox.Controls.Add(this.metroButton6);
            this.artBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.artBox.Visible = false;
            this.artBox.Location = new System.Drawing.Point(450, 200);
            this.artBox.Name = "artBox";
            this.artBox.Size = new System.Drawing.Size(420, 120);
            this.artBox.TabIndex = 2;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(300, 20);
            this.label14.Text = "Zatvoreni radni nalozi kupca";
            // 
            // rnBox
            // 
            this.rnBox.FormattingEnabled = true;
            this.rnBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rnBox.Location = new System.Drawing.Point(10, 38);
            this.rnBox.Name = "rnBox";
            this.rnBox.Size = new System.Drawing.Size(395, 24);
            this.rnBox.TabIndex = 1;
            this.rnBox.SelectedIndexChanged += new System.EventHandler(this.rnBox_SelectedIndexChanged);
            // 
            // addRN
            // 
            this.addRN.Location = new System.Drawing.Point(10, 75);
            this.addRN.Name = "addRN";
            this.addRN.Size = new System.Drawing.Size(140, 28);
            this.addRN.TabIndex = 2;
            this.addRN.Text = "Dodaj u fakturu";
            this.addRN.Click += new System.EventHandler(this.addRN_Click);
            // 
            // metroButton6
            // 
            this.metroButton6.Location = new System.Drawing.Point(160, 75);
            this.metroButton6.Name = "metroButton6";
            this.metroButton6.Size = new System.Drawing.Size(110, 28);
            this.metroButton6.TabIndex = 3;
            this.metroButton6.Text = "Odustani";
            this.metroButton6.Click += new System.EventHandler(this.metroButton6_Click);
            // 
            // addArtBox
            // 
            this.addArtBox.Controls.Add(this.artikli);
            this.addArtBox.Controls.Add(this.button1);
            this.addArtBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addArtBox.Visible = false;
            this.addArtBox.Location = new System.Drawing.Point(10, 525);
            this.addArtBox.Name = "addArtBox";
            this.addArtBox.Size = new System.Drawing.Size(900, 265);
            this.addArtBox.TabIndex = 3;
            // 
            // artikli
            // 
            this.artikli.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.artikli_id,
            this.artikli_naziv,
            this.artikli_kataloskiBroj,
            this.artikli_prodajnaCenaPDV,
            this.artikli__trenutnoStanje});
            this.artikli.AllowUserToAddRows = false;
            this.artikli.AllowUserToDeleteRows = false;
            this.artikli.AutoGenerateColumns = false;
            this.artikli.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.artikli.MultiSelect = false;
            this.artikli.ReadOnly = true;
            this.artikli.RowHeadersVisible = false;
            this.artikli.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.artikli.Location = new System.Drawing.Point(5, 5);
            this.artikli.Name = "artikli";
            this.artikli.Size = new System.Drawing.Size(888, 215);
            this.artikli.TabIndex = 0;
            this.artikli.KeyDown += new System.Windows.Forms.KeyEventHandler(this.artikli_KeyDown);
            // 
            // artikli_id
            // 
            this.artikli_id.DataPropertyName = "id";
            this.artikli_id.HeaderText = "Šifra";
            this.artikli_id.Name = "artikli_id";
            this.artikli_id.ReadOnly = true;
            this.artikli_id.Width = 90;
            // 
            // artikli_naziv
            // 
            this.artikli_naziv.DataPropertyName = "naziv";
            this.artikli_naziv.HeaderText = "Naziv";
            this.artikli_naziv.Name = "artikli_naziv";
            this.artikli_naziv.ReadOnly = true;
            this.artikli_naziv.Width = 330;
            // 
            // artikli_kataloskiBroj
            // 
            this.artikli_kataloskiBroj.DataPropertyName = "kataloskiBroj";
            this.artikli_kataloskiBroj.HeaderText = "Kataloški broj";
            this.artikli_kataloskiBroj.Name = "artikli_kataloskiBroj";
            this.artikli_kataloskiBroj.ReadOnly = true;
            this.artikli_kataloskiBroj.Width = 150;
            // 
            // artikli_prodajnaCenaPDV
            // 
            this.artikli_prodajnaCenaPDV.DataPropertyName = "prodajnaCenaPDV";
            this.artikli_prodajnaCenaPDV.HeaderText = "Cena sa PDV";
            this.artikli_prodajnaCenaPDV.Name = "artikli_prodajnaCenaPDV";
            this.artikli_prodajnaCenaPDV.ReadOnly = true;
            this.artikli_prodajnaCenaPDV.Width = 120;
            // 
            // artikli__trenutnoStanje
            // 
            this.artikli__trenutnoStanje.DataPropertyName = "_trenutnoStanje";
            this.artikli__trenutnoStanje.HeaderText = "Stanje";
            this.artikli__trenutnoStanje.Name = "artikli__trenutnoStanje";
            this.artikli__trenutnoStanje.ReadOnly = true;
            this.artikli__trenutnoStanje.Width = 100;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(5, 227);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 28);
            this.button1.TabIndex = 1;
            this.button1.Text = "Zatvori";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // addMarkaVozila
            // 
            this.addMarkaVozila.Controls.Add(this.label15);
            this.addMarkaVozila.Controls.Add(this.nazivMarke);
            this.addMarkaVozila.Controls.Add(this.dadajMarku);
            this.addMarkaVozila.Controls.Add(this.odustaniMarka);
            this.addMarkaVozila.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addMarkaVozila.Visible = false;
            this.addMarkaVozila.Location = new System.Drawing.Point(1095, 50);
            this.addMarkaVozila.Name = "addMarkaVozila";
            this.addMarkaVozila.Size = new System.Drawing.Size(255, 95);
            this.addMarkaVozila.TabIndex = 4;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(5, 5);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(200, 20);
            this.label15.Text = "Nova marka vozila";
            // 
            // nazivMarke
            // 
            this.nazivMarke.Location = new System.Drawing.Point(5, 26);
            this.nazivMarke.Name = "nazivMarke";
            this.nazivMarke.Size = new System.Drawing.Size(240, 24);
            this.nazivMarke.TabIndex = 1;
            // 
            // dadajMarku
            // 
            this.dadajMarku.Location = new System.Drawing.Point(5, 58);
            this.dadajMarku.Name = "dadajMarku";
            this.dadajMarku.Size = new System.Drawing.Size(100, 28);
            this.dadajMarku.TabIndex = 2;
            this.dadajMarku.Text = "Dodaj";
            this.dadajMarku.Click += new System.EventHandler(this.dadajMarku_Click);
            // 
            // odustaniMarka
            // 
            this.odustaniMarka.Location = new System.Drawing.Point(115, 58);
            this.odustaniMarka.Name = "odustaniMarka";
            this.odustaniMarka.Size = new System.Drawing.Size(100, 28);
            this.odustaniMarka.TabIndex = 3;
            this.odustaniMarka.Text = "Odustani";
            this.odustaniMarka.Click += new System.EventHandler(this.odustaniMarka_Click);
            // 
            // addTipVozila
            // 
            this.addTipVozila.Controls.Add(this.label16);
            this.addTipVozila.Controls.Add(this.nazivTip);
            this.addTipVozila.Controls.Add(this.dodajTip);
            this.addTipVozila.Controls.Add(this.odustaniTip);
            this.addTipVozila.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addTipVozila.Visible = false;
            this.addTipVozila.Location = new System.Drawing.Point(1095, 150);
            this.addTipVozila.Name = "addTipVozila";
            this.addTipVozila.Size = new System.Drawing.Size(255, 95);
            this.addTipVozila.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(5, 5);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(200, 20);
            this.label16.Text = "Novi tip vozila";
            // 
            // nazivTip
            // 
            this.nazivTip.Location = new System.Drawing.Point(5, 26);
            this.nazivTip.Name = "nazivTip";
            this.nazivTip.Size = new System.Drawing.Size(240, 24);
            this.nazivTip.TabIndex = 1;
            // 
            // dodajTip
            // 
            this.dodajTip.Location = new System.Drawing.Point(5, 58);
            this.dodajTip.Name = "dodajTip";
            this.dodajTip.Size = new System.Drawing.Size(100, 28);
            this.dodajTip.TabIndex = 2;
            this.dodajTip.Text = "Dodaj";
            this.dodajTip.Click += new System.EventHandler(this.dodajTip_Click);
            // 
            // odustaniTip
            // 
            this.odustaniTip.Location = new System.Drawing.Point(115, 58);
            this.odustaniTip.Name = "odustaniTip";
            this.odustaniTip.Size = new System.Drawing.Size(100, 28);
            this.odustaniTip.TabIndex = 3;
            this.odustaniTip.Text = "Odustani";
            this.odustaniTip.Click += new System.EventHandler(this.odustaniTip_Click);
            // 
            // dgPromet
            // 
            this.dgPromet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgPromet_id,
            this.dgPromet_datumDok,
            this.dgPromet_brojDokumenta,
            this.dgPromet_nazivfirme,
            this.dgPromet_pib,
            this.dgPromet_ukupnoDok,
            this.dgPromet_brojFI,
            this.dgPromet_nazivMagacina});
            this.dgPromet.AllowUserToAddRows = false;
            this.dgPromet.AllowUserToDeleteRows = false;
            this.dgPromet.AutoGenerateColumns = false;
            this.dgPromet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPromet.MultiSelect = false;
            this.dgPromet.ReadOnly = true;
            this.dgPromet.RowHeadersVisible = false;
            this.dgPromet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPromet.Location = new System.Drawing.Point(10, 45);
            this.dgPromet.Name = "dgPromet";
            this.dgPromet.Size = new System.Drawing.Size(1340, 330);
            this.dgPromet.TabIndex = 6;
            this.dgPromet.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPromet_CellClick);
            this.dgPromet.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPromet_CellDoubleClick);
            // 
            // dgPromet_id
            // 
            this.dgPromet_id.DataPropertyName = "id";
            this.dgPromet_id.HeaderText = "Id";
            this.dgPromet_id.Name = "dgPromet_id";
            this.dgPromet_id.ReadOnly = true;
            this.dgPromet_id.Width = 50;
            // 
            // dgPromet_brojDokumenta
            // 
            this.dgPromet_brojDokumenta.DataPropertyName = "brojDokumenta";
            this.dgPromet_brojDokumenta.HeaderText = "Broj";
            this.dgPromet_brojDokumenta.Name = "dgPromet_brojDokumenta";
            this.dgPromet_brojDokumenta.ReadOnly = true;
            this.dgPromet_brojDokumenta.Width = 100;
            // 
            // dgPromet_datumDok
            // 
            this.dgPromet_datumDok.DataPropertyName = "datumDok";
            this.dgPromet_datumDok.DefaultCellStyle.Format = "dd.MM.yyyy";
            this.dgPromet_datumDok.HeaderText = "Datum";
            this.dgPromet_datumDok.Name = "dgPromet_datumDok";
            this.dgPromet_datumDok.ReadOnly = true;
            this.dgPromet_datumDok.Width = 100;
            // 
            // dgPromet_nazivfirme
            // 
            this.dgPromet_nazivfirme.DataPropertyName = "nazivfirme";
            this.dgPromet_nazivfirme.HeaderText = "Kupac";
            this.dgPromet_nazivfirme.Name = "dgPromet_nazivfirme";
            this.dgPromet_nazivfirme.ReadOnly = true;
            this.dgPromet_nazivfirme.Width = 330;
            // 
            // dgPromet_pib
            // 
            this.dgPromet_pib.DataPropertyName = "pib";
            this.dgPromet_pib.HeaderText = "PIB";
            this.dgPromet_pib.Name = "dgPromet_pib";
            this.dgPromet_pib.ReadOnly = true;
            this.dgPromet_pib.Width = 110;
            // 
            // dgPromet_ukupnoDok
            // 
            this.dgPromet_ukupnoDok.DataPropertyName = "ukupnoDok";
            this.dgPromet_ukupnoDok.HeaderText = "Ukupno";
            this.dgPromet_ukupnoDok.Name = "dgPromet_ukupnoDok";
            this.dgPromet_ukupnoDok.ReadOnly = true;
            this.dgPromet_ukupnoDok.Width = 110;
            // 
            // dgPromet_brojFI
            // 
            this.dgPromet_brojFI.DataPropertyName = "brojFI";
            this.dgPromet_brojFI.HeaderText = "Broj fiskalnog računa";
            this.dgPromet_brojFI.Name = "dgPromet_brojFI";
            this.dgPromet_brojFI.ReadOnly = true;
            this.dgPromet_brojFI.Width = 260;
            // 
            // dgPromet_nazivMagacina
            // 
            this.dgPromet_nazivMagacina.DataPropertyName = "nazivMagacina";
            this.dgPromet_nazivMagacina.HeaderText = "Magacin";
            this.dgPromet_nazivMagacina.Name = "dgPromet_nazivMagacina";
            this.dgPromet_nazivMagacina.ReadOnly = true;
            this.dgPromet_nazivMagacina.Width = 200;
            // 
            // dgStavke
            // 
            this.dgStavke.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgStavke_id,
            this.dgStavke_sifraArtikla,
            this.dgStavke_naziv,
            this.dgStavke_kolicina,
            this.dgStavke_cena,
            this.dgStavke_rabat,
            this.dgStavke_ukupnoStavka});
            this.dgStavke.AllowUserToAddRows = false;
            this.dgStavke.AllowUserToDeleteRows = false;
            this.dgStavke.AutoGenerateColumns = false;
            this.dgStavke.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgStavke.MultiSelect = false;
            this.dgStavke.ReadOnly = true;
            this.dgStavke.RowHeadersVisible = false;
            this.dgStavke.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgStavke.Location = new System.Drawing.Point(10, 420);
            this.dgStavke.Name = "dgStavke";
            this.dgStavke.Size = new System.Drawing.Size(1340, 370);
            this.dgStavke.TabIndex = 7;
            this.dgStavke.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgStavke_CellClick);
            this.dgStavke.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgStavke_CellDoubleClick);
            // 
            // dgStavke_id
            // 
            this.dgStavke_id.DataPropertyName = "id";
            this.dgStavke_id.HeaderText = "Id";
            this.dgStavke_id.Name = "dgStavke_id";
            this.dgStavke_id.ReadOnly = true;
            this.dgStavke_id.Width = 50;
            // 
            // dgStavke_sifraArtikla
            // 
            this.dgStavke_sifraArtikla.DataPropertyName = "sifraArtikla";
            this.dgStavke_sifraArtikla.HeaderText = "Šifra";
            this.dgStavke_sifraArtikla.Name = "dgStavke_sifraArtikla";
            this.dgStavke_sifraArtikla.ReadOnly = true;
            this.dgStavke_sifraArtikla.Width = 110;
            // 
            // dgStavke_naziv
            // 
            this.dgStavke_naziv.DataPropertyName = "naziv";
            this.dgStavke_naziv.HeaderText = "Naziv";
            this.dgStavke_naziv.Name = "dgStavke_naziv";
            this.dgStavke_naziv.ReadOnly = true;
            this.dgStavke_naziv.Width = 400;
            // 
            // dgStavke_kolicina
            // 
            this.dgStavke_kolicina.DataPropertyName = "kolicina";
            this.dgStavke_kolicina.HeaderText = "Količina";
            this.dgStavke_kolicina.Name = "dgStavke_kolicina";
            this.dgStavke_kolicina.ReadOnly = true;
            this.dgStavke_kolicina.Width = 100;
            // 
            // dgStavke_cena
            // 
            this.dgStavke_cena.DataPropertyName = "cena";
            this.dgStavke_cena.HeaderText = "Cena";
            this.dgStavke_cena.Name = "dgStavke_cena";
            this.dgStavke_cena.ReadOnly = true;
            this.dgStavke_cena.Width = 110;
            // 
            // dgStavke_rabat
            // 
            this.dgStavke_rabat.DataPropertyName = "rabat";
            this.dgStavke_rabat.HeaderText = "Rabat";
            this.dgStavke_rabat.Name = "dgStavke_rabat";
            this.dgStavke_rabat.ReadOnly = true;
            this.dgStavke_rabat.Width = 80;
            // 
            // dgStavke_ukupnoStavka
            // 
            this.dgStavke_ukupnoStavka.DataPropertyName = "ukupnoStavka";
            this.dgStavke_ukupnoStavka.HeaderText = "Ukupno";
            this.dgStavke_ukupnoStavka.Name = "dgStavke_ukupnoStavka";
            this.dgStavke_ukupnoStavka.ReadOnly = true;
            this.dgStavke_ukupnoStavka.Width = 120;
            // 
            // searchBar
            // 
            this.searchBar.Location = new System.Drawing.Point(10, 12);
            this.searchBar.Name = "searchBar";
            this.searchBar.Size = new System.Drawing.Size(280, 24);
            this.searchBar.TabIndex = 8;
            this.searchBar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.trazi_KeyPress);
            this.searchBar.Click += new System.EventHandler(this.searchBar_Click);
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(296, 10);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(80, 28);
            this.searchButton.TabIndex = 9;
            this.searchButton.Text = "Traži";
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(400, 10);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(110, 28);
            this.button8.TabIndex = 10;
            this.button8.Text = "Nova faktura";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // otvoriNalog
            // 
            this.otvoriNalog.Visible = false;
            this.otvoriNalog.Location = new System.Drawing.Point(516, 10);
            this.otvoriNalog.Name = "otvoriNalog";
            this.otvoriNalog.Size = new System.Drawing.Size(110, 28);
            this.otvoriNalog.TabIndex = 11;
            this.otvoriNalog.Text = "Upiši fakturu";
            this.otvoriNalog.Click += new System.EventHandler(this.otvoriNalog_Click);
            // 
            // izmeniNalog
            // 
            this.izmeniNalog.Visible = false;
            this.izmeniNalog.Location = new System.Drawing.Point(516, 10);
            this.izmeniNalog.Name = "izmeniNalog";
            this.izmeniNalog.Size = new System.Drawing.Size(110, 28);
            this.izmeniNalog.TabIndex = 12;
            this.izmeniNalog.Text = "Sačuvaj izmene";
            this.izmeniNalog.Click += new System.EventHandler(this.izmeniNalog_Click);
            // 
            // odustaniNalog
            // 
            this.odustaniNalog.Location = new System.Drawing.Point(632, 10);
            this.odustaniNalog.Name = "odustaniNalog";
            this.odustaniNalog.Size = new System.Drawing.Size(110, 28);
            this.odustaniNalog.TabIndex = 13;
            this.odustaniNalog.Text = "Lista faktura";
            this.odustaniNalog.Click += new System.EventHandler(this.odustaniNalog_Click);
            // 
            // obrisiNalog
            // 
            this.obrisiNalog.Location = new System.Drawing.Point(748, 10);
            this.obrisiNalog.Name = "obrisiNalog";
            this.obrisiNalog.Size = new System.Drawing.Size(110, 28);
            this.obrisiNalog.TabIndex = 14;
            this.obrisiNalog.Text = "Obriši fakturu";
            this.obrisiNalog.Click += new System.EventHandler(this.obrisiNalog_Click);
            // 
            // closeAll
            // 
            this.closeAll.Location = new System.Drawing.Point(1240, 10);
            this.closeAll.Name = "closeAll";
            this.closeAll.Size = new System.Drawing.Size(110, 28);
            this.closeAll.TabIndex = 15;
            this.closeAll.Text = "Zatvori";
            this.closeAll.Click += new System.EventHandler(this.closeAll_Click);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(20, 58);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(120, 20);
            this.label17.Text = "Broj dokumenta";
            // 
            // getBrojFak
            // 
            this.getBrojFak.Location = new System.Drawing.Point(145, 55);
            this.getBrojFak.Name = "getBrojFak";
            this.getBrojFak.Size = new System.Drawing.Size(160, 24);
            this.getBrojFak.TabIndex = 17;
            // 
            // roba
            // 
            this.roba.Checked = true;
            this.roba.Location = new System.Drawing.Point(320, 55);
            this.roba.Name = "roba";
            this.roba.Size = new System.Drawing.Size(340, 24);
            this.roba.TabIndex = 18;
            this.roba.Text = "Faktura (F); bez oznake gotovinski račun (G)";
            this.roba.CheckedChanged += new System.EventHandler(this.this_roba_Changed);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(20, 88);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(120, 20);
            this.label18.Text = "Kupac";
            // 
            // fldPP
            // 
            this.fldPP.FormattingEnabled = true;
            this.fldPP.Location = new System.Drawing.Point(145, 85);
            this.fldPP.Name = "fldPP";
            this.fldPP.Size = new System.Drawing.Size(420, 24);
            this.fldPP.TabIndex = 20;
            this.fldPP.SelectedIndexChanged += new System.EventHandler(this.fldPP_SelectedIndexChanged);
            // 
            // metroButton3
            // 
            this.metroButton3.Location = new System.Drawing.Point(570, 84);
            this.metroButton3.Name = "metroButton3";
            this.metroButton3.Size = new System.Drawing.Size(70, 26);
            this.metroButton3.TabIndex = 21;
            this.metroButton3.Text = "Osveži";
            this.metroButton3.Click += new System.EventHandler(this.metroButton3_Click);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(20, 118);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(120, 20);
            this.label19.Text = "Magacin";
            // 
            // magBox
            // 
            this.magBox.FormattingEnabled = true;
            this.magBox.Location = new System.Drawing.Point(145, 115);
            this.magBox.Name = "magBox";
            this.magBox.Size = new System.Drawing.Size(300, 24);
            this.magBox.TabIndex = 23;
            this.magBox.SelectedIndexChanged += new System.EventHandler(this.magBox_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(20, 148);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(120, 20);
            this.label20.Text = "Datum dokumenta";
            // 
            // datumDokumenta
            // 
            this.datumDokumenta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumDokumenta.CustomFormat = "dd.MM.yyyy";
            this.datumDokumenta.Location = new System.Drawing.Point(145, 145);
            this.datumDokumenta.Name = "datumDokumenta";
            this.datumDokumenta.Size = new System.Drawing.Size(130, 24);
            this.datumDokumenta.TabIndex = 25;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(20, 178);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(120, 20);
            this.label21.Text = "Datum izdavanja";
            // 
            // datumIzdavanja
            // 
            this.datumIzdavanja.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumIzdavanja.CustomFormat = "dd.MM.yyyy";
            this.datumIzdavanja.Location = new System.Drawing.Point(145, 175);
            this.datumIzdavanja.Name = "datumIzdavanja";
            this.datumIzdavanja.Size = new System.Drawing.Size(130, 24);
            this.datumIzdavanja.TabIndex = 27;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(20, 208);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(120, 20);
            this.label22.Text = "Datum prometa";
            // 
            // datumPrometa
            // 
            this.datumPrometa.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumPrometa.CustomFormat = "dd.MM.yyyy";
            this.datumPrometa.Location = new System.Drawing.Point(145, 205);
            this.datumPrometa.Name = "datumPrometa";
            this.datumPrometa.Size = new System.Drawing.Size(130, 24);
            this.datumPrometa.TabIndex = 29;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(20, 238);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(120, 20);
            this.label23.Text = "Broj dana valute";
            // 
            // brojDana
            // 
            this.brojDana.Location = new System.Drawing.Point(145, 235);
            this.brojDana.Name = "brojDana";
            this.brojDana.Size = new System.Drawing.Size(60, 24);
            this.brojDana.TabIndex = 31;
            this.brojDana.Leave += new System.EventHandler(this.brojDana_Leave);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(20, 268);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(120, 20);
            this.label24.Text = "Datum valute";
            // 
            // datumValute
            // 
            this.datumValute.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumValute.CustomFormat = "dd.MM.yyyy";
            this.datumValute.Location = new System.Drawing.Point(145, 265);
            this.datumValute.Name = "datumValute";
            this.datumValute.Size = new System.Drawing.Size(130, 24);
            this.datumValute.TabIndex = 33;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(20, 298);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(120, 20);
            this.label25.Text = "Mesto izdavanja";
            // 
            // mestoIzdavanja
            // 
            this.mestoIzdavanja.Location = new System.Drawing.Point(145, 295);
            this.mestoIzdavanja.Name = "mestoIzdavanja";
            this.mestoIzdavanja.Size = new System.Drawing.Size(300, 24);
            this.mestoIzdavanja.TabIndex = 35;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(20, 328);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(120, 20);
            this.label26.Text = "Napomena";
            // 
            // napomena
            // 
            this.napomena.Location = new System.Drawing.Point(145, 325);
            this.napomena.Name = "napomena";
            this.napomena.Size = new System.Drawing.Size(500, 24);
            this.napomena.TabIndex = 37;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(680, 58);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(120, 20);
            this.label27.Text = "Marka vozila";
            // 
            // fldMarkaVozila
            // 
            this.fldMarkaVozila.FormattingEnabled = true;
            this.fldMarkaVozila.Location = new System.Drawing.Point(800, 55);
            this.fldMarkaVozila.Name = "fldMarkaVozila";
            this.fldMarkaVozila.Size = new System.Drawing.Size(250, 24);
            this.fldMarkaVozila.TabIndex = 39;
            this.fldMarkaVozila.SelectedIndexChanged += new System.EventHandler(this.fldMarkaVozila_SelectedIndexChanged);
            // 
            // metroButton1
            // 
            this.metroButton1.Location = new System.Drawing.Point(1055, 54);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(30, 26);
            this.metroButton1.TabIndex = 40;
            this.metroButton1.Text = "+";
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(680, 88);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(120, 20);
            this.label28.Text = "Tip vozila";
            // 
            // fldTipVozila
            // 
            this.fldTipVozila.FormattingEnabled = true;
            this.fldTipVozila.Location = new System.Drawing.Point(800, 85);
            this.fldTipVozila.Name = "fldTipVozila";
            this.fldTipVozila.Size = new System.Drawing.Size(250, 24);
            this.fldTipVozila.TabIndex = 42;
            this.fldTipVozila.SelectedIndexChanged += new System.EventHandler(this.fldTipVozila_SelectedIndexChanged);
            // 
            // metroButton2
            // 
            this.metroButton2.Location = new System.Drawing.Point(1055, 84);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(30, 26);
            this.metroButton2.TabIndex = 43;
            this.metroButton2.Text = "+";
            this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(680, 118);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(120, 20);
            this.label29.Text = "Registracija";
            // 
            // fldRegistracija
            // 
            this.fldRegistracija.Location = new System.Drawing.Point(800, 115);
            this.fldRegistracija.Name = "fldRegistracija";
            this.fldRegistracija.Size = new System.Drawing.Size(150, 24);
            this.fldRegistracija.TabIndex = 45;
            this.fldRegistracija.Click += new System.EventHandler(this.fldRegistracija_Click);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(680, 148);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(120, 20);
            this.label30.Text = "Vozač";
            // 
            // vozac
            // 
            this.vozac.Location = new System.Drawing.Point(800, 145);
            this.vozac.Name = "vozac";
            this.vozac.Size = new System.Drawing.Size(250, 24);
            this.vozac.TabIndex = 47;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(680, 178);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(120, 20);
            this.label31.Text = "Broj šasije";
            // 
            // fldSasija
            // 
            this.fldSasija.Location = new System.Drawing.Point(800, 175);
            this.fldSasija.Name = "fldSasija";
            this.fldSasija.Size = new System.Drawing.Size(250, 24);
            this.fldSasija.TabIndex = 49;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(680, 208);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(120, 20);
            this.label32.Text = "Broj motora";
            // 
            // fldBrojMotora
            // 
            this.fldBrojMotora.Location = new System.Drawing.Point(800, 205);
            this.fldBrojMotora.Name = "fldBrojMotora";
            this.fldBrojMotora.Size = new System.Drawing.Size(250, 24);
            this.fldBrojMotora.TabIndex = 51;
            // 
            // novaStavka
            // 
            this.novaStavka.Location = new System.Drawing.Point(10, 385);
            this.novaStavka.Name = "novaStavka";
            this.novaStavka.Size = new System.Drawing.Size(110, 28);
            this.novaStavka.TabIndex = 52;
            this.novaStavka.Text = "Nova stavka";
            this.novaStavka.Click += new System.EventHandler(this.novaStavka_Click);
            // 
            // obrisiStavku
            // 
            this.obrisiStavku.Location = new System.Drawing.Point(126, 385);
            this.obrisiStavku.Name = "obrisiStavku";
            this.obrisiStavku.Size = new System.Drawing.Size(110, 28);
            this.obrisiStavku.TabIndex = 53;
            this.obrisiStavku.Text = "Obriši stavku";
            this.obrisiStavku.Click += new System.EventHandler(this.obrisiStavku_Click);
            // 
            // dodajNalog
            // 
            this.dodajNalog.Location = new System.Drawing.Point(242, 385);
            this.dodajNalog.Name = "dodajNalog";
            this.dodajNalog.Size = new System.Drawing.Size(130, 28);
            this.dodajNalog.TabIndex = 54;
            this.dodajNalog.Text = "Dodaj radni nalog";
            this.dodajNalog.Click += new System.EventHandler(this.dodajNalog_Click);
            // 
            // stampaFI
            // 
            this.stampaFI.Location = new System.Drawing.Point(378, 385);
            this.stampaFI.Name = "stampaFI";
            this.stampaFI.Size = new System.Drawing.Size(120, 28);
            this.stampaFI.TabIndex = 55;
            this.stampaFI.Text = "Fiskalni račun";
            this.stampaFI.Click += new System.EventHandler(this.stampaFI_Click);
            // 
            // stmpaRN
            // 
            this.stmpaRN.Location = new System.Drawing.Point(504, 385);
            this.stmpaRN.Name = "stmpaRN";
            this.stmpaRN.Size = new System.Drawing.Size(110, 28);
            this.stmpaRN.TabIndex = 56;
            this.stmpaRN.Text = "Specifikacija";
            this.stmpaRN.Click += new System.EventHandler(this.stmpaRN_Click);
            // 
            // uplata
            // 
            this.uplata.Location = new System.Drawing.Point(620, 385);
            this.uplata.Name = "uplata";
            this.uplata.Size = new System.Drawing.Size(110, 28);
            this.uplata.TabIndex = 57;
            this.uplata.Text = "Uplata";
            this.uplata.Click += new System.EventHandler(this.uplata_Click);
            // 
            // ukupnoNalogText
            // 
            this.ukupnoNalogText.Location = new System.Drawing.Point(750, 390);
            this.ukupnoNalogText.Name = "ukupnoNalogText";
            this.ukupnoNalogText.Size = new System.Drawing.Size(600, 20);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(20, 433);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(120, 20);
            this.label33.Text = "Šifra artikla";
            // 
            // boxBarCode
            // 
            this.boxBarCode.Location = new System.Drawing.Point(145, 430);
            this.boxBarCode.Name = "boxBarCode";
            this.boxBarCode.Size = new System.Drawing.Size(150, 24);
            this.boxBarCode.TabIndex = 60;
            this.boxBarCode.Leave += new System.EventHandler(this.boxBarCode_Leave);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(310, 433);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(100, 20);
            this.label34.Text = "Naziv artikla";
            // 
            // nazivArt
            // 
            this.nazivArt.Enabled = false;
            this.nazivArt.Location = new System.Drawing.Point(420, 430);
            this.nazivArt.Name = "nazivArt";
            this.nazivArt.Size = new System.Drawing.Size(350, 24);
            this.nazivArt.TabIndex = 62;
            this.nazivArt.Leave += new System.EventHandler(this.nazivArt_Leave);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(20, 463);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(120, 20);
            this.label35.Text = "Količina";
            // 
            // getKolicina
            // 
            this.getKolicina.Location = new System.Drawing.Point(145, 460);
            this.getKolicina.Name = "getKolicina";
            this.getKolicina.Size = new System.Drawing.Size(150, 24);
            this.getKolicina.TabIndex = 64;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(310, 463);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(100, 20);
            this.label36.Text = "Cena sa PDV";
            // 
            // getCena
            // 
            this.getCena.Location = new System.Drawing.Point(420, 460);
            this.getCena.Name = "getCena";
            this.getCena.Size = new System.Drawing.Size(120, 24);
            this.getCena.TabIndex = 66;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(560, 463);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(65, 20);
            this.label37.Text = "Rabat %";
            // 
            // getRabat
            // 
            this.getRabat.Location = new System.Drawing.Point(630, 460);
            this.getRabat.Name = "getRabat";
            this.getRabat.Size = new System.Drawing.Size(60, 24);
            this.getRabat.TabIndex = 68;
            // 
            // dodajStavku
            // 
            this.dodajStavku.Location = new System.Drawing.Point(145, 492);
            this.dodajStavku.Name = "dodajStavku";
            this.dodajStavku.Size = new System.Drawing.Size(110, 28);
            this.dodajStavku.TabIndex = 69;
            this.dodajStavku.Text = "Dodaj stavku";
            this.dodajStavku.Click += new System.EventHandler(this.dodajStavku_Click);
            // 
            // izmeniStavku
            // 
            this.izmeniStavku.Visible = false;
            this.izmeniStavku.Location = new System.Drawing.Point(145, 492);
            this.izmeniStavku.Name = "izmeniStavku";
            this.izmeniStavku.Size = new System.Drawing.Size(110, 28);
            this.izmeniStavku.TabIndex = 70;
            this.izmeniStavku.Text = "Sačuvaj stavku";
            this.izmeniStavku.Click += new System.EventHandler(this.izmeniStavku_Click);
            // 
            // odustaniStavka
            // 
            this.odustaniStavka.Location = new System.Drawing.Point(261, 492);
            this.odustaniStavka.Name = "odustaniStavka";
            this.odustaniStavka.Size = new System.Drawing.Size(110, 28);
            this.odustaniStavka.TabIndex = 71;
            this.odustaniStavka.Text = "Odustani";
            this.odustaniStavka.Click += new System.EventHandler(this.odustaniStavka_Click);
            // 
            // fakture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1360, 800);
            this.Controls.Add(this.fiBoxPanel);
            this.Controls.Add(this.panelPlaceno);
            this.Controls.Add(this.artBox);
            this.Controls.Add(this.addArtBox);
            this.Controls.Add(this.addMarkaVozila);
            this.Controls.Add(this.addTipVozila);
            this.Controls.Add(this.dgPromet);
            this.Controls.Add(this.dgStavke);
            this.Controls.Add(this.searchBar);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.otvoriNalog);
            this.Controls.Add(this.izmeniNalog);
            this.Controls.Add(this.odustaniNalog);
            this.Controls.Add(this.obrisiNalog);
            this.Controls.Add(this.closeAll);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.getBrojFak);
            this.Controls.Add(this.roba);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.fldPP);
            this.Controls.Add(this.metroButton3);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.magBox);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.datumDokumenta);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.datumIzdavanja);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.datumPrometa);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.brojDana);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.datumValute);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.mestoIzdavanja);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.napomena);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.fldMarkaVozila);
            this.Controls.Add(this.metroButton1);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.fldTipVozila);
            this.Controls.Add(this.metroButton2);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.fldRegistracija);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.vozac);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.fldSasija);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.fldBrojMotora);
            this.Controls.Add(this.novaStavka);
            this.Controls.Add(this.obrisiStavku);
            this.Controls.Add(this.dodajNalog);
            this.Controls.Add(this.stampaFI);
            this.Controls.Add(this.stmpaRN);
            this.Controls.Add(this.uplata);
            this.Controls.Add(this.ukupnoNalogText);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.boxBarCode);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.nazivArt);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.getKolicina);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.getCena);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.getRabat);
            this.Controls.Add(this.dodajStavku);
            this.Controls.Add(this.izmeniStavku);
            this.Controls.Add(this.odustaniStavka);
            this.Name = "fakture";
            this.Text = "Fakture";
            this.fiBoxPanel.ResumeLayout(false);
            this.fiBoxPanel.PerformLayout();
            this.panelPlaceno.ResumeLayout(false);
            this.panelPlaceno.PerformLayout();
            this.artBox.ResumeLayout(false);
            this.artBox.PerformLayout();
            this.addArtBox.ResumeLayout(false);
            this.addArtBox.PerformLayout();
            this.addMarkaVozila.ResumeLayout(false);
            this.addMarkaVozila.PerformLayout();
            this.addTipVozila.ResumeLayout(false);
            this.addTipVozila.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.artikli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPromet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStavke)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel fiBoxPanel;
        private System.Windows.Forms.Label labelFI;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox iznos_gotovina;
        private System.Windows.Forms.Button btn_gotovina;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox iznos_kartica;
        private System.Windows.Forms.Button btn_kartica;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox iznos_cek;
        private System.Windows.Forms.Button btn_cek;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox iznos_virman;
        private System.Windows.Forms.Button btn_virman;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox iznos_vaucer;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox broj_vaucera;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox iznos_mob;
        private System.Windows.Forms.Button btn_mob;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox _iznosOstalo;
        private System.Windows.Forms.Button _ostaliTipPlacanja;
        private System.Windows.Forms.Button prnFI;
        private System.Windows.Forms.Button metroButton5;
        private System.Windows.Forms.Panel panelPlaceno;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox iznosPlacanja;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox banka;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox brojIzvoda;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker datumIzvoda;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker datumKnjizenja;
        private System.Windows.Forms.Button metroButton7;
        private System.Windows.Forms.Button metroButton4;
        private System.Windows.Forms.Panel artBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox rnBox;
        private System.Windows.Forms.Button addRN;
        private System.Windows.Forms.Button metroButton6;
        private System.Windows.Forms.Panel addArtBox;
        private System.Windows.Forms.DataGridView artikli;
        private System.Windows.Forms.DataGridViewTextBoxColumn artikli_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn artikli_naziv;
        private System.Windows.Forms.DataGridViewTextBoxColumn artikli_kataloskiBroj;
        private System.Windows.Forms.DataGridViewTextBoxColumn artikli_prodajnaCenaPDV;
        private System.Windows.Forms.DataGridViewTextBoxColumn artikli__trenutnoStanje;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel addMarkaVozila;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox nazivMarke;
        private System.Windows.Forms.Button dadajMarku;
        private System.Windows.Forms.Button odustaniMarka;
        private System.Windows.Forms.Panel addTipVozila;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox nazivTip;
        private System.Windows.Forms.Button dodajTip;
        private System.Windows.Forms.Button odustaniTip;
        private System.Windows.Forms.DataGridView dgPromet;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgPromet_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgPromet_brojDokumenta;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgPromet_datumDok;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgPromet_nazivfirme;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgPromet_pib;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgPromet_ukupnoDok;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgPromet_brojFI;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgPromet_nazivMagacina;
        private System.Windows.Forms.DataGridView dgStavke;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgStavke_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgStavke_sifraArtikla;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgStavke_naziv;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgStavke_kolicina;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgStavke_cena;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgStavke_rabat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgStavke_ukupnoStavka;
        private System.Windows.Forms.TextBox searchBar;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button otvoriNalog;
        private System.Windows.Forms.Button izmeniNalog;
        private System.Windows.Forms.Button odustaniNalog;
        private System.Windows.Forms.Button obrisiNalog;
        private System.Windows.Forms.Button closeAll;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox getBrojFak;
        private System.Windows.Forms.CheckBox roba;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox fldPP;
        private System.Windows.Forms.Button metroButton3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox magBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DateTimePicker datumDokumenta;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.DateTimePicker datumIzdavanja;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DateTimePicker datumPrometa;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox brojDana;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.DateTimePicker datumValute;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox mestoIzdavanja;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox napomena;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox fldMarkaVozila;
        private System.Windows.Forms.Button metroButton1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox fldTipVozila;
        private System.Windows.Forms.Button metroButton2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox fldRegistracija;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox vozac;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox fldSasija;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox fldBrojMotora;
        private System.Windows.Forms.Button novaStavka;
        private System.Windows.Forms.Button obrisiStavku;
        private System.Windows.Forms.Button dodajNalog;
        private System.Windows.Forms.Button stampaFI;
        private System.Windows.Forms.Button stmpaRN;
        private System.Windows.Forms.Button uplata;
        private System.Windows.Forms.Label ukupnoNalogText;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox boxBarCode;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox nazivArt;
        private System.Windows.Forms.Label label35;
        private MetroFramework.Controls.MetroTextBox getKolicina;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox getCena;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox getRabat;
        private System.Windows.Forms.Button dodajStavku;
        private System.Windows.Forms.Button izmeniStavku;
        private System.Windows.Forms.Button odustaniStavka;
    }
}
