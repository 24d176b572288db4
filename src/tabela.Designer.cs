namespace serviceVehicle
{
    partial class tabela
    {
        private System.ComponentModel.IContainer components = null;
        protected MetroFramework.Controls.MetroGrid grid;
        protected System.Windows.Forms.Panel panelPolja;
        protected System.Windows.Forms.Panel panelDugmad;
        private System.Windows.Forms.Button nov;
        private System.Windows.Forms.Button sacuvaj;
        private System.Windows.Forms.Button obrisi;
        private System.Windows.Forms.Button zatvori;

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
            this.grid = new MetroFramework.Controls.MetroGrid();
            this.panelPolja = new System.Windows.Forms.Panel();
            this.panelDugmad = new System.Windows.Forms.Panel();
            this.nov = new System.Windows.Forms.Button();
            this.sacuvaj = new System.Windows.Forms.Button();
            this.obrisi = new System.Windows.Forms.Button();
            this.zatvori = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panelDugmad.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.TabIndex = 2;
            this.grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            this.grid.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.grid_DataBindingComplete);
            // 
            // panelPolja
            // 
            this.panelPolja.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.panelPolja.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPolja.Name = "panelPolja";
            this.panelPolja.Size = new System.Drawing.Size(1000, 172);
            this.panelPolja.TabIndex = 0;
            // 
            // panelDugmad
            // 
            this.panelDugmad.Controls.Add(this.nov);
            this.panelDugmad.Controls.Add(this.sacuvaj);
            this.panelDugmad.Controls.Add(this.obrisi);
            this.panelDugmad.Controls.Add(this.zatvori);
            this.panelDugmad.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDugmad.Name = "panelDugmad";
            this.panelDugmad.Size = new System.Drawing.Size(1000, 48);
            this.panelDugmad.TabIndex = 1;
            // 
            // nov
            // 
            this.nov.Location = new System.Drawing.Point(12, 8);
            this.nov.Name = "nov";
            this.nov.Size = new System.Drawing.Size(110, 32);
            this.nov.TabIndex = 0;
            this.nov.Text = "Nov";
            this.nov.Click += new System.EventHandler(this.nov_Click);
            // 
            // sacuvaj
            // 
            this.sacuvaj.Location = new System.Drawing.Point(132, 8);
            this.sacuvaj.Name = "sacuvaj";
            this.sacuvaj.Size = new System.Drawing.Size(110, 32);
            this.sacuvaj.TabIndex = 1;
            this.sacuvaj.Text = "Sačuvaj";
            this.sacuvaj.Click += new System.EventHandler(this.sacuvaj_Click);
            // 
            // obrisi
            // 
            this.obrisi.Location = new System.Drawing.Point(252, 8);
            this.obrisi.Name = "obrisi";
            this.obrisi.Size = new System.Drawing.Size(110, 32);
            this.obrisi.TabIndex = 2;
            this.obrisi.Text = "Obriši";
            this.obrisi.Click += new System.EventHandler(this.obrisi_Click);
            // 
            // zatvori
            // 
            this.zatvori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zatvori.Location = new System.Drawing.Point(878, 8);
            this.zatvori.Name = "zatvori";
            this.zatvori.Size = new System.Drawing.Size(110, 32);
            this.zatvori.TabIndex = 4;
            this.zatvori.Text = "Zatvori";
            this.zatvori.Click += new System.EventHandler(this.zatvori_Click);
            // 
            // tabela
            // 
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panelPolja);
            this.Controls.Add(this.panelDugmad);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "tabela";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Service 2024";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panelDugmad.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
