/*
 * Runs each code-table form of the Tabele menu through one add, change and delete cycle and checks
 * the table after every save. All these forms are tabela, so the helpers find buttons in
 * panelDugmad, input fields in panelPolja and rows in grid by name. DodajIzmeniObrisi drives the
 * cycle, and Broj counts the matching rows, comparing each extra column with its stored value
 * where that differs from the typed text. Two more tests print the stock list and check that a
 * malformed e-mail address is refused.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace serviceVehicle.Tests
{
    /// <summary>The Tabele menu's code-table forms: a row added, changed and deleted as a user does it.</summary>
    public class TabeleTests
    {
        static void Klik(tabela f, string dugme) => ((Button)T.Ctl<Panel>(f, "panelDugmad").Controls[dugme]).PerformClick();

        static void Upisi(tabela f, string kolona, string tekst)
        {
            var c = T.Ctl<Panel>(f, "panelPolja").Controls[kolona];
            // A combo is set to the index of the item whose text equals the value; with no match
            // that index is -1, so nothing is selected.
            if (c is ComboBox cb) cb.SelectedIndex = cb.Items.Cast<object>().ToList().FindIndex(x => x.ToString() == tekst);
            else c.Text = tekst;
        }

        /// <summary>Clicks the grid row whose column holds the text.</summary>
        static void Izaberi(tabela f, string kolona, string tekst)
        {
            var g = T.Ctl<DataGridView>(f, "grid");
            int i = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[kolona].Value.ToString() == tekst).Index;
            // grid_CellClick is private, so it is called through reflection as a click on that
            // row.
            typeof(tabela).GetMethod("grid_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { g, new DataGridViewCellEventArgs(0, i) });
        }

        static int Broj(string tabela, string kolona, string naziv, (string kolona, string tekst, object baza)[] ostalo) =>
            T.Id("select count(*) from " + tabela + " where " + kolona + " = @n" + string.Concat(ostalo.Select((o, i) => " and " + o.kolona + " = @v" + i)),
                new object[] { "@n", naziv }.Concat(ostalo.SelectMany((o, i) => new[] { "@v" + i, o.baza ?? o.tekst })).ToArray());

        /// <summary>Nov, the boxes filled, Sačuvaj; the row clicked, its name changed, Sačuvaj; clicked again, Obriši.</summary>
        static void DodajIzmeniObrisi(Func<tabela> forma, string tabela, string kolona, string naziv, params (string kolona, string tekst, object baza)[] ostalo)
        {
            // Only the first character is replaced by X, so the changed name differs from the
            // original while keeping the rest.
            string izmenjen = "X" + naziv.Substring(1);
            T.Ui(() =>
            {
                var f = forma();
                f.Show();
                Klik(f, "nov");
                Upisi(f, kolona, naziv);
                foreach (var o in ostalo) Upisi(f, o.kolona, o.tekst);
                Dialogs.Answer(DialogResult.Yes);
                Klik(f, "sacuvaj");
                Assert.Equal(1, Broj(tabela, kolona, naziv, ostalo));

                Izaberi(f, kolona, naziv);
                Upisi(f, kolona, izmenjen);
                Dialogs.Answer(DialogResult.Yes);
                Klik(f, "sacuvaj");
                // After the change the old name must be gone whatever the other columns hold, and
                // the new name must be saved together with them.
                Assert.Equal(0, Broj(tabela, kolona, naziv, new (string, string, object)[0]));
                Assert.Equal(1, Broj(tabela, kolona, izmenjen, ostalo));

                Izaberi(f, kolona, izmenjen);
                Dialogs.Answer(DialogResult.Yes);
                Klik(f, "obrisi");
                Assert.Equal(0, Broj(tabela, kolona, izmenjen, new (string, string, object)[0]));
                f.Close();
            });
        }

        [Fact]
        public void Artikli_row_added_changed_deleted()
        {
            string grupa = T.U("Grupa ");
            int idGrupe = T.Id("insert into artgroup (naziv) values (@n); select max(id) from artgroup", "@n", grupa);
            // The price is typed with a decimal comma and stored as 1500.50; combos are chosen by
            // their text but checked against the stored id or code.
            DodajIzmeniObrisi(() => new artikli(), "artikli", "naziv", T.U("Svecica "), ("id", T.U("S"), null), ("jm", "kom", null),
                ("idPoreskeStope", "Е  10%", 3), ("idGrupe", grupa, idGrupe), ("prodajnaCenaPDV", "1500,50", 1500.50), ("roba", "Roba", "Y"));
        }

        [Fact]
        public void Grupe_artikala_row_added_changed_deleted() =>
            DodajIzmeniObrisi(() => new grpeArtikala(), "artgroup", "naziv", T.U("Grupa "));

        [Fact]
        public void Magacini_row_added_changed_deleted() =>
            DodajIzmeniObrisi(() => new magacini(), "mag", "naziv", T.U("Magacin "), ("lokacija", "Novi Sad", null));

        [Fact]
        public void Poslovni_partneri_row_added_changed_deleted()
        {
            string mesto = T.U("Mesto ");
            int idMesta = T.Id("insert into mesta (t_PTT, t_NazivMesta) values ('21000', @n); select max(id) from mesta", "@n", mesto);
            DodajIzmeniObrisi(() => new poslovniPartneri(), "pp", "nazivfirme", T.U("Firma "), ("idMesta", "21000 " + mesto, idMesta),
                ("pib", "101234567", null), ("email_adresa", "kupac@example.com", null), ("tip", "Kupac i dobavljač", "O"), ("pravnoLice", "Pravno lice", "Y"));
        }

        [Fact]
        public void Poreske_stope_row_added_changed_deleted() =>
            DodajIzmeniObrisi(() => new poreskeStope(), "poreskestope", "t_name", T.U("S"),
                ("t_id", T.Str("select max(t_id) + 1 from poreskestope"), null), ("t_proc", "8", 8), ("t_allowed", "Ne", "N"));

        [Fact]
        public void Mesta_row_added_changed_deleted()
        {
            string drzava = T.U("Drzava ");
            int idDrzave = T.Id("insert into drzave (naziv, oznaka) values (@n, 'HU'); select max(id) from drzave", "@n", drzava);
            DodajIzmeniObrisi(() => new mesta(), "mesta", "t_NazivMesta", T.U("Mesto "), ("t_PTT", "11000", null), ("idDrzave", drzava, idDrzave));
        }

        [Fact]
        public void Drzave_row_added_changed_deleted() =>
            DodajIzmeniObrisi(() => new drzave(), "drzave", "naziv", T.U("Drzava "), ("oznaka", "ME", null));

        [Fact]
        public void Troskovi_row_added_changed_deleted() =>
            DodajIzmeniObrisi(() => new troskovi(), "troskovi", "naziv", T.U("Trosak "));

        [Fact]
        public void Artikli_prints_the_stock_list()
        {
            string naziv = T.U("Lager ");
            FiskalTests.ArtikalNaStanju(naziv, 1, 100, 7);
            T.Ui(() =>
            {
                var f = new artikli();
                f.Show();
                ((Button)T.Ctl<Panel>(f, "panelDugmad").Controls["lager"]).PerformClick();
                f.Close();
            });
            Assert.Contains(naziv, T.PdfText(T.LastOpened()));
        }

        [Fact]
        public void Partner_with_a_malformed_email_is_refused()
        {
            string naziv = T.U("Firma ");
            T.Ui(() =>
            {
                var f = new poslovniPartneri();
                f.Show();
                Upisi(f, "nazivfirme", naziv);
                Upisi(f, "email_adresa", "kupac.example.com");
                // Saving an address without @ is refused with a message, and no partner row is
                // written.
                Klik(f, "sacuvaj");
                f.Close();
            });
            Assert.Contains("neispravnu email", Dialogs.Last);
            Assert.Equal(0, T.Id("select count(*) from pp where nazivfirme = @n", "@n", naziv));
        }
    }
}
