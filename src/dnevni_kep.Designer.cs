namespace serviceVehicle
{
    partial class dnevni_kep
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
            this.label15 = new System.Windows.Forms.Label();
            this._datum = new System.Windows.Forms.DateTimePicker();
            this.knjiziBtn = new System.Windows.Forms.Button();
            this.btnZatvori = new System.Windows.Forms.Button();
            this.dgKep = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgKep)).BeginInit();
            this.SuspendLayout();
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 15);
            this.label15.Name = "label15";
            this.label15.Text = "Datum";
            // 
            // _datum
            // 
            this._datum.CustomFormat = "dd.MM.yyyy";
            this._datum.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._datum.Location = new System.Drawing.Point(20, 41);
            this._datum.Name = "_datum";
            this._datum.Size = new System.Drawing.Size(150, 24);
            this._datum.TabIndex = 0;
            // 
            // knjiziBtn
            // 
            this.knjiziBtn.Location = new System.Drawing.Point(190, 37);
            this.knjiziBtn.Name = "knjiziBtn";
            this.knjiziBtn.Size = new System.Drawing.Size(112, 32);
            this.knjiziBtn.TabIndex = 1;
            this.knjiziBtn.Text = "Knjiži";
            this.knjiziBtn.Click += new System.EventHandler(this.knjiziBtn_Click);
            // 
            // btnZatvori
            // 
            this.btnZatvori.Location = new System.Drawing.Point(828, 37);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(112, 32);
            this.btnZatvori.TabIndex = 2;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // dgKep
            // 
            this.dgKep.AllowUserToAddRows = false;
            this.dgKep.AllowUserToDeleteRows = false;
            this.dgKep.ReadOnly = true;
            this.dgKep.MultiSelect = false;
            this.dgKep.RowHeadersVisible = false;
            this.dgKep.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgKep.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgKep.Location = new System.Drawing.Point(20, 85);
            this.dgKep.Name = "dgKep";
            this.dgKep.Size = new System.Drawing.Size(920, 400);
            this.dgKep.TabIndex = 3;
            // 
            // dnevni_kep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 505);
            this.Controls.Add(this.label15);
            this.Controls.Add(this._datum);
            this.Controls.Add(this.knjiziBtn);
            this.Controls.Add(this.btnZatvori);
            this.Controls.Add(this.dgKep);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "dnevni_kep";
            this.Text = "Dnevni KEP";
            ((System.ComponentModel.ISupportInitialize)(this.dgKep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker _datum;
        private System.Windows.Forms.Button knjiziBtn;
        private System.Windows.Forms.Button btnZatvori;
        private System.Windows.Forms.DataGridView dgKep;
    }
}
