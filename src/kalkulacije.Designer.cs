namespace serviceVehicle
{
    partial class kalkulacije
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.addArtBox = new System.Windows.Forms.Panel();
            this.artikli = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.panelPlaceno = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.iznosPlacanja = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.banka = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.broj_izvoda = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.datum_uplate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.datum_izvoda = new System.Windows.Forms.DateTimePicker();
            this.metroButton7 = new System.Windows.Forms.Button();
            this.metroButton4 = new System.Windows.Forms.Button();
            this.grpKalkulacija = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.brojKalkulacije = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.datumDok = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.pp = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.mag = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.brojUlDokumenta = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.datumUlDok = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.napomena = new System.Windows.Forms.TextBox();
            this.upisiKalk = new System.Windows.Forms.Button();
            this.dgPromet = new System.Windows.Forms.DataGridView();
            this.btnNovast = new System.Windows.Forms.Button();
            this.promeniStavku = new System.Windows.Forms.Button();
            this.eraseRow = new System.Windows.Forms.Button();
            this.printN = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnZatvori = new System.Windows.Forms.Button();
            this.dgStavke = new System.Windows.Forms.DataGridView();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.label14 = new System.Windows.Forms.Label();
            this.lbBrojDok = new System.Windows.Forms.Label();
            this.lbDatumDok = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.boxBarCode = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.boxNazivArt = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.boxJM = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.boxPStopa = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.boxAKolicina = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.oldMP = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.boxKolicina = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.boxCena = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.rabat = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.rabat1 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.rabat2 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.boxPrPDV = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.boxPrIznos = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.manTroskovi = new System.Windows.Forms.TextBox();
            this.m_u_Proc = new System.Windows.Forms.RadioButton();
            this.m_u_Izn = new System.Windows.Forms.RadioButton();
            this.rbMPCena = new System.Windows.Forms.RadioButton();
            this.label29 = new System.Windows.Forms.Label();
            this.mpCenaBox = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.rucBox = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.porOsnovica = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.obrPDV = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.mpVrednostBox = new System.Windows.Forms.TextBox();
            this.btnDodajSt = new System.Windows.Forms.Button();
            this.btnOdustaniSt = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.naziv = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.dopunskiNaziv = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.jm = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.barCode = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.kataloskiBr = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.ps = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.boxGrupe = new System.Windows.Forms.ComboBox();
            this.upisiArt = new System.Windows.Forms.Button();
            this.odustaniArt = new System.Windows.Forms.Button();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNaziv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKatBr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMpCena = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStanje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripL = new System.Windows.Forms.ToolStripStatusLabel();
            this.addArtBox.SuspendLayout();
            this.panelPlaceno.SuspendLayout();
            this.grpKalkulacija.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // addArtBox
            // 
            this.addArtBox.Controls.Add(this.artikli);
            this.addArtBox.Controls.Add(this.button1);
            this.addArtBox.Location = new System.Drawing.Point(10, 322);
            this.addArtBox.Name = "addArtBox";
            this.addArtBox.Size = new System.Drawing.Size(880, 300);
            this.addArtBox.TabIndex = 50;
            this.addArtBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addArtBox.Visible = false;
            // 
            // artikli
            // 
            this.artikli.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colNaziv,
            this.colKatBr,
            this.colJm,
            this.colMpCena,
            this.colStanje});
            this.artikli.Location = new System.Drawing.Point(5, 5);
            this.artikli.Name = "artikli";
            this.artikli.Size = new System.Drawing.Size(866, 252);
            this.artikli.TabIndex = 0;
            this.artikli.AllowUserToAddRows = false;
            this.artikli.AllowUserToDeleteRows = false;
            this.artikli.MultiSelect = false;
            this.artikli.ReadOnly = true;
            this.artikli.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.artikli.RowHeadersVisible = false;
            this.artikli.AutoGenerateColumns = false;
            this.artikli.KeyDown += new System.Windows.Forms.KeyEventHandler(this.artikli_KeyDown);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(5, 263);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 28);
            this.button1.TabIndex = 1;
            this.button1.Text = "Zatvori";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // panelPlaceno
            // 
            this.panelPlaceno.Controls.Add(this.label1);
            this.panelPlaceno.Controls.Add(this.label2);
            this.panelPlaceno.Controls.Add(this.iznosPlacanja);
            this.panelPlaceno.Controls.Add(this.label3);
            this.panelPlaceno.Controls.Add(this.banka);
            this.panelPlaceno.Controls.Add(this.label4);
            this.panelPlaceno.Controls.Add(this.broj_izvoda);
            this.panelPlaceno.Controls.Add(this.label5);
            this.panelPlaceno.Controls.Add(this.datum_uplate);
            this.panelPlaceno.Controls.Add(this.label6);
            this.panelPlaceno.Controls.Add(this.datum_izvoda);
            this.panelPlaceno.Controls.Add(this.metroButton7);
            this.panelPlaceno.Controls.Add(this.metroButton4);
            this.panelPlaceno.Location = new System.Drawing.Point(420, 300);
            this.panelPlaceno.Name = "panelPlaceno";
            this.panelPlaceno.Size = new System.Drawing.Size(430, 230);
            this.panelPlaceno.TabIndex = 51;
            this.panelPlaceno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPlaceno.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 16);
            this.label1.Text = "Plaćanje dobavljaču";
            this.label1.AutoSize = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.Text = "Iznos";
            this.label2.AutoSize = true;
            // 
            // iznosPlacanja
            // 
            this.iznosPlacanja.Location = new System.Drawing.Point(10, 50);
            this.iznosPlacanja.Name = "iznosPlacanja";
            this.iznosPlacanja.Size = new System.Drawing.Size(130, 22);
            this.iznosPlacanja.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(150, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.Text = "Banka";
            this.label3.AutoSize = true;
            // 
            // banka
            // 
            this.banka.Location = new System.Drawing.Point(150, 50);
            this.banka.Name = "banka";
            this.banka.Size = new System.Drawing.Size(260, 22);
            this.banka.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 16);
            this.label4.Text = "Broj izvoda";
            this.label4.AutoSize = true;
            // 
            // broj_izvoda
            // 
            this.broj_izvoda.Location = new System.Drawing.Point(10, 100);
            this.broj_izvoda.Name = "broj_izvoda";
            this.broj_izvoda.Size = new System.Drawing.Size(130, 22);
            this.broj_izvoda.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(150, 82);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 16);
            this.label5.Text = "Datum uplate";
            this.label5.AutoSize = true;
            // 
            // datum_uplate
            // 
            this.datum_uplate.Location = new System.Drawing.Point(150, 100);
            this.datum_uplate.Name = "datum_uplate";
            this.datum_uplate.Size = new System.Drawing.Size(120, 22);
            this.datum_uplate.TabIndex = 3;
            this.datum_uplate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datum_uplate.CustomFormat = "dd.MM.yyyy";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(290, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 16);
            this.label6.Text = "Datum izvoda";
            this.label6.AutoSize = true;
            // 
            // datum_izvoda
            // 
            this.datum_izvoda.Location = new System.Drawing.Point(290, 100);
            this.datum_izvoda.Name = "datum_izvoda";
            this.datum_izvoda.Size = new System.Drawing.Size(120, 22);
            this.datum_izvoda.TabIndex = 4;
            this.datum_izvoda.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datum_izvoda.CustomFormat = "dd.MM.yyyy";
            // 
            // metroButton7
            // 
            this.metroButton7.Location = new System.Drawing.Point(10, 150);
            this.metroButton7.Name = "metroButton7";
            this.metroButton7.Size = new System.Drawing.Size(120, 28);
            this.metroButton7.TabIndex = 5;
            this.metroButton7.Text = "Proknjiži";
            this.metroButton7.UseVisualStyleBackColor = true;
            this.metroButton7.Click += new System.EventHandler(this.metroButton7_Click);
            // 
            // metroButton4
            // 
            this.metroButton4.Location = new System.Drawing.Point(140, 150);
            this.metroButton4.Name = "metroButton4";
            this.metroButton4.Size = new System.Drawing.Size(120, 28);
            this.metroButton4.TabIndex = 6;
            this.metroButton4.Text = "Zatvori";
            this.metroButton4.UseVisualStyleBackColor = true;
            this.metroButton4.Click += new System.EventHandler(this.metroButton4_Click);
            // 
            // grpKalkulacija
            // 
            this.grpKalkulacija.Controls.Add(this.label7);
            this.grpKalkulacija.Controls.Add(this.brojKalkulacije);
            this.grpKalkulacija.Controls.Add(this.label8);
            this.grpKalkulacija.Controls.Add(this.datumDok);
            this.grpKalkulacija.Controls.Add(this.label9);
            this.grpKalkulacija.Controls.Add(this.pp);
            this.grpKalkulacija.Controls.Add(this.label10);
            this.grpKalkulacija.Controls.Add(this.mag);
            this.grpKalkulacija.Controls.Add(this.label11);
            this.grpKalkulacija.Controls.Add(this.brojUlDokumenta);
            this.grpKalkulacija.Controls.Add(this.label12);
            this.grpKalkulacija.Controls.Add(this.datumUlDok);
            this.grpKalkulacija.Controls.Add(this.label13);
            this.grpKalkulacija.Controls.Add(this.napomena);
            this.grpKalkulacija.Controls.Add(this.upisiKalk);
            this.grpKalkulacija.Location = new System.Drawing.Point(10, 4);
            this.grpKalkulacija.Name = "grpKalkulacija";
            this.grpKalkulacija.Size = new System.Drawing.Size(1260, 72);
            this.grpKalkulacija.TabIndex = 0;
            this.grpKalkulacija.Text = "Nova kalkulacija";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 16);
            this.label7.Text = "Broj";
            this.label7.AutoSize = true;
            // 
            // brojKalkulacije
            // 
            this.brojKalkulacije.Location = new System.Drawing.Point(10, 38);
            this.brojKalkulacije.Name = "brojKalkulacije";
            this.brojKalkulacije.Size = new System.Drawing.Size(70, 22);
            this.brojKalkulacije.TabIndex = 0;
            this.brojKalkulacije.Leave += new System.EventHandler(this.brojKalkulacije_Leave);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(90, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 16);
            this.label8.Text = "Datum";
            this.label8.AutoSize = true;
            // 
            // datumDok
            // 
            this.datumDok.Location = new System.Drawing.Point(90, 38);
            this.datumDok.Name = "datumDok";
            this.datumDok.Size = new System.Drawing.Size(100, 22);
            this.datumDok.TabIndex = 1;
            this.datumDok.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumDok.CustomFormat = "dd.MM.yyyy";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(200, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 16);
            this.label9.Text = "Dobavljač";
            this.label9.AutoSize = true;
            // 
            // pp
            // 
            this.pp.Location = new System.Drawing.Point(200, 38);
            this.pp.Name = "pp";
            this.pp.Size = new System.Drawing.Size(230, 24);
            this.pp.TabIndex = 2;
            this.pp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pp.FormattingEnabled = true;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(440, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 16);
            this.label10.Text = "Magacin";
            this.label10.AutoSize = true;
            // 
            // mag
            // 
            this.mag.Location = new System.Drawing.Point(440, 38);
            this.mag.Name = "mag";
            this.mag.Size = new System.Drawing.Size(150, 24);
            this.mag.TabIndex = 3;
            this.mag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mag.FormattingEnabled = true;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(600, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(161, 16);
            this.label11.Text = "Broj fakture dobavljača";
            this.label11.AutoSize = true;
            // 
            // brojUlDokumenta
            // 
            this.brojUlDokumenta.Location = new System.Drawing.Point(600, 38);
            this.brojUlDokumenta.Name = "brojUlDokumenta";
            this.brojUlDokumenta.Size = new System.Drawing.Size(140, 22);
            this.brojUlDokumenta.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(750, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 16);
            this.label12.Text = "Datum fakture";
            this.label12.AutoSize = true;
            // 
            // datumUlDok
            // 
            this.datumUlDok.Location = new System.Drawing.Point(750, 38);
            this.datumUlDok.Name = "datumUlDok";
            this.datumUlDok.Size = new System.Drawing.Size(100, 22);
            this.datumUlDok.TabIndex = 5;
            this.datumUlDok.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datumUlDok.CustomFormat = "dd.MM.yyyy";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(860, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 16);
            this.label13.Text = "Napomena";
            this.label13.AutoSize = true;
            // 
            // napomena
            // 
            this.napomena.Location = new System.Drawing.Point(860, 38);
            this.napomena.Name = "napomena";
            this.napomena.Size = new System.Drawing.Size(250, 22);
            this.napomena.TabIndex = 6;
            // 
            // upisiKalk
            // 
            this.upisiKalk.Location = new System.Drawing.Point(1120, 34);
            this.upisiKalk.Name = "upisiKalk";
            this.upisiKalk.Size = new System.Drawing.Size(130, 28);
            this.upisiKalk.TabIndex = 7;
            this.upisiKalk.Text = "Otvori kalkulaciju";
            this.upisiKalk.UseVisualStyleBackColor = true;
            this.upisiKalk.Click += new System.EventHandler(this.upisiKalk_Click);
            // 
            // dgPromet
            // 
            this.dgPromet.Location = new System.Drawing.Point(10, 82);
            this.dgPromet.Name = "dgPromet";
            this.dgPromet.Size = new System.Drawing.Size(1260, 200);
            this.dgPromet.TabIndex = 1;
            this.dgPromet.AllowUserToAddRows = false;
            this.dgPromet.AllowUserToDeleteRows = false;
            this.dgPromet.MultiSelect = false;
            this.dgPromet.ReadOnly = true;
            this.dgPromet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPromet.RowHeadersVisible = false;
            this.dgPromet.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPromet_CellClick);
            // 
            // btnNovast
            // 
            this.btnNovast.Location = new System.Drawing.Point(10, 288);
            this.btnNovast.Name = "btnNovast";
            this.btnNovast.Size = new System.Drawing.Size(110, 28);
            this.btnNovast.TabIndex = 2;
            this.btnNovast.Text = "Nova stavka";
            this.btnNovast.UseVisualStyleBackColor = true;
            this.btnNovast.Enabled = false;
            this.btnNovast.Click += new System.EventHandler(this.btnNovast_Click);
            // 
            // promeniStavku
            // 
            this.promeniStavku.Location = new System.Drawing.Point(126, 288);
            this.promeniStavku.Name = "promeniStavku";
            this.promeniStavku.Size = new System.Drawing.Size(110, 28);
            this.promeniStavku.TabIndex = 3;
            this.promeniStavku.Text = "Izmeni stavku";
            this.promeniStavku.UseVisualStyleBackColor = true;
            this.promeniStavku.Click += new System.EventHandler(this.promeniStavku_Click);
            // 
            // eraseRow
            // 
            this.eraseRow.Location = new System.Drawing.Point(242, 288);
            this.eraseRow.Name = "eraseRow";
            this.eraseRow.Size = new System.Drawing.Size(110, 28);
            this.eraseRow.TabIndex = 4;
            this.eraseRow.Text = "Obriši stavku";
            this.eraseRow.UseVisualStyleBackColor = true;
            this.eraseRow.Enabled = false;
            this.eraseRow.Click += new System.EventHandler(this.eraseRow_Click);
            // 
            // printN
            // 
            this.printN.Location = new System.Drawing.Point(358, 288);
            this.printN.Name = "printN";
            this.printN.Size = new System.Drawing.Size(110, 28);
            this.printN.TabIndex = 5;
            this.printN.Text = "Štampa";
            this.printN.UseVisualStyleBackColor = true;
            this.printN.Click += new System.EventHandler(this.printN_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(474, 288);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 28);
            this.button2.TabIndex = 6;
            this.button2.Text = "Plaćanje";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnZatvori
            // 
            this.btnZatvori.Location = new System.Drawing.Point(1160, 288);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(110, 28);
            this.btnZatvori.TabIndex = 7;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.UseVisualStyleBackColor = true;
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // dgStavke
            // 
            this.dgStavke.Location = new System.Drawing.Point(10, 322);
            this.dgStavke.Name = "dgStavke";
            this.dgStavke.Size = new System.Drawing.Size(1260, 190);
            this.dgStavke.TabIndex = 8;
            this.dgStavke.AllowUserToAddRows = false;
            this.dgStavke.AllowUserToDeleteRows = false;
            this.dgStavke.MultiSelect = false;
            this.dgStavke.ReadOnly = true;
            this.dgStavke.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgStavke.RowHeadersVisible = false;
            this.dgStavke.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgStavke_CellClick);
            // 
            // splitContainer5
            // 
            this.splitContainer5.Panel1.Controls.Add(this.label14);
            this.splitContainer5.Panel1.Controls.Add(this.lbBrojDok);
            this.splitContainer5.Panel1.Controls.Add(this.lbDatumDok);
            this.splitContainer5.Panel1.Controls.Add(this.label15);
            this.splitContainer5.Panel1.Controls.Add(this.boxBarCode);
            this.splitContainer5.Panel1.Controls.Add(this.label16);
            this.splitContainer5.Panel1.Controls.Add(this.boxNazivArt);
            this.splitContainer5.Panel1.Controls.Add(this.label17);
            this.splitContainer5.Panel1.Controls.Add(this.boxJM);
            this.splitContainer5.Panel1.Controls.Add(this.label18);
            this.splitContainer5.Panel1.Controls.Add(this.boxPStopa);
            this.splitContainer5.Panel1.Controls.Add(this.label19);
            this.splitContainer5.Panel1.Controls.Add(this.boxAKolicina);
            this.splitContainer5.Panel1.Controls.Add(this.label20);
            this.splitContainer5.Panel1.Controls.Add(this.oldMP);
            this.splitContainer5.Panel1.Controls.Add(this.label21);
            this.splitContainer5.Panel1.Controls.Add(this.boxKolicina);
            this.splitContainer5.Panel1.Controls.Add(this.label22);
            this.splitContainer5.Panel1.Controls.Add(this.boxCena);
            this.splitContainer5.Panel1.Controls.Add(this.label23);
            this.splitContainer5.Panel1.Controls.Add(this.rabat);
            this.splitContainer5.Panel1.Controls.Add(this.label24);
            this.splitContainer5.Panel1.Controls.Add(this.rabat1);
            this.splitContainer5.Panel1.Controls.Add(this.label25);
            this.splitContainer5.Panel1.Controls.Add(this.rabat2);
            this.splitContainer5.Panel1.Controls.Add(this.label26);
            this.splitContainer5.Panel1.Controls.Add(this.boxPrPDV);
            this.splitContainer5.Panel1.Controls.Add(this.label27);
            this.splitContainer5.Panel1.Controls.Add(this.boxPrIznos);
            this.splitContainer5.Panel1.Controls.Add(this.label28);
            this.splitContainer5.Panel1.Controls.Add(this.manTroskovi);
            this.splitContainer5.Panel1.Controls.Add(this.m_u_Proc);
            this.splitContainer5.Panel1.Controls.Add(this.m_u_Izn);
            this.splitContainer5.Panel1.Controls.Add(this.rbMPCena);
            this.splitContainer5.Panel1.Controls.Add(this.label29);
            this.splitContainer5.Panel1.Controls.Add(this.mpCenaBox);
            this.splitContainer5.Panel1.Controls.Add(this.label30);
            this.splitContainer5.Panel1.Controls.Add(this.rucBox);
            this.splitContainer5.Panel1.Controls.Add(this.label31);
            this.splitContainer5.Panel1.Controls.Add(this.porOsnovica);
            this.splitContainer5.Panel1.Controls.Add(this.label32);
            this.splitContainer5.Panel1.Controls.Add(this.obrPDV);
            this.splitContainer5.Panel1.Controls.Add(this.label33);
            this.splitContainer5.Panel1.Controls.Add(this.mpVrednostBox);
            this.splitContainer5.Panel1.Controls.Add(this.btnDodajSt);
            this.splitContainer5.Panel1.Controls.Add(this.btnOdustaniSt);
            this.splitContainer5.Panel2.Controls.Add(this.label34);
            this.splitContainer5.Panel2.Controls.Add(this.label35);
            this.splitContainer5.Panel2.Controls.Add(this.naziv);
            this.splitContainer5.Panel2.Controls.Add(this.label36);
            this.splitContainer5.Panel2.Controls.Add(this.dopunskiNaziv);
            this.splitContainer5.Panel2.Controls.Add(this.label37);
            this.splitContainer5.Panel2.Controls.Add(this.jm);
            this.splitContainer5.Panel2.Controls.Add(this.label38);
            this.splitContainer5.Panel2.Controls.Add(this.barCode);
            this.splitContainer5.Panel2.Controls.Add(this.label39);
            this.splitContainer5.Panel2.Controls.Add(this.kataloskiBr);
            this.splitContainer5.Panel2.Controls.Add(this.label40);
            this.splitContainer5.Panel2.Controls.Add(this.ps);
            this.splitContainer5.Panel2.Controls.Add(this.label41);
            this.splitContainer5.Panel2.Controls.Add(this.boxGrupe);
            this.splitContainer5.Panel2.Controls.Add(this.upisiArt);
            this.splitContainer5.Panel2.Controls.Add(this.odustaniArt);
            this.splitContainer5.Panel2.Enabled = false;
            this.splitContainer5.Location = new System.Drawing.Point(10, 520);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Size = new System.Drawing.Size(1260, 290);
            this.splitContainer5.TabIndex = 9;
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.SplitterDistance = 880;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 16);
            this.label14.Text = "Dokument:";
            this.label14.AutoSize = true;
            // 
            // lbBrojDok
            // 
            this.lbBrojDok.Location = new System.Drawing.Point(80, 6);
            this.lbBrojDok.Name = "lbBrojDok";
            this.lbBrojDok.Size = new System.Drawing.Size(90, 16);
            this.lbBrojDok.Text = "";
            this.lbBrojDok.AutoSize = true;
            // 
            // lbDatumDok
            // 
            this.lbDatumDok.Location = new System.Drawing.Point(180, 6);
            this.lbDatumDok.Name = "lbDatumDok";
            this.lbDatumDok.Size = new System.Drawing.Size(150, 16);
            this.lbDatumDok.Text = "";
            this.lbDatumDok.AutoSize = true;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 28);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(98, 16);
            this.label15.Text = "Šifra (* nova)";
            this.label15.AutoSize = true;
            // 
            // boxBarCode
            // 
            this.boxBarCode.Location = new System.Drawing.Point(8, 46);
            this.boxBarCode.Name = "boxBarCode";
            this.boxBarCode.Size = new System.Drawing.Size(90, 22);
            this.boxBarCode.TabIndex = 0;
            this.boxBarCode.Leave += new System.EventHandler(this.boxBarCode_Leave);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(106, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(112, 16);
            this.label16.Text = "Naziv (pretraga)";
            this.label16.AutoSize = true;
            // 
            // boxNazivArt
            // 
            this.boxNazivArt.Location = new System.Drawing.Point(106, 46);
            this.boxNazivArt.Name = "boxNazivArt";
            this.boxNazivArt.Size = new System.Drawing.Size(250, 22);
            this.boxNazivArt.TabIndex = 20;
            this.boxNazivArt.Enabled = false;
            this.boxNazivArt.ReadOnly = true;
            this.boxNazivArt.Leave += new System.EventHandler(this.boxNazivArt_Leave);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(364, 28);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 16);
            this.label17.Text = "JM";
            this.label17.AutoSize = true;
            // 
            // boxJM
            // 
            this.boxJM.Location = new System.Drawing.Point(364, 46);
            this.boxJM.Name = "boxJM";
            this.boxJM.Size = new System.Drawing.Size(50, 22);
            this.boxJM.TabIndex = 21;
            this.boxJM.ReadOnly = true;
            this.boxJM.TabStop = false;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(422, 28);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(63, 16);
            this.label18.Text = "Stopa PDV";
            this.label18.AutoSize = true;
            // 
            // boxPStopa
            // 
            this.boxPStopa.Location = new System.Drawing.Point(422, 46);
            this.boxPStopa.Name = "boxPStopa";
            this.boxPStopa.Size = new System.Drawing.Size(80, 22);
            this.boxPStopa.TabIndex = 22;
            this.boxPStopa.ReadOnly = true;
            this.boxPStopa.TabStop = false;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(510, 28);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(42, 16);
            this.label19.Text = "Stanje";
            this.label19.AutoSize = true;
            // 
            // boxAKolicina
            // 
            this.boxAKolicina.Location = new System.Drawing.Point(510, 46);
            this.boxAKolicina.Name = "boxAKolicina";
            this.boxAKolicina.Size = new System.Drawing.Size(80, 22);
            this.boxAKolicina.TabIndex = 23;
            this.boxAKolicina.ReadOnly = true;
            this.boxAKolicina.TabStop = false;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(598, 28);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(91, 16);
            this.label20.Text = "Stara MP cena";
            this.label20.AutoSize = true;
            // 
            // oldMP
            // 
            this.oldMP.Location = new System.Drawing.Point(598, 46);
            this.oldMP.Name = "oldMP";
            this.oldMP.Size = new System.Drawing.Size(90, 22);
            this.oldMP.TabIndex = 24;
            this.oldMP.ReadOnly = true;
            this.oldMP.TabStop = false;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 78);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(56, 16);
            this.label21.Text = "Količina";
            this.label21.AutoSize = true;
            // 
            // boxKolicina
            // 
            this.boxKolicina.Location = new System.Drawing.Point(8, 96);
            this.boxKolicina.Name = "boxKolicina";
            this.boxKolicina.Size = new System.Drawing.Size(90, 22);
            this.boxKolicina.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(106, 78);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(84, 16);
            this.label22.Text = "Nabavna cena";
            this.label22.AutoSize = true;
            // 
            // boxCena
            // 
            this.boxCena.Location = new System.Drawing.Point(106, 96);
            this.boxCena.Name = "boxCena";
            this.boxCena.Size = new System.Drawing.Size(90, 22);
            this.boxCena.TabIndex = 2;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(204, 78);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(49, 16);
            this.label23.Text = "Rabat %";
            this.label23.AutoSize = true;
            // 
            // rabat
            // 
            this.rabat.Location = new System.Drawing.Point(204, 96);
            this.rabat.Name = "rabat";
            this.rabat.Size = new System.Drawing.Size(60, 22);
            this.rabat.TabIndex = 3;
            this.rabat.Text = "0";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(272, 78);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(63, 16);
            this.label24.Text = "Rabat 2 %";
            this.label24.AutoSize = true;
            // 
            // rabat1
            // 
            this.rabat1.Location = new System.Drawing.Point(272, 96);
            this.rabat1.Name = "rabat1";
            this.rabat1.Size = new System.Drawing.Size(60, 22);
            this.rabat1.TabIndex = 4;
            this.rabat1.Text = "0";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(340, 78);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(63, 16);
            this.label25.Text = "Rabat 3 %";
            this.label25.AutoSize = true;
            // 
            // rabat2
            // 
            this.rabat2.Location = new System.Drawing.Point(340, 96);
            this.rabat2.Name = "rabat2";
            this.rabat2.Size = new System.Drawing.Size(60, 22);
            this.rabat2.TabIndex = 5;
            this.rabat2.Text = "0";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(408, 78);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(63, 16);
            this.label26.Text = "Pr. PDV %";
            this.label26.AutoSize = true;
            // 
            // boxPrPDV
            // 
            this.boxPrPDV.Location = new System.Drawing.Point(408, 96);
            this.boxPrPDV.Name = "boxPrPDV";
            this.boxPrPDV.Size = new System.Drawing.Size(70, 22);
            this.boxPrPDV.TabIndex = 6;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(486, 78);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(91, 16);
            this.label27.Text = "Pr. PDV iznos";
            this.label27.AutoSize = true;
            // 
            // boxPrIznos
            // 
            this.boxPrIznos.Location = new System.Drawing.Point(486, 96);
            this.boxPrIznos.Name = "boxPrIznos";
            this.boxPrIznos.Size = new System.Drawing.Size(90, 22);
            this.boxPrIznos.TabIndex = 7;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(584, 78);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(91, 16);
            this.label28.Text = "Man. troškovi";
            this.label28.AutoSize = true;
            // 
            // manTroskovi
            // 
            this.manTroskovi.Location = new System.Drawing.Point(584, 96);
            this.manTroskovi.Name = "manTroskovi";
            this.manTroskovi.Size = new System.Drawing.Size(90, 22);
            this.manTroskovi.TabIndex = 8;
            this.manTroskovi.Text = "0";
            // 
            // m_u_Proc
            // 
            this.m_u_Proc.Location = new System.Drawing.Point(8, 128);
            this.m_u_Proc.Name = "m_u_Proc";
            this.m_u_Proc.Size = new System.Drawing.Size(90, 20);
            this.m_u_Proc.TabIndex = 30;
            this.m_u_Proc.Text = "RUC %";
            this.m_u_Proc.Checked = true;
            this.m_u_Proc.UseVisualStyleBackColor = true;
            this.m_u_Proc.Click += new System.EventHandler(this.m_u_Proc_Click);
            // 
            // m_u_Izn
            // 
            this.m_u_Izn.Location = new System.Drawing.Point(106, 128);
            this.m_u_Izn.Name = "m_u_Izn";
            this.m_u_Izn.Size = new System.Drawing.Size(100, 20);
            this.m_u_Izn.TabIndex = 31;
            this.m_u_Izn.Text = "RUC iznos";
            this.m_u_Izn.UseVisualStyleBackColor = true;
            this.m_u_Izn.Click += new System.EventHandler(this.m_u_Izn_Click);
            // 
            // rbMPCena
            // 
            this.rbMPCena.Location = new System.Drawing.Point(214, 128);
            this.rbMPCena.Name = "rbMPCena";
            this.rbMPCena.Size = new System.Drawing.Size(100, 20);
            this.rbMPCena.TabIndex = 32;
            this.rbMPCena.Text = "MP cena";
            this.rbMPCena.UseVisualStyleBackColor = true;
            this.rbMPCena.Click += new System.EventHandler(this.rbMPCena_Click);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(8, 158);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(49, 16);
            this.label29.Text = "MP cena";
            this.label29.AutoSize = true;
            // 
            // mpCenaBox
            // 
            this.mpCenaBox.Location = new System.Drawing.Point(8, 176);
            this.mpCenaBox.Name = "mpCenaBox";
            this.mpCenaBox.Size = new System.Drawing.Size(100, 22);
            this.mpCenaBox.TabIndex = 9;
            this.mpCenaBox.Enabled = false;
            this.mpCenaBox.ReadOnly = true;
            this.mpCenaBox.Leave += new System.EventHandler(this.mpCenaBox_Leave);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(116, 158);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(40, 16);
            this.label30.Text = "RUC";
            this.label30.AutoSize = true;
            // 
            // rucBox
            // 
            this.rucBox.Location = new System.Drawing.Point(116, 176);
            this.rucBox.Name = "rucBox";
            this.rucBox.Size = new System.Drawing.Size(100, 22);
            this.rucBox.TabIndex = 10;
            this.rucBox.Leave += new System.EventHandler(this.rucBox_Leave);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(224, 158);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(91, 16);
            this.label31.Text = "Por. osnovica";
            this.label31.AutoSize = true;
            // 
            // porOsnovica
            // 
            this.porOsnovica.Location = new System.Drawing.Point(224, 176);
            this.porOsnovica.Name = "porOsnovica";
            this.porOsnovica.Size = new System.Drawing.Size(100, 22);
            this.porOsnovica.TabIndex = 25;
            this.porOsnovica.ReadOnly = true;
            this.porOsnovica.TabStop = false;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(332, 158);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(70, 16);
            this.label32.Text = "Obrač. PDV";
            this.label32.AutoSize = true;
            // 
            // obrPDV
            // 
            this.obrPDV.Location = new System.Drawing.Point(332, 176);
            this.obrPDV.Name = "obrPDV";
            this.obrPDV.Size = new System.Drawing.Size(100, 22);
            this.obrPDV.TabIndex = 26;
            this.obrPDV.ReadOnly = true;
            this.obrPDV.TabStop = false;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(440, 158);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(77, 16);
            this.label33.Text = "MP vrednost";
            this.label33.AutoSize = true;
            // 
            // mpVrednostBox
            // 
            this.mpVrednostBox.Location = new System.Drawing.Point(440, 176);
            this.mpVrednostBox.Name = "mpVrednostBox";
            this.mpVrednostBox.Size = new System.Drawing.Size(110, 22);
            this.mpVrednostBox.TabIndex = 27;
            this.mpVrednostBox.ReadOnly = true;
            this.mpVrednostBox.TabStop = false;
            // 
            // btnDodajSt
            // 
            this.btnDodajSt.Location = new System.Drawing.Point(8, 214);
            this.btnDodajSt.Name = "btnDodajSt";
            this.btnDodajSt.Size = new System.Drawing.Size(130, 28);
            this.btnDodajSt.TabIndex = 11;
            this.btnDodajSt.Text = "Upiši stavku";
            this.btnDodajSt.UseVisualStyleBackColor = true;
            this.btnDodajSt.Visible = false;
            this.btnDodajSt.Click += new System.EventHandler(this.btnDodajSt_Click);
            // 
            // btnOdustaniSt
            // 
            this.btnOdustaniSt.Location = new System.Drawing.Point(146, 214);
            this.btnOdustaniSt.Name = "btnOdustaniSt";
            this.btnOdustaniSt.Size = new System.Drawing.Size(130, 28);
            this.btnOdustaniSt.TabIndex = 12;
            this.btnOdustaniSt.Text = "Odustani";
            this.btnOdustaniSt.UseVisualStyleBackColor = true;
            this.btnOdustaniSt.Click += new System.EventHandler(this.btnOdustaniSt_Click);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(8, 6);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(84, 16);
            this.label34.Text = "Novi artikal";
            this.label34.AutoSize = true;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(8, 28);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(40, 16);
            this.label35.Text = "Naziv";
            this.label35.AutoSize = true;
            // 
            // naziv
            // 
            this.naziv.Location = new System.Drawing.Point(8, 46);
            this.naziv.Name = "naziv";
            this.naziv.Size = new System.Drawing.Size(350, 22);
            this.naziv.TabIndex = 0;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(8, 72);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(98, 16);
            this.label36.Text = "Dopunski naziv";
            this.label36.AutoSize = true;
            // 
            // dopunskiNaziv
            // 
            this.dopunskiNaziv.Location = new System.Drawing.Point(8, 90);
            this.dopunskiNaziv.Name = "dopunskiNaziv";
            this.dopunskiNaziv.Size = new System.Drawing.Size(350, 22);
            this.dopunskiNaziv.TabIndex = 1;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(8, 116);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(40, 16);
            this.label37.Text = "JM";
            this.label37.AutoSize = true;
            // 
            // jm
            // 
            this.jm.Location = new System.Drawing.Point(8, 134);
            this.jm.Name = "jm";
            this.jm.Size = new System.Drawing.Size(60, 22);
            this.jm.TabIndex = 2;
            this.jm.Text = "kom";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(76, 116);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(49, 16);
            this.label38.Text = "Bar kod";
            this.label38.AutoSize = true;
            // 
            // barCode
            // 
            this.barCode.Location = new System.Drawing.Point(76, 134);
            this.barCode.Name = "barCode";
            this.barCode.Size = new System.Drawing.Size(130, 22);
            this.barCode.TabIndex = 3;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(214, 116);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(98, 16);
            this.label39.Text = "Kataloški broj";
            this.label39.AutoSize = true;
            // 
            // kataloskiBr
            // 
            this.kataloskiBr.Location = new System.Drawing.Point(214, 134);
            this.kataloskiBr.Name = "kataloskiBr";
            this.kataloskiBr.Size = new System.Drawing.Size(144, 22);
            this.kataloskiBr.TabIndex = 4;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(8, 160);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(91, 16);
            this.label40.Text = "Poreska stopa";
            this.label40.AutoSize = true;
            // 
            // ps
            // 
            this.ps.Location = new System.Drawing.Point(8, 178);
            this.ps.Name = "ps";
            this.ps.Size = new System.Drawing.Size(170, 24);
            this.ps.TabIndex = 5;
            this.ps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ps.FormattingEnabled = true;
            this.ps.SelectedIndexChanged += new System.EventHandler(this.ps_SelectedIndexChanged);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(188, 160);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(40, 16);
            this.label41.Text = "Grupa";
            this.label41.AutoSize = true;
            // 
            // boxGrupe
            // 
            this.boxGrupe.Location = new System.Drawing.Point(188, 178);
            this.boxGrupe.Name = "boxGrupe";
            this.boxGrupe.Size = new System.Drawing.Size(170, 24);
            this.boxGrupe.TabIndex = 6;
            this.boxGrupe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.boxGrupe.FormattingEnabled = true;
            this.boxGrupe.SelectedIndexChanged += new System.EventHandler(this.boxGrupe_SelectedIndexChanged);
            // 
            // upisiArt
            // 
            this.upisiArt.Location = new System.Drawing.Point(8, 214);
            this.upisiArt.Name = "upisiArt";
            this.upisiArt.Size = new System.Drawing.Size(120, 28);
            this.upisiArt.TabIndex = 7;
            this.upisiArt.Text = "Upiši artikal";
            this.upisiArt.UseVisualStyleBackColor = true;
            this.upisiArt.Click += new System.EventHandler(this.upisiArt_Click);
            // 
            // odustaniArt
            // 
            this.odustaniArt.Location = new System.Drawing.Point(136, 214);
            this.odustaniArt.Name = "odustaniArt";
            this.odustaniArt.Size = new System.Drawing.Size(120, 28);
            this.odustaniArt.TabIndex = 8;
            this.odustaniArt.Text = "Odustani";
            this.odustaniArt.UseVisualStyleBackColor = true;
            this.odustaniArt.Click += new System.EventHandler(this.odustaniArt_Click);
            // 
            // colId
            // 
            this.colId.DataPropertyName = "id";
            this.colId.HeaderText = "Šifra";
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Width = 90;
            // 
            // colNaziv
            // 
            this.colNaziv.DataPropertyName = "naziv";
            this.colNaziv.HeaderText = "Naziv";
            this.colNaziv.Name = "colNaziv";
            this.colNaziv.ReadOnly = true;
            this.colNaziv.Width = 300;
            // 
            // colKatBr
            // 
            this.colKatBr.DataPropertyName = "kataloskiBroj";
            this.colKatBr.HeaderText = "Kataloški broj";
            this.colKatBr.Name = "colKatBr";
            this.colKatBr.ReadOnly = true;
            this.colKatBr.Width = 140;
            // 
            // colJm
            // 
            this.colJm.DataPropertyName = "jm";
            this.colJm.HeaderText = "JM";
            this.colJm.Name = "colJm";
            this.colJm.ReadOnly = true;
            this.colJm.Width = 50;
            // 
            // colMpCena
            // 
            this.colMpCena.DataPropertyName = "prodajnaCenaPDV";
            this.colMpCena.HeaderText = "MP cena";
            this.colMpCena.Name = "colMpCena";
            this.colMpCena.ReadOnly = true;
            this.colMpCena.Width = 100;
            // 
            // colStanje
            // 
            this.colStanje.DataPropertyName = "_trenutnoStanje";
            this.colStanje.HeaderText = "Stanje";
            this.colStanje.Name = "colStanje";
            this.colStanje.ReadOnly = true;
            this.colStanje.Width = 100;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripL});
            this.statusStrip1.Location = new System.Drawing.Point(0, 818);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1280, 22);
            this.statusStrip1.TabIndex = 60;
            // 
            // toolStripL
            // 
            this.toolStripL.Name = "toolStripL";
            this.toolStripL.Size = new System.Drawing.Size(160, 17);
            this.toolStripL.Text = "Nema označenog dokumenta.";
            // 
            // kalkulacije
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 840);
            this.Controls.Add(this.addArtBox);
            this.Controls.Add(this.panelPlaceno);
            this.Controls.Add(this.grpKalkulacija);
            this.Controls.Add(this.dgPromet);
            this.Controls.Add(this.btnNovast);
            this.Controls.Add(this.promeniStavku);
            this.Controls.Add(this.eraseRow);
            this.Controls.Add(this.printN);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnZatvori);
            this.Controls.Add(this.dgStavke);
            this.Controls.Add(this.splitContainer5);
            this.Controls.Add(this.statusStrip1);
            this.Name = "kalkulacije";
            this.Text = "Prijemne kalkulacije";
            this.addArtBox.ResumeLayout(false);
            this.addArtBox.PerformLayout();
            this.panelPlaceno.ResumeLayout(false);
            this.panelPlaceno.PerformLayout();
            this.grpKalkulacija.ResumeLayout(false);
            this.grpKalkulacija.PerformLayout();
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.Panel2.PerformLayout();
            this.splitContainer5.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel addArtBox;
        private System.Windows.Forms.DataGridView artikli;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panelPlaceno;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox iznosPlacanja;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox banka;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox broj_izvoda;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker datum_uplate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker datum_izvoda;
        private System.Windows.Forms.Button metroButton7;
        private System.Windows.Forms.Button metroButton4;
        private System.Windows.Forms.GroupBox grpKalkulacija;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox brojKalkulacije;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker datumDok;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox pp;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox mag;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox brojUlDokumenta;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DateTimePicker datumUlDok;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox napomena;
        private System.Windows.Forms.Button upisiKalk;
        private System.Windows.Forms.DataGridView dgPromet;
        private System.Windows.Forms.Button btnNovast;
        private System.Windows.Forms.Button promeniStavku;
        private System.Windows.Forms.Button eraseRow;
        private System.Windows.Forms.Button printN;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnZatvori;
        private System.Windows.Forms.DataGridView dgStavke;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbBrojDok;
        private System.Windows.Forms.Label lbDatumDok;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox boxBarCode;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox boxNazivArt;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox boxJM;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox boxPStopa;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox boxAKolicina;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox oldMP;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox boxKolicina;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox boxCena;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox rabat;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox rabat1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox rabat2;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox boxPrPDV;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox boxPrIznos;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox manTroskovi;
        private System.Windows.Forms.RadioButton m_u_Proc;
        private System.Windows.Forms.RadioButton m_u_Izn;
        private System.Windows.Forms.RadioButton rbMPCena;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox mpCenaBox;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox rucBox;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox porOsnovica;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox obrPDV;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox mpVrednostBox;
        private System.Windows.Forms.Button btnDodajSt;
        private System.Windows.Forms.Button btnOdustaniSt;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox naziv;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox dopunskiNaziv;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox jm;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox barCode;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox kataloskiBr;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox ps;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox boxGrupe;
        private System.Windows.Forms.Button upisiArt;
        private System.Windows.Forms.Button odustaniArt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNaziv;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKatBr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMpCena;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStanje;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripL;
    }
}
