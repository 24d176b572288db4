/*
 * Lists every nivelacija in dgNivelacije, newest id first, and when a row is clicked, fills
 * dgStavke with that document's lines. Each line is joined to its article for the code and name.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace serviceVehicle
{
    /// <summary>
    /// Nivelacije: the price-level documents that calculations and invoices create
    /// (variable.odradiNivelaciju, checkNiv), with the lines (stNivelacije) of the selected one.
    /// </summary>
    public partial class nivelacije : KryptonForm
    {
        public nivelacije()
        {
            InitializeComponent();
            zajednicko.prikazi(dgNivelacije, "select * from nivelacijeview order by id desc");
        }

        private void dgNivelacije_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a column header gives RowIndex -1, and Rows[-1] would throw, so header
            // clicks are ignored.
            if (e.RowIndex < 0)
                return;
            // The left join keeps lines whose idArt matches no artikli._unID, with an empty code
            // and name. The clicked row's id cell becomes @id.
            zajednicko.prikazi(dgStavke, "select a.id as sifra, a.naziv, s.porStopa, s.kolicina, s.stCena, s.nMPCena, s.stMPVrednost, s.nMPVrednost, s.razMPVrednosti, s.stPDV, s.nPDV, s.razPDV from stnivelacije s left join artikli a on a._unID = s.idArt where s.idNivelacije = @id order by s.id",
                "@id", dgNivelacije.Rows[e.RowIndex].Cells["id"].Value);
        }

        private void closeAll_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
