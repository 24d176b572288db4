/*
 * Lets the user pick a business partner and runs printIOS for that partner, then shows where the
 * PDF is expected. The constructor fills ppBox from pp ordered by nazivfirme, and btnIOS_Click
 * uses the combo's SelectedIndex to look up the id that napuni returned.
 */
namespace serviceVehicle
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using ComponentFactory.Krypton.Toolkit;

    /// <summary>
    /// Izvod otvorenih stavki: printIOS for the chosen partner, which saves the PDF in the folder
    /// ios_&lt;firma&gt; at the root of the program's drive.
    /// </summary>
    public partial class ios : KryptonForm
    {
        private variable myVar = new variable();
        private string[] idPartnera = new string[0];

        public ios()
        {
            InitializeComponent();
            idPartnera = zajednicko.napuni(ppBox, "select id, nazivfirme from pp order by nazivfirme", rd => rd["nazivfirme"].ToString(), null);
        }

        private void btnIOS_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, so this guard stops idPartnera from
            // being indexed with -1.
            if (ppBox.SelectedIndex < 0)
            {
                MessageBox.Show("Izaberite poslovnog partnera.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            myVar.printIOS(idPartnera[ppBox.SelectedIndex]);
            // This path is only displayed: the program's drive root, then ios_ plus firma without
            // spaces, then the partner name without spaces.
            string folder = Path.Combine(Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory), "ios_" + variable.firma.Replace(" ", ""));
            MessageBox.Show("Izvod otvorenih stavki je urađen: " + Path.Combine(folder, ppBox.Text.Replace(" ", "") + ".pdf"), "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnZatvori_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
    }
}
