/*
 * Recomputes the stock of every article: a click loads all article IDs, then runs proracunajZalihu
 * on each in turn on the UI thread, reporting progress in the bar and label.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace serviceVehicle
{
    /// <summary>Tools › Rekalkuliši količine: the stock (lager) of every article recomputed with proracunajZalihu.</summary>
    public partial class rekalkulisi_kolicina : KryptonForm
    {
        private variable myVar = new variable();

        public rekalkulisi_kolicina()
        {
            InitializeComponent();
        }

        private void startBtn_Click(object sender, EventArgs e)
        {
            // With no articles the loop is skipped and the completion message still shows.
            List<string> artikli = zajednicko.idovi("SELECT _unID FROM artikli order by _unID");
            // Disabled because DoEvents below would otherwise let a second click start a nested
            // run.
            startBtn.Enabled = false;
            progressBar.Maximum = artikli.Count;
            for (int i = 0; i < artikli.Count; i++)
            {
                myVar.proracunajZalihu(artikli[i]);
                progressBar.Value = i + 1;
                statusLbl.Text = string.Format("Obrađeno {0} od {1} artikala", i + 1, artikli.Count);
                // Without this the bar and label would not redraw until the loop ends.
                Application.DoEvents();
            }
            startBtn.Enabled = true;
            MessageBox.Show("Rekalkulacija količina je završena.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
