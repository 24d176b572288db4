namespace serviceVehicle
{
    partial class artikli
    {
        private System.Windows.Forms.Button lager;

        private void InitializeComponent()
        {
            this.lager = new System.Windows.Forms.Button();
            // 
            // lager
            // 
            this.lager.Location = new System.Drawing.Point(392, 8);
            this.lager.Name = "lager";
            this.lager.Size = new System.Drawing.Size(130, 32);
            this.lager.TabIndex = 3;
            this.lager.Text = "Lager lista";
            this.lager.Click += new System.EventHandler(this.lager_Click);
            this.panelDugmad.Controls.Add(this.lager);
            // 
            // artikli
            // 
            this.Name = "artikli";
        }
    }
}
