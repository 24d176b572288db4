namespace serviceVehicle
{
    partial class nivelacije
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
            this.closeAll = new System.Windows.Forms.Button();
            this.dgNivelacije = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.dgStavke = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgNivelacije)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStavke)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Size = new System.Drawing.Size(100, 17);
            this.label1.Name = "label1";
            this.label1.Text = "Nivelacije";
            // 
            // closeAll
            // 
            this.closeAll.Click += new System.EventHandler(this.closeAll_Click);
            this.closeAll.Location = new System.Drawing.Point(1050, 10);
            this.closeAll.Size = new System.Drawing.Size(100, 27);
            this.closeAll.Name = "closeAll";
            this.closeAll.TabIndex = 0;
            this.closeAll.Text = "Izlaz";
            // 
            // dgNivelacije
            // 
            this.dgNivelacije.AllowUserToAddRows = false;
            this.dgNivelacije.AllowUserToDeleteRows = false;
            this.dgNivelacije.ReadOnly = true;
            this.dgNivelacije.MultiSelect = false;
            this.dgNivelacije.RowHeadersVisible = false;
            this.dgNivelacije.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgNivelacije.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgNivelacije.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgNivelacije_CellClick);
            this.dgNivelacije.Location = new System.Drawing.Point(10, 45);
            this.dgNivelacije.Size = new System.Drawing.Size(1140, 300);
            this.dgNivelacije.Name = "dgNivelacije";
            this.dgNivelacije.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 360);
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Name = "label2";
            this.label2.Text = "Stavke nivelacije";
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
            this.dgStavke.Location = new System.Drawing.Point(10, 385);
            this.dgStavke.Size = new System.Drawing.Size(1140, 300);
            this.dgStavke.Name = "dgStavke";
            this.dgStavke.TabIndex = 2;
            // 
            // nivelacije
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1160, 700);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.closeAll);
            this.Controls.Add(this.dgNivelacije);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgStavke);
            this.Name = "nivelacije";
            this.Text = "Nivelacije";
            ((System.ComponentModel.ISupportInitialize)(this.dgNivelacije)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgStavke)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button closeAll;
        private System.Windows.Forms.DataGridView dgNivelacije;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgStavke;
    }
}
