namespace serviceVehicle
{
    partial class arhiva_arhiva_pod_grupe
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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(arhiva_arhiva_pod_grupe));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.trazi = new System.Windows.Forms.TextBox();
            this._trazi = new System.Windows.Forms.Button();
            this.dgGrupe = new MetroFramework.Controls.MetroGrid();
            this._unID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._Sifra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._Naziv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.broj_saglasnosti = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rok_cuvanja = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.klas_oznaka = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.sifra_grupe = new System.Windows.Forms.TextBox();
            this.naziv = new System.Windows.Forms.TextBox();
            this.metroLabel3 = new System.Windows.Forms.Label();
            this.grpDoc = new System.Windows.Forms.ComboBox();
            this.metroLabel1 = new System.Windows.Forms.Label();
            this.otkazi = new System.Windows.Forms.Button();
            this.izmeniSlog = new System.Windows.Forms.Button();
            this.upisiSlog = new System.Windows.Forms.Button();
            this.metroLabel2 = new System.Windows.Forms.Label();
            this.endBtn = new System.Windows.Forms.Button();
            this.noviArt = new System.Windows.Forms.Button();
            this.myPalette = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGrupe)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.endBtn);
            this.splitContainer1.Panel2.Controls.Add(this.noviArt);
            this.splitContainer1.Size = new System.Drawing.Size(867, 577);
            this.splitContainer1.SplitterDistance = 516;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.splitContainer2.Panel1.Controls.Add(this.trazi);
            this.splitContainer2.Panel1.Controls.Add(this._trazi);
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.splitContainer2.Panel2.Controls.Add(this.dgGrupe);
            this.splitContainer2.Panel2.Controls.Add(this.broj_saglasnosti);
            this.splitContainer2.Panel2.Controls.Add(this.label3);
            this.splitContainer2.Panel2.Controls.Add(this.rok_cuvanja);
            this.splitContainer2.Panel2.Controls.Add(this.label2);
            this.splitContainer2.Panel2.Controls.Add(this.klas_oznaka);
            this.splitContainer2.Panel2.Controls.Add(this.label1);
            this.splitContainer2.Panel2.Controls.Add(this.sifra_grupe);
            this.splitContainer2.Panel2.Controls.Add(this.naziv);
            this.splitContainer2.Panel2.Controls.Add(this.metroLabel3);
            this.splitContainer2.Panel2.Controls.Add(this.grpDoc);
            this.splitContainer2.Panel2.Controls.Add(this.metroLabel1);
            this.splitContainer2.Panel2.Controls.Add(this.otkazi);
            this.splitContainer2.Panel2.Controls.Add(this.izmeniSlog);
            this.splitContainer2.Panel2.Controls.Add(this.upisiSlog);
            this.splitContainer2.Panel2.Controls.Add(this.metroLabel2);
            this.splitContainer2.Size = new System.Drawing.Size(867, 516);
            this.splitContainer2.SplitterDistance = 47;
            this.splitContainer2.SplitterWidth = 6;
            this.splitContainer2.TabIndex = 0;
            // 
            // trazi
            // 
            this.trazi.Location = new System.Drawing.Point(12, 10);
            this.trazi.Name = "trazi";
            this.trazi.Size = new System.Drawing.Size(399, 24);
            this.trazi.TabIndex = 79;
            // 
            // _trazi
            // 
            this._trazi.BackgroundImage = global::serviceVehicle.Properties.Resources.icons8_search_48;
            this._trazi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._trazi.Location = new System.Drawing.Point(436, 6);
            this._trazi.Margin = new System.Windows.Forms.Padding(4);
            this._trazi.Name = "_trazi";
            this._trazi.Size = new System.Drawing.Size(32, 32);
            this._trazi.TabIndex = 2;
            this._trazi.Click += new System.EventHandler(this._trazi_Click);
            // 
            // dgGrupe
            // 
            this.dgGrupe.AllowUserToAddRows = false;
            this.dgGrupe.AllowUserToDeleteRows = false;
            this.dgGrupe.AllowUserToOrderColumns = true;
            this.dgGrupe.AllowUserToResizeRows = false;
            this.dgGrupe.BackgroundColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dgGrupe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgGrupe.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgGrupe.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            headerStyle.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headerStyle.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            headerStyle.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            headerStyle.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgGrupe.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgGrupe.ColumnHeadersHeight = 28;
            this.dgGrupe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._unID,
            this._Sifra,
            this._Naziv,
            this.Column1,
            this.Column2});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            cellStyle.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            cellStyle.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            cellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgGrupe.DefaultCellStyle = cellStyle;
            this.dgGrupe.EnableHeadersVisualStyles = false;
            this.dgGrupe.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgGrupe.GridColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dgGrupe.Location = new System.Drawing.Point(651, 27);
            this.dgGrupe.Margin = new System.Windows.Forms.Padding(4);
            this.dgGrupe.MultiSelect = false;
            this.dgGrupe.Name = "dgGrupe";
            this.dgGrupe.ReadOnly = true;
            this.dgGrupe.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.Color.FromArgb(0, 174, 219);
            rowHeaderStyle.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            rowHeaderStyle.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            rowHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(0, 198, 247);
            rowHeaderStyle.SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17);
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgGrupe.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgGrupe.RowHeadersVisible = false;
            this.dgGrupe.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgGrupe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgGrupe.Size = new System.Drawing.Size(203, 109);
            this.dgGrupe.TabIndex = 20;
            this.dgGrupe.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // _unID
            // 
            this._unID.DataPropertyName = "id";
            this._unID.HeaderText = "_unID";
            this._unID.Name = "_unID";
            this._unID.ReadOnly = true;
            this._unID.Visible = false;
            // 
            // _Sifra
            // 
            this._Sifra.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._Sifra.DataPropertyName = "sifra_podgrupe";
            this._Sifra.HeaderText = "Šifra podgrupe";
            this._Sifra.Name = "_Sifra";
            this._Sifra.ReadOnly = true;
            // 
            // _Naziv
            // 
            this._Naziv.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._Naziv.DataPropertyName = "naziv_podgrupe";
            this._Naziv.FillWeight = 150F;
            this._Naziv.HeaderText = "Naziv podgrupe";
            this._Naziv.Name = "_Naziv";
            this._Naziv.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DataPropertyName = "naziv_grupe";
            this.Column1.FillWeight = 150F;
            this.Column1.HeaderText = "Naziv grupe";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.DataPropertyName = "klasifikaciona_oznaka";
            this.Column2.HeaderText = "Klas. oznaka";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // broj_saglasnosti
            // 
            this.broj_saglasnosti.Location = new System.Drawing.Point(169, 319);
            this.broj_saglasnosti.Name = "broj_saglasnosti";
            this.broj_saglasnosti.Size = new System.Drawing.Size(217, 24);
            this.broj_saglasnosti.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(51, 322);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 18);
            this.label3.TabIndex = 84;
            this.label3.Text = "Broj saglasnosti";
            // 
            // rok_cuvanja
            // 
            this.rok_cuvanja.Location = new System.Drawing.Point(148, 274);
            this.rok_cuvanja.Name = "rok_cuvanja";
            this.rok_cuvanja.Size = new System.Drawing.Size(217, 24);
            this.rok_cuvanja.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(51, 277);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 18);
            this.label2.TabIndex = 82;
            this.label2.Text = "Rok čuvanja";
            // 
            // klas_oznaka
            // 
            this.klas_oznaka.Location = new System.Drawing.Point(210, 222);
            this.klas_oznaka.Name = "klas_oznaka";
            this.klas_oznaka.Size = new System.Drawing.Size(258, 24);
            this.klas_oznaka.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(51, 225);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 18);
            this.label1.TabIndex = 80;
            this.label1.Text = "Klasifikaciona oznaka";
            // 
            // sifra_grupe
            // 
            this.sifra_grupe.Location = new System.Drawing.Point(162, 112);
            this.sifra_grupe.Name = "sifra_grupe";
            this.sifra_grupe.Size = new System.Drawing.Size(203, 24);
            this.sifra_grupe.TabIndex = 1;
            // 
            // naziv
            // 
            this.naziv.Location = new System.Drawing.Point(169, 166);
            this.naziv.Name = "naziv";
            this.naziv.Size = new System.Drawing.Size(399, 24);
            this.naziv.TabIndex = 2;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(51, 27);
            this.metroLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(149, 18);
            this.metroLabel3.TabIndex = 78;
            this.metroLabel3.Text = "Grupa dokumentacije";
            // 
            // grpDoc
            // 
            this.grpDoc.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.grpDoc.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.grpDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDoc.FormattingEnabled = true;
            this.grpDoc.Location = new System.Drawing.Point(51, 58);
            this.grpDoc.Margin = new System.Windows.Forms.Padding(4);
            this.grpDoc.Name = "grpDoc";
            this.grpDoc.Size = new System.Drawing.Size(541, 26);
            this.grpDoc.TabIndex = 0;
            this.grpDoc.SelectedIndexChanged += new System.EventHandler(this.pp_box_SelectedIndexChanged);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(51, 115);
            this.metroLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(104, 18);
            this.metroLabel1.TabIndex = 22;
            this.metroLabel1.Text = "Šifra podgrupe";
            // 
            // otkazi
            // 
            this.otkazi.Location = new System.Drawing.Point(717, 379);
            this.otkazi.Margin = new System.Windows.Forms.Padding(4);
            this.otkazi.Name = "otkazi";
            this.otkazi.Size = new System.Drawing.Size(112, 32);
            this.otkazi.TabIndex = 8;
            this.otkazi.Text = "Otkaži";
            this.otkazi.Click += new System.EventHandler(this.otkazi_Click);
            // 
            // izmeniSlog
            // 
            this.izmeniSlog.Location = new System.Drawing.Point(36, 379);
            this.izmeniSlog.Margin = new System.Windows.Forms.Padding(4);
            this.izmeniSlog.Name = "izmeniSlog";
            this.izmeniSlog.Size = new System.Drawing.Size(112, 32);
            this.izmeniSlog.TabIndex = 6;
            this.izmeniSlog.Text = "Upiši";
            this.izmeniSlog.Click += new System.EventHandler(this.izmeniSlog_Click);
            // 
            // upisiSlog
            // 
            this.upisiSlog.Location = new System.Drawing.Point(181, 379);
            this.upisiSlog.Margin = new System.Windows.Forms.Padding(4);
            this.upisiSlog.Name = "upisiSlog";
            this.upisiSlog.Size = new System.Drawing.Size(112, 32);
            this.upisiSlog.TabIndex = 7;
            this.upisiSlog.Text = "Upiši";
            this.upisiSlog.Click += new System.EventHandler(this.upisiSlog_Click);
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(51, 172);
            this.metroLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(111, 18);
            this.metroLabel2.TabIndex = 2;
            this.metroLabel2.Text = "Naziv podgrupe";
            // 
            // endBtn
            // 
            this.endBtn.Location = new System.Drawing.Point(750, 4);
            this.endBtn.Margin = new System.Windows.Forms.Padding(4);
            this.endBtn.Name = "endBtn";
            this.endBtn.Size = new System.Drawing.Size(112, 32);
            this.endBtn.TabIndex = 1;
            this.endBtn.Text = "Zatvori";
            this.endBtn.Click += new System.EventHandler(this.endBtn_Click);
            // 
            // noviArt
            // 
            this.noviArt.Location = new System.Drawing.Point(18, 4);
            this.noviArt.Margin = new System.Windows.Forms.Padding(4);
            this.noviArt.Name = "noviArt";
            this.noviArt.Size = new System.Drawing.Size(112, 32);
            this.noviArt.TabIndex = 0;
            this.noviArt.Text = "Novi";
            this.noviArt.Click += new System.EventHandler(this.noviArt_Click);
            // 
            // myPalette
            // 
            this.myPalette.FormStyles.FormMain.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(250, 250, 252);
            this.myPalette.FormStyles.FormMain.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(250, 250, 252);
            this.myPalette.FormStyles.FormMain.StateCommon.Border.Color1 = System.Drawing.Color.Black;
            this.myPalette.FormStyles.FormMain.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.myPalette.FormStyles.FormMain.StateCommon.Border.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(250, 250, 252);
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(250, 250, 252);
            this.myPalette.HeaderStyles.HeaderForm.StateCommon.ButtonEdgeInset = 12;
            // 
            // arhiva_arhiva_pod_grupe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 577);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "arhiva_arhiva_pod_grupe";
            this.Palette = this.myPalette;
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Custom;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "eArhiva -Podgrupe dokumentacije";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgGrupe)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private MetroFramework.Controls.MetroGrid dgGrupe;
        private System.Windows.Forms.Button otkazi;
        private System.Windows.Forms.Button izmeniSlog;
        private System.Windows.Forms.Button upisiSlog;
        private System.Windows.Forms.Label metroLabel2;
        private System.Windows.Forms.Button endBtn;
        private System.Windows.Forms.Button noviArt;
        private System.Windows.Forms.Button _trazi;
        private System.Windows.Forms.Label metroLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPalette myPalette;
        private System.Windows.Forms.Label metroLabel3;
        private System.Windows.Forms.ComboBox grpDoc;
        private System.Windows.Forms.TextBox trazi;
        private System.Windows.Forms.TextBox sifra_grupe;
        private System.Windows.Forms.TextBox naziv;
        private System.Windows.Forms.TextBox broj_saglasnosti;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox rok_cuvanja;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox klas_oznaka;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn _unID;
        private System.Windows.Forms.DataGridViewTextBoxColumn _Sifra;
        private System.Windows.Forms.DataGridViewTextBoxColumn _Naziv;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
    }
}
