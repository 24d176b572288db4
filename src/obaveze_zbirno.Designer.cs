namespace serviceVehicle
{
    partial class obaveze_zbirno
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
            this.dgObaveze = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.odDatuma = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.doDatuma = new System.Windows.Forms.DateTimePicker();
            this.btnStampa = new System.Windows.Forms.Button();
            this.btnZatvori = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgObaveze)).BeginInit();
            this.SuspendLayout();
            // 
            // dgObaveze
            // 
            this.dgObaveze.AllowUserToAddRows = false;
            this.dgObaveze.AllowUserToDeleteRows = false;
            this.dgObaveze.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgObaveze.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgObaveze.Location = new System.Drawing.Point(12, 12);
            this.dgObaveze.MultiSelect = false;
            this.dgObaveze.Name = "dgObaveze";
            this.dgObaveze.ReadOnly = true;
            this.dgObaveze.RowHeadersVisible = false;
            this.dgObaveze.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgObaveze.Size = new System.Drawing.Size(760, 400);
            this.dgObaveze.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 430);
            this.label1.Name = "label1";
            this.label1.Text = "Od";
            // 
            // odDatuma
            // 
            this.odDatuma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.odDatuma.CustomFormat = "dd.MM.yyyy";
            this.odDatuma.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.odDatuma.Location = new System.Drawing.Point(42, 427);
            this.odDatuma.Name = "odDatuma";
            this.odDatuma.Size = new System.Drawing.Size(110, 20);
            this.odDatuma.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(167, 430);
            this.label2.Name = "label2";
            this.label2.Text = "Do";
            // 
            // doDatuma
            // 
            this.doDatuma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.doDatuma.CustomFormat = "dd.MM.yyyy";
            this.doDatuma.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.doDatuma.Location = new System.Drawing.Point(197, 427);
            this.doDatuma.Name = "doDatuma";
            this.doDatuma.Size = new System.Drawing.Size(110, 20);
            this.doDatuma.TabIndex = 2;
            // 
            // btnStampa
            // 
            this.btnStampa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStampa.Location = new System.Drawing.Point(325, 423);
            this.btnStampa.Name = "btnStampa";
            this.btnStampa.Size = new System.Drawing.Size(160, 27);
            this.btnStampa.TabIndex = 3;
            this.btnStampa.Text = "Štampa - svi komintenti";
            this.btnStampa.Click += new System.EventHandler(this.btnStampa_Click);
            // 
            // btnZatvori
            // 
            this.btnZatvori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZatvori.Location = new System.Drawing.Point(672, 423);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(100, 27);
            this.btnZatvori.TabIndex = 4;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // obaveze_zbirno
            // 
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Controls.Add(this.dgObaveze);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.odDatuma);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.doDatuma);
            this.Controls.Add(this.btnStampa);
            this.Controls.Add(this.btnZatvori);
            this.Name = "obaveze_zbirno";
            this.Text = "Zbirni pregled finansijskih obaveza";
            ((System.ComponentModel.ISupportInitialize)(this.dgObaveze)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgObaveze;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker odDatuma;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker doDatuma;
        private System.Windows.Forms.Button btnStampa;
        private System.Windows.Forms.Button btnZatvori;
    }
}
