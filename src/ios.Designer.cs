namespace serviceVehicle
{
    partial class ios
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
            this.ppBox = new System.Windows.Forms.ComboBox();
            this.btnIOS = new System.Windows.Forms.Button();
            this.btnZatvori = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Poslovni partner";
            // 
            // ppBox
            // 
            this.ppBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ppBox.Location = new System.Drawing.Point(120, 15);
            this.ppBox.Name = "ppBox";
            this.ppBox.Size = new System.Drawing.Size(300, 21);
            this.ppBox.TabIndex = 0;
            // 
            // btnIOS
            // 
            this.btnIOS.Location = new System.Drawing.Point(120, 50);
            this.btnIOS.Name = "btnIOS";
            this.btnIOS.Size = new System.Drawing.Size(190, 27);
            this.btnIOS.TabIndex = 1;
            this.btnIOS.Text = "Izvod otvorenih stavki";
            this.btnIOS.Click += new System.EventHandler(this.btnIOS_Click);
            // 
            // btnZatvori
            // 
            this.btnZatvori.Location = new System.Drawing.Point(320, 50);
            this.btnZatvori.Name = "btnZatvori";
            this.btnZatvori.Size = new System.Drawing.Size(100, 27);
            this.btnZatvori.TabIndex = 2;
            this.btnZatvori.Text = "Zatvori";
            this.btnZatvori.Click += new System.EventHandler(this.btnZatvori_Click);
            // 
            // ios
            // 
            this.ClientSize = new System.Drawing.Size(440, 95);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ppBox);
            this.Controls.Add(this.btnIOS);
            this.Controls.Add(this.btnZatvori);
            this.Name = "ios";
            this.Text = "Izvod otvorenih stavki";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ppBox;
        private System.Windows.Forms.Button btnIOS;
        private System.Windows.Forms.Button btnZatvori;
    }
}
