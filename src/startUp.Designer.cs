namespace serviceVehicle
{
    partial class startUp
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(startUp));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.naloziToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faktureToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.zbirneFaktureToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.prijemneKalkulacijeToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.nivelacijeToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.radniNaloziOtpremniceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.evidencijePlaćanjaToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.profaktureToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.evidentiranjePopisaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.pregledIzdatihFiskalnihIsečakaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.knjigePrometaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.knjigaEvidencijePrometaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.knjigaOOstvarenomPrometuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.elektronskaArhivaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prijemIPregledDokumenataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.grupeDokumentacijeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.podgrupeDokumentacijeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.elektronskaArhivaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabeleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.artikliToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.grupeArtikalaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.magaciniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.poslovniPartneriToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.poreskeStopeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mestaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tabelaTroškovaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.izveštajiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fiskalneKaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presekStanjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dnevniIzveštajToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.periodičniIzveštajToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.specifikacijaPrometaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.specifikacijaFakturaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.karticaArtikalaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.pregledFinasijskiObavezaUOdnosuNaTrenutniDatumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.zbirniPregledFinansijskihObavezaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.izvodOtvorenihStavkiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rekalkulišiKoličineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prozoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.button1 = new System.Windows.Forms.Button();
            this.metroLabel1 = new System.Windows.Forms.Label();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.myPalette = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.components);
            this.picBox = new System.Windows.Forms.PictureBox();
            this.dnevniKepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.naloziToolStripMenuItem,
            this.knjigePrometaToolStripMenuItem,
            this.elektronskaArhivaToolStripMenuItem,
            this.tabeleToolStripMenuItem,
            this.izveštajiToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.prozoriToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.MdiWindowListItem = this.prozoriToolStripMenuItem;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.Size = new System.Drawing.Size(1350, 29);
            this.menuStrip1.TabIndex = 10;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // naloziToolStripMenuItem
            // 
            this.naloziToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.faktureToolStripMenuItem2,
            this.zbirneFaktureToolStripMenuItem2,
            this.toolStripSeparator14,
            this.prijemneKalkulacijeToolStripMenuItem2,
            this.nivelacijeToolStripMenuItem2,
            this.toolStripSeparator15,
            this.radniNaloziOtpremniceToolStripMenuItem1,
            this.toolStripSeparator16,
            this.evidencijePlaćanjaToolStripMenuItem2,
            this.toolStripSeparator17,
            this.profaktureToolStripMenuItem2,
            this.toolStripSeparator3,
            this.evidentiranjePopisaToolStripMenuItem,
            this.toolStripSeparator4,
            this.pregledIzdatihFiskalnihIsečakaToolStripMenuItem});
            this.naloziToolStripMenuItem.Name = "naloziToolStripMenuItem";
            this.naloziToolStripMenuItem.Size = new System.Drawing.Size(58, 23);
            this.naloziToolStripMenuItem.Text = "Nalozi";
            // 
            // faktureToolStripMenuItem2
            // 
            this.faktureToolStripMenuItem2.Name = "faktureToolStripMenuItem2";
            this.faktureToolStripMenuItem2.Size = new System.Drawing.Size(268, 24);
            this.faktureToolStripMenuItem2.Text = "Fakture";
            this.faktureToolStripMenuItem2.Click += new System.EventHandler(this.faktureToolStripMenuItem2_Click);
            // 
            // zbirneFaktureToolStripMenuItem2
            // 
            this.zbirneFaktureToolStripMenuItem2.Name = "zbirneFaktureToolStripMenuItem2";
            this.zbirneFaktureToolStripMenuItem2.Size = new System.Drawing.Size(268, 24);
            this.zbirneFaktureToolStripMenuItem2.Text = "Zbirne fakture";
            this.zbirneFaktureToolStripMenuItem2.Click += new System.EventHandler(this.zbirneFaktureToolStripMenuItem2_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(265, 6);
            // 
            // prijemneKalkulacijeToolStripMenuItem2
            // 
            this.prijemneKalkulacijeToolStripMenuItem2.Name = "prijemneKalkulacijeToolStripMenuItem2";
            this.prijemneKalkulacijeToolStripMenuItem2.Size = new System.Drawing.Size(268, 24);
            this.prijemneKalkulacijeToolStripMenuItem2.Text = "Prijemne kalkulacije";
            this.prijemneKalkulacijeToolStripMenuItem2.Click += new System.EventHandler(this.prijemneKalkulacijeToolStripMenuItem2_Click);
            // 
            // nivelacijeToolStripMenuItem2
            // 
            this.nivelacijeToolStripMenuItem2.Name = "nivelacijeToolStripMenuItem2";
            this.nivelacijeToolStripMenuItem2.Size = new System.Drawing.Size(268, 24);
            this.nivelacijeToolStripMenuItem2.Text = "Nivelacije";
            this.nivelacijeToolStripMenuItem2.Click += new System.EventHandler(this.nivelacijeToolStripMenuItem2_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(265, 6);
            // 
            // radniNaloziOtpremniceToolStripMenuItem1
            // 
            this.radniNaloziOtpremniceToolStripMenuItem1.Name = "radniNaloziOtpremniceToolStripMenuItem1";
            this.radniNaloziOtpremniceToolStripMenuItem1.Size = new System.Drawing.Size(268, 24);
            this.radniNaloziOtpremniceToolStripMenuItem1.Text = "Radni nalozi/Otpremnice";
            this.radniNaloziOtpremniceToolStripMenuItem1.Click += new System.EventHandler(this.radniNaloziOtpremniceToolStripMenuItem1_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(265, 6);
            // 
            // evidencijePlaćanjaToolStripMenuItem2
            // 
            this.evidencijePlaćanjaToolStripMenuItem2.Name = "evidencijePlaćanjaToolStripMenuItem2";
            this.evidencijePlaćanjaToolStripMenuItem2.Size = new System.Drawing.Size(268, 24);
            this.evidencijePlaćanjaToolStripMenuItem2.Text = "Evidencije plaćanja";
            this.evidencijePlaćanjaToolStripMenuItem2.Click += new System.EventHandler(this.evidencijePlaćanjaToolStripMenuItem2_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(265, 6);
            // 
            // profaktureToolStripMenuItem2
            // 
            this.profaktureToolStripMenuItem2.Name = "profaktureToolStripMenuItem2";
            this.profaktureToolStripMenuItem2.Size = new System.Drawing.Size(268, 24);
            this.profaktureToolStripMenuItem2.Text = "Profakture";
            this.profaktureToolStripMenuItem2.Click += new System.EventHandler(this.profaktureToolStripMenuItem2_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(265, 6);
            // 
            // evidentiranjePopisaToolStripMenuItem
            // 
            this.evidentiranjePopisaToolStripMenuItem.Name = "evidentiranjePopisaToolStripMenuItem";
            this.evidentiranjePopisaToolStripMenuItem.Size = new System.Drawing.Size(268, 24);
            this.evidentiranjePopisaToolStripMenuItem.Text = "Evidentiranje popisa";
            this.evidentiranjePopisaToolStripMenuItem.Click += new System.EventHandler(this.evidentiranjePopisaToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(265, 6);
            // 
            // pregledIzdatihFiskalnihIsečakaToolStripMenuItem
            // 
            this.pregledIzdatihFiskalnihIsečakaToolStripMenuItem.Name = "pregledIzdatihFiskalnihIsečakaToolStripMenuItem";
            this.pregledIzdatihFiskalnihIsečakaToolStripMenuItem.Size = new System.Drawing.Size(268, 24);
            this.pregledIzdatihFiskalnihIsečakaToolStripMenuItem.Text = "Pregled izdatih fiskalnih isečaka";
            this.pregledIzdatihFiskalnihIsečakaToolStripMenuItem.Click += new System.EventHandler(this.pregledIzdatihFiskalnihIsečakaToolStripMenuItem_Click);
            // 
            // knjigePrometaToolStripMenuItem
            // 
            this.knjigePrometaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.knjigaEvidencijePrometaToolStripMenuItem,
            this.knjigaOOstvarenomPrometuToolStripMenuItem});
            this.knjigePrometaToolStripMenuItem.Name = "knjigePrometaToolStripMenuItem";
            this.knjigePrometaToolStripMenuItem.Size = new System.Drawing.Size(114, 23);
            this.knjigePrometaToolStripMenuItem.Text = "Knjige prometa";
            // 
            // knjigaEvidencijePrometaToolStripMenuItem
            // 
            this.knjigaEvidencijePrometaToolStripMenuItem.Name = "knjigaEvidencijePrometaToolStripMenuItem";
            this.knjigaEvidencijePrometaToolStripMenuItem.Size = new System.Drawing.Size(261, 24);
            this.knjigaEvidencijePrometaToolStripMenuItem.Text = "Knjiga evidencije prometa";
            this.knjigaEvidencijePrometaToolStripMenuItem.Click += new System.EventHandler(this.knjigaEvidencijePrometaToolStripMenuItem_Click);
            // 
            // knjigaOOstvarenomPrometuToolStripMenuItem
            // 
            this.knjigaOOstvarenomPrometuToolStripMenuItem.Name = "knjigaOOstvarenomPrometuToolStripMenuItem";
            this.knjigaOOstvarenomPrometuToolStripMenuItem.Size = new System.Drawing.Size(261, 24);
            this.knjigaOOstvarenomPrometuToolStripMenuItem.Text = "Knjiga o ostvarenom prometu";
            this.knjigaOOstvarenomPrometuToolStripMenuItem.Click += new System.EventHandler(this.knjigaOOstvarenomPrometuToolStripMenuItem_Click);
            // 
            // elektronskaArhivaToolStripMenuItem
            // 
            this.elektronskaArhivaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.prijemIPregledDokumenataToolStripMenuItem,
            this.toolStripSeparator5,
            this.grupeDokumentacijeToolStripMenuItem,
            this.podgrupeDokumentacijeToolStripMenuItem,
            this.toolStripSeparator6,
            this.elektronskaArhivaToolStripMenuItem1});
            this.elektronskaArhivaToolStripMenuItem.Enabled = false;
            this.elektronskaArhivaToolStripMenuItem.Name = "elektronskaArhivaToolStripMenuItem";
            this.elektronskaArhivaToolStripMenuItem.Size = new System.Drawing.Size(132, 23);
            this.elektronskaArhivaToolStripMenuItem.Text = "Elektronska arhiva";
            // 
            // prijemIPregledDokumenataToolStripMenuItem
            // 
            this.prijemIPregledDokumenataToolStripMenuItem.Name = "prijemIPregledDokumenataToolStripMenuItem";
            this.prijemIPregledDokumenataToolStripMenuItem.Size = new System.Drawing.Size(254, 24);
            this.prijemIPregledDokumenataToolStripMenuItem.Text = "Prijem i pregled dokumenata";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(251, 6);
            // 
            // grupeDokumentacijeToolStripMenuItem
            // 
            this.grupeDokumentacijeToolStripMenuItem.Name = "grupeDokumentacijeToolStripMenuItem";
            this.grupeDokumentacijeToolStripMenuItem.Size = new System.Drawing.Size(254, 24);
            this.grupeDokumentacijeToolStripMenuItem.Text = "Grupe dokumentacije";
            this.grupeDokumentacijeToolStripMenuItem.Click += new System.EventHandler(this.grupeDokumentacijeToolStripMenuItem_Click);
            // 
            // podgrupeDokumentacijeToolStripMenuItem
            // 
            this.podgrupeDokumentacijeToolStripMenuItem.Name = "podgrupeDokumentacijeToolStripMenuItem";
            this.podgrupeDokumentacijeToolStripMenuItem.Size = new System.Drawing.Size(254, 24);
            this.podgrupeDokumentacijeToolStripMenuItem.Text = "Podgrupe dokumentacije";
            this.podgrupeDokumentacijeToolStripMenuItem.Click += new System.EventHandler(this.podgrupeDokumentacijeToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(251, 6);
            // 
            // elektronskaArhivaToolStripMenuItem1
            // 
            this.elektronskaArhivaToolStripMenuItem1.Name = "elektronskaArhivaToolStripMenuItem1";
            this.elektronskaArhivaToolStripMenuItem1.Size = new System.Drawing.Size(254, 24);
            this.elektronskaArhivaToolStripMenuItem1.Text = "Elektronska arhiva";
            // 
            // tabeleToolStripMenuItem
            // 
            this.tabeleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.artikliToolStripMenuItem1,
            this.grupeArtikalaToolStripMenuItem1,
            this.toolStripSeparator10,
            this.magaciniToolStripMenuItem,
            this.toolStripSeparator9,
            this.poslovniPartneriToolStripMenuItem1,
            this.toolStripSeparator11,
            this.poreskeStopeToolStripMenuItem1,
            this.toolStripSeparator12,
            this.mestaToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.toolStripSeparator13,
            this.tabelaTroškovaToolStripMenuItem});
            this.tabeleToolStripMenuItem.Name = "tabeleToolStripMenuItem";
            this.tabeleToolStripMenuItem.Size = new System.Drawing.Size(58, 23);
            this.tabeleToolStripMenuItem.Text = "Tabele";
            // 
            // artikliToolStripMenuItem1
            // 
            this.artikliToolStripMenuItem1.Name = "artikliToolStripMenuItem1";
            this.artikliToolStripMenuItem1.Size = new System.Drawing.Size(180, 24);
            this.artikliToolStripMenuItem1.Text = "Artikli";
            this.artikliToolStripMenuItem1.Click += new System.EventHandler(this.artikliToolStripMenuItem1_Click);
            // 
            // grupeArtikalaToolStripMenuItem1
            // 
            this.grupeArtikalaToolStripMenuItem1.CheckOnClick = true;
            this.grupeArtikalaToolStripMenuItem1.Name = "grupeArtikalaToolStripMenuItem1";
            this.grupeArtikalaToolStripMenuItem1.Size = new System.Drawing.Size(180, 24);
            this.grupeArtikalaToolStripMenuItem1.Text = "Grupe artikala";
            this.grupeArtikalaToolStripMenuItem1.Click += new System.EventHandler(this.grupeArtikalaToolStripMenuItem1_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(177, 6);
            // 
            // magaciniToolStripMenuItem
            // 
            this.magaciniToolStripMenuItem.Name = "magaciniToolStripMenuItem";
            this.magaciniToolStripMenuItem.Size = new System.Drawing.Size(180, 24);
            this.magaciniToolStripMenuItem.Text = "Magacini";
            this.magaciniToolStripMenuItem.Click += new System.EventHandler(this.magaciniToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(177, 6);
            // 
            // poslovniPartneriToolStripMenuItem1
            // 
            this.poslovniPartneriToolStripMenuItem1.Name = "poslovniPartneriToolStripMenuItem1";
            this.poslovniPartneriToolStripMenuItem1.Size = new System.Drawing.Size(180, 24);
            this.poslovniPartneriToolStripMenuItem1.Text = "Poslovni partneri";
            this.poslovniPartneriToolStripMenuItem1.Click += new System.EventHandler(this.poslovniPartneriToolStripMenuItem1_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(177, 6);
            // 
            // poreskeStopeToolStripMenuItem1
            // 
            this.poreskeStopeToolStripMenuItem1.Name = "poreskeStopeToolStripMenuItem1";
            this.poreskeStopeToolStripMenuItem1.Size = new System.Drawing.Size(180, 24);
            this.poreskeStopeToolStripMenuItem1.Text = "Poreske stope";
            this.poreskeStopeToolStripMenuItem1.Click += new System.EventHandler(this.poreskeStopeToolStripMenuItem1_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(177, 6);
            // 
            // mestaToolStripMenuItem1
            // 
            this.mestaToolStripMenuItem1.Name = "mestaToolStripMenuItem1";
            this.mestaToolStripMenuItem1.Size = new System.Drawing.Size(180, 24);
            this.mestaToolStripMenuItem1.Text = "Mesta";
            this.mestaToolStripMenuItem1.Click += new System.EventHandler(this.mestaToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 24);
            this.toolStripMenuItem1.Text = "Države";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(177, 6);
            // 
            // tabelaTroškovaToolStripMenuItem
            // 
            this.tabelaTroškovaToolStripMenuItem.Name = "tabelaTroškovaToolStripMenuItem";
            this.tabelaTroškovaToolStripMenuItem.Size = new System.Drawing.Size(180, 24);
            this.tabelaTroškovaToolStripMenuItem.Text = "Tabela troškova";
            this.tabelaTroškovaToolStripMenuItem.Click += new System.EventHandler(this.tabelaTroškovaToolStripMenuItem_Click);
            // 
            // izveštajiToolStripMenuItem
            // 
            this.izveštajiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fiskalneKaseToolStripMenuItem,
            this.toolStripSeparator1,
            this.specifikacijaPrometaToolStripMenuItem,
            this.specifikacijaFakturaToolStripMenuItem,
            this.karticaArtikalaToolStripMenuItem,
            this.toolStripSeparator2,
            this.pregledFinasijskiObavezaUOdnosuNaTrenutniDatumToolStripMenuItem,
            this.toolStripSeparator7,
            this.zbirniPregledFinansijskihObavezaToolStripMenuItem,
            this.toolStripSeparator8,
            this.izvodOtvorenihStavkiToolStripMenuItem});
            this.izveštajiToolStripMenuItem.Name = "izveštajiToolStripMenuItem";
            this.izveštajiToolStripMenuItem.Size = new System.Drawing.Size(69, 23);
            this.izveštajiToolStripMenuItem.Text = "Izveštaji";
            // 
            // fiskalneKaseToolStripMenuItem
            // 
            this.fiskalneKaseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.presekStanjaToolStripMenuItem,
            this.dnevniIzveštajToolStripMenuItem,
            this.periodičniIzveštajToolStripMenuItem});
            this.fiskalneKaseToolStripMenuItem.Name = "fiskalneKaseToolStripMenuItem";
            this.fiskalneKaseToolStripMenuItem.Size = new System.Drawing.Size(410, 24);
            this.fiskalneKaseToolStripMenuItem.Text = "Fiskalne kase";
            // 
            // presekStanjaToolStripMenuItem
            // 
            this.presekStanjaToolStripMenuItem.Name = "presekStanjaToolStripMenuItem";
            this.presekStanjaToolStripMenuItem.Size = new System.Drawing.Size(184, 24);
            this.presekStanjaToolStripMenuItem.Text = "Presek Stanja";
            this.presekStanjaToolStripMenuItem.Click += new System.EventHandler(this.presekStanjaToolStripMenuItem_Click);
            // 
            // dnevniIzveštajToolStripMenuItem
            // 
            this.dnevniIzveštajToolStripMenuItem.Name = "dnevniIzveštajToolStripMenuItem";
            this.dnevniIzveštajToolStripMenuItem.Size = new System.Drawing.Size(184, 24);
            this.dnevniIzveštajToolStripMenuItem.Text = "Dnevni izveštaj";
            this.dnevniIzveštajToolStripMenuItem.Click += new System.EventHandler(this.dnevniIzveštajToolStripMenuItem_Click);
            // 
            // periodičniIzveštajToolStripMenuItem
            // 
            this.periodičniIzveštajToolStripMenuItem.Name = "periodičniIzveštajToolStripMenuItem";
            this.periodičniIzveštajToolStripMenuItem.Size = new System.Drawing.Size(184, 24);
            this.periodičniIzveštajToolStripMenuItem.Text = "Periodični izveštaj";
            this.periodičniIzveštajToolStripMenuItem.Click += new System.EventHandler(this.periodičniIzveštajToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(407, 6);
            // 
            // specifikacijaPrometaToolStripMenuItem
            // 
            this.specifikacijaPrometaToolStripMenuItem.Name = "specifikacijaPrometaToolStripMenuItem";
            this.specifikacijaPrometaToolStripMenuItem.Size = new System.Drawing.Size(410, 24);
            this.specifikacijaPrometaToolStripMenuItem.Text = "Specifikacija prometa";
            this.specifikacijaPrometaToolStripMenuItem.Click += new System.EventHandler(this.specifikacijaPrometaToolStripMenuItem_Click);
            // 
            // specifikacijaFakturaToolStripMenuItem
            // 
            this.specifikacijaFakturaToolStripMenuItem.Name = "specifikacijaFakturaToolStripMenuItem";
            this.specifikacijaFakturaToolStripMenuItem.Size = new System.Drawing.Size(410, 24);
            this.specifikacijaFakturaToolStripMenuItem.Text = "Specifikacija faktura";
            this.specifikacijaFakturaToolStripMenuItem.Click += new System.EventHandler(this.specifikacijaFakturaToolStripMenuItem_Click);
            // 
            // karticaArtikalaToolStripMenuItem
            // 
            this.karticaArtikalaToolStripMenuItem.Name = "karticaArtikalaToolStripMenuItem";
            this.karticaArtikalaToolStripMenuItem.Size = new System.Drawing.Size(410, 24);
            this.karticaArtikalaToolStripMenuItem.Text = "Kartica artikala";
            this.karticaArtikalaToolStripMenuItem.Click += new System.EventHandler(this.karticaArtikalaToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(407, 6);
            // 
            // pregledFinasijskiObavezaUOdnosuNaTrenutniDatumToolStripMenuItem
            // 
            this.pregledFinasijskiObavezaUOdnosuNaTrenutniDatumToolStripMenuItem.Name = "pregledFinasijskiObavezaUOdnosuNaTrenutniDatumToolStripMenuItem";
            this.pregledFinasijskiObavezaUOdnosuNaTrenutniDatumToolStripMenuItem.Size = new System.Drawing.Size(410, 24);
            this.pregledFinasijskiObavezaUOdnosuNaTrenutniDatumToolStripMenuItem.Text = "Pregled finasijski obaveza u odnosu na trenutni datum";
            this.pregledFinasijskiObavezaUOdnosuNaTrenutniDatumToolStripMenuItem.Click += new System.EventHandler(this.pregledFinasijskiObavezaUOdnosuNaTrenutniDatumToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(407, 6);
            // 
            // zbirniPregledFinansijskihObavezaToolStripMenuItem
            // 
            this.zbirniPregledFinansijskihObavezaToolStripMenuItem.Name = "zbirniPregledFinansijskihObavezaToolStripMenuItem";
            this.zbirniPregledFinansijskihObavezaToolStripMenuItem.Size = new System.Drawing.Size(410, 24);
            this.zbirniPregledFinansijskihObavezaToolStripMenuItem.Text = "Zbirni pregled finansijskih obaveza";
            this.zbirniPregledFinansijskihObavezaToolStripMenuItem.Click += new System.EventHandler(this.zbirniPregledFinansijskihObavezaToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(407, 6);
            // 
            // izvodOtvorenihStavkiToolStripMenuItem
            // 
            this.izvodOtvorenihStavkiToolStripMenuItem.Name = "izvodOtvorenihStavkiToolStripMenuItem";
            this.izvodOtvorenihStavkiToolStripMenuItem.Size = new System.Drawing.Size(410, 24);
            this.izvodOtvorenihStavkiToolStripMenuItem.Text = "Izvod otvorenih stavki";
            this.izvodOtvorenihStavkiToolStripMenuItem.Click += new System.EventHandler(this.izvodOtvorenihStavkiToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rekalkulišiKoličineToolStripMenuItem,
            this.dnevniKepToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(52, 23);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // rekalkulišiKoličineToolStripMenuItem
            // 
            this.rekalkulišiKoličineToolStripMenuItem.Name = "rekalkulišiKoličineToolStripMenuItem";
            this.rekalkulišiKoličineToolStripMenuItem.Size = new System.Drawing.Size(189, 24);
            this.rekalkulišiKoličineToolStripMenuItem.Text = "Rekalkuliši količine";
            this.rekalkulišiKoličineToolStripMenuItem.Click += new System.EventHandler(this.rekalkulišiKoličineToolStripMenuItem_Click);
            // 
            // prozoriToolStripMenuItem
            // 
            this.prozoriToolStripMenuItem.Name = "prozoriToolStripMenuItem";
            this.prozoriToolStripMenuItem.Size = new System.Drawing.Size(64, 23);
            this.prozoriToolStripMenuItem.Text = "Prozori";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Location = new System.Drawing.Point(18, 51);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(580, 579);
            this.panel1.TabIndex = 12;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel1.Controls.Add(this.metroLabel1);
            this.splitContainer1.Panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView);
            this.splitContainer1.Size = new System.Drawing.Size(580, 579);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackgroundImage = global::serviceVehicle.Properties.Resources.error;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Location = new System.Drawing.Point(558, 4);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(18, 18);
            this.button1.TabIndex = 1;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(4, 4);
            this.metroLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(361, 18);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "Pregled finasijski obaveza u odnosu na trenutni datum";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.Size = new System.Drawing.Size(580, 548);
            this.dataGridView.TabIndex = 1;
            // 
            // myPalette
            // 
            this.myPalette.FormStyles.FormMain.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(28, 27, 36);
            this.myPalette.FormStyles.FormMain.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(28, 27, 36);
            this.myPalette.FormStyles.FormMain.StateCommon.Back.ColorAlign = ComponentFactory.Krypton.Toolkit.PaletteRectangleAlign.Form;
            this.myPalette.FormStyles.FormMain.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(28, 27, 36);
            this.myPalette.FormStyles.FormMain.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(28, 27, 36);
            this.myPalette.FormStyles.FormMain.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.myPalette.FormStyles.FormMain.StateCommon.Border.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(28, 27, 36);
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(28, 27, 36);
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(28, 27, 36);
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.Border.Color2 = System.Drawing.Color.FromArgb(28, 27, 36);
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.ButtonEdgeInset = 12;
            // 
            // picBox
            // 
            this.picBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.picBox.Image = global::serviceVehicle.Properties.Resources.bottom;
            this.picBox.Location = new System.Drawing.Point(0, 727);
            this.picBox.Margin = new System.Windows.Forms.Padding(0);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(1350, 2);
            this.picBox.TabIndex = 14;
            this.picBox.TabStop = false;
            // 
            // dnevniKepToolStripMenuItem
            // 
            this.dnevniKepToolStripMenuItem.Name = "dnevniKepToolStripMenuItem";
            this.dnevniKepToolStripMenuItem.Size = new System.Drawing.Size(189, 24);
            this.dnevniKepToolStripMenuItem.Text = "dnevni - kep";
            this.dnevniKepToolStripMenuItem.Click += new System.EventHandler(this.dnevniKepToolStripMenuItem_Click);
            // 
            // startUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1350, 729);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.picBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(28, 27, 36);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "startUp";
            this.Text = "Service";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem naloziToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem faktureToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem zbirneFaktureToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem prijemneKalkulacijeToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem nivelacijeToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem radniNaloziOtpremniceToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem evidencijePlaćanjaToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem profaktureToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tabeleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem artikliToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem grupeArtikalaToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem magaciniToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem poslovniPartneriToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem poreskeStopeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem mestaToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem prozoriToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem izveštajiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fiskalneKaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem presekStanjaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dnevniIzveštajToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem periodičniIzveštajToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem specifikacijaPrometaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem specifikacijaFakturaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem karticaArtikalaToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label metroLabel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripMenuItem pregledFinasijskiObavezaUOdnosuNaTrenutniDatumToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem evidentiranjePopisaToolStripMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonPalette myPalette;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem pregledIzdatihFiskalnihIsečakaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem elektronskaArhivaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem prijemIPregledDokumenataToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem grupeDokumentacijeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem podgrupeDokumentacijeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rekalkulišiKoličineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem elektronskaArhivaToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem knjigePrometaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem knjigaEvidencijePrometaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem knjigaOOstvarenomPrometuToolStripMenuItem;
        private System.Windows.Forms.PictureBox picBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem zbirniPregledFinansijskihObavezaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem izvodOtvorenihStavkiToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem tabelaTroškovaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dnevniKepToolStripMenuItem;
    }
}
