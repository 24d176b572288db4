/*
 * Opens the main window and checks what it lists and what its menu does. A supplier obligation due
 * in five days must appear in its grid, every menu handler must open its form as exactly one MDI
 * child, and two reports must print. Each window is created and shown inside T.Ui. The print test
 * instead shares one window across two T.Printed calls, which must therefore run in order.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace serviceVehicle.Tests
{
    /// <summary>The main window: the obligations due and the menu.</summary>
    public class StartUpTests
    {
        [Fact]
        public void Main_window_shows_an_obligation_due_within_ten_days()
        {
            string partner = T.U("Dobavljac ");
            int idPP = T.Id("insert into pp (nazivfirme, pib, tip) values (@n, '100200300', 'O'); select max(id) from pp", "@n", partner);
            string dok = T.U("UF-");
            // An amount of 250 on the potrazuje side, due in 5 days; the grid must show it as
            // -250.00.
            T.Sql("insert into uplate (idPP, datumDokumenta, datumKnjizenja, datumDospecaObaveze, opisDokumenta, brDokVeze, potrazuje, tip) " +
                  "values (@p, curdate(), curdate(), curdate() + interval 5 day, 'Ulazna faktura', @d, 250, 'K')", "@p", idPP, "@d", dok);
            var red = T.Ui(() =>
            {
                using (var f = new startUp())
                {
                    f.Show();
                    // Each row becomes its cell values joined by |, and the row holding the
                    // document number is picked, or null if there is none.
                    return T.Ctl<DataGridView>(f, "dataGridView").Rows.Cast<DataGridViewRow>()
                        .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).FirstOrDefault(r => r.Contains(dok));
                }
            });
            // The expected row is the due date as dd.MM.yyyy, then the partner, the document and
            // the amount with its sign flipped.
            Assert.Equal(System.DateTime.Today.AddDays(5).ToString("dd.MM.yyyy") + "|" + partner + "|" + dok + "|-250.00", red);
        }

        [Fact]
        public void Every_menu_item_opens_its_form_once()
        {
            // Each menu handler is paired with the type name of the form it must open.
            var meni = new (string handler, string forma)[]
            {
                ("faktureToolStripMenuItem2_Click", "fakture"), ("zbirneFaktureToolStripMenuItem2_Click", "zbirneFakture"),
                ("prijemneKalkulacijeToolStripMenuItem2_Click", "kalkulacije"), ("nivelacijeToolStripMenuItem2_Click", "nivelacije"),
                ("radniNaloziOtpremniceToolStripMenuItem1_Click", "rn"), ("evidencijePlaćanjaToolStripMenuItem2_Click", "uplate"),
                ("profaktureToolStripMenuItem2_Click", "proFakture"), ("evidentiranjePopisaToolStripMenuItem_Click", "popis"),
                ("pregledIzdatihFiskalnihIsečakaToolStripMenuItem_Click", "pregled_racuna"), ("knjigaEvidencijePrometaToolStripMenuItem_Click", "kep"),
                ("knjigaOOstvarenomPrometuToolStripMenuItem_Click", "kpo"), ("grupeDokumentacijeToolStripMenuItem_Click", "arhiva_grupe"),
                ("podgrupeDokumentacijeToolStripMenuItem_Click", "arhiva_arhiva_pod_grupe"), ("artikliToolStripMenuItem1_Click", "artikli"),
                ("grupeArtikalaToolStripMenuItem1_Click", "grpeArtikala"), ("magaciniToolStripMenuItem_Click", "magacini"),
                ("poslovniPartneriToolStripMenuItem1_Click", "poslovniPartneri"), ("poreskeStopeToolStripMenuItem1_Click", "poreskeStope"),
                ("mestaToolStripMenuItem1_Click", "mesta"), ("toolStripMenuItem1_Click", "drzave"), ("tabelaTroškovaToolStripMenuItem_Click", "troskovi"),
                ("periodičniIzveštajToolStripMenuItem_Click", "periodicni"), ("specifikacijaPrometaToolStripMenuItem_Click", "specifikacijaPrometa"),
                ("specifikacijaFakturaToolStripMenuItem_Click", "specFaktura"), ("karticaArtikalaToolStripMenuItem_Click", "specifikacijaArtikla"),
                ("zbirniPregledFinansijskihObavezaToolStripMenuItem_Click", "obaveze_zbirno"), ("izvodOtvorenihStavkiToolStripMenuItem_Click", "ios"),
                ("rekalkulišiKoličineToolStripMenuItem_Click", "rekalkulisi_kolicina"), ("dnevniKepToolStripMenuItem_Click", "dnevni_kep"),
            };
            T.Ui(() =>
            {
                using (var f = new startUp())
                {
                    f.Show();
                    foreach (var m in meni)
                    {
                        // Clicking twice checks that the second click reuses the open form instead
                        // of opening another one.
                        T.Click(f, m.handler);
                        T.Click(f, m.handler);
                        Assert.Equal(1, f.MdiChildren.Count(c => c.GetType().Name == m.forma));
                    }
                    // No handler may open any form besides its own.
                    Assert.Equal(meni.Length, f.MdiChildren.Length);
                    Assert.False(T.Ctl<ToolStripMenuItem>(f, "elektronskaArhivaToolStripMenuItem").Enabled);

                    // Prozori lists the open forms; a click brings one to the front.
                    var prozori = T.Ctl<ToolStripMenuItem>(f, "prozoriToolStripMenuItem");
                    prozori.ShowDropDown();
                    // Each item reads "&n title".
                    var stavke = prozori.DropDownItems.OfType<ToolStripMenuItem>().ToDictionary(x => x.Text.Substring(x.Text.IndexOf(' ') + 1));
                    Assert.Equal(f.MdiChildren.Select(c => c.Text).OrderBy(t => t), stavke.Keys.OrderBy(t => t));
                    prozori.HideDropDown();
                    // Clicking the item for the first child must make that child the active one.
                    var prva = f.MdiChildren[0];
                    stavke[prva.Text].PerformClick();
                    Assert.Same(prva, f.ActiveMdiChild);
                }
            });
        }

        [Fact]
        public void Presek_stanja_and_Dnevni_izvestaj_print_from_the_menu()
        {
            startUp glavni = null;
            // The window made in the first print step is used and disposed in the second, so the
            // two calls cannot be swapped.
            string presek = T.Printed(() => { glavni = new startUp(); glavni.Show(); Dialogs.Answer(DialogResult.Yes); T.Click(glavni, "presekStanjaToolStripMenuItem_Click"); });
            string dnevni = T.Printed(() => { Dialogs.Answer(DialogResult.Yes); T.Click(glavni, "dnevniIzveštajToolStripMenuItem_Click"); glavni.Dispose(); });
            Assert.Contains("PRESEK STANJA", presek);
            // The daily report's period must start today.
            Assert.Contains("za period od " + System.DateTime.Now.ToString("dd.MM.yyyy"), dnevni);
        }
    }
}
