/*
 * Drives the pro-forma form through its own event handlers, step by step as a user would, then
 * checks the database tables and the generated PDF. The helpers insert a fresh customer and a
 * pro-forma, with or without one line, directly into the tables. Otvori then opens the form and
 * clicks that document's list row, so the handlers work on it. Each test runs its form steps
 * inside T.Ui and asserts on the tables only after that block returns. Dialogs.Answer is given Yes
 * before each click whose handler asks for confirmation, never after it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace serviceVehicle.Tests
{
    /// <summary>The pro-forma form (Nalozi > Profakture), driven as a user does.</summary>
    public class ProFaktureTests
    {
        /// <summary>
        /// Returns the new partner's id by reading max(id) straight after the insert, so it relies
        /// on no other row being added to pp in between; every customer made here gets tip 'K' and
        /// the same pib.
        /// </summary>
        static int Kupac(string naziv) => T.Id("insert into pp (nazivfirme, pib, tip) values (@n, '100200300', 'K'); select max(id) from pp", "@n", naziv);

        /// <summary>A pro-forma of a new customer in the warehouse, with kolicina of the article (if given) at 1200.</summary>
        static int Profaktura(string idMag, string idArt = null, double kolicina = 0)
        {
            // The document is tip 'P' with all four dates set to today and a new customer on every
            // call, so no two tests share a partner.
            int id = T.Id("insert into fakture (idMagacin, idPP, brojDokumenta, tip, datumDok, datumIzdavanja, datumPrometa, datumValute) " +
                "values (@m, @p, @b, 'P', curdate(), curdate(), curdate(), curdate()); select max(id) from fakture",
                "@m", idMag, "@p", Kupac(T.U("Kupac ")), "@b", T.U("PF."));
            // Without an article the pro-forma has no lines, which lets the line-editing test
            // start from an empty document. With kolicina 2, the 1200 price splits into 1000 net
            // plus 200 VAT at 20%, giving 2000, 400 and 2400.
            if (idArt != null)
                T.Sql("insert into elfakture (idFakture, idArt, cena, kolicina, idPoreskeStope, procStope, ukupno, ukupnoPDV, ukupnoStavka) values (@f, @a, 1200, @k, 1, 20, 1000 * @k, 200 * @k, 1200 * @k)",
                    "@f", id, "@a", idArt, "@k", kolicina);
            return id;
        }

        static proFakture Nova()
        {
            var f = new proFakture();
            f.Show();
            return f;
        }

        /// <summary>Opens the form as the menu does and clicks the pro-forma in the list.</summary>
        static proFakture Otvori(int id)
        {
            var f = Nova();
            var g = T.Ctl<DataGridView>(f, "dgPromet");
            // Column 0 of the list holds the document id; First throws if the pro-forma is not
            // listed, so the test fails here rather than on a later click.
            int red = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == id.ToString()).Index;
            // The click goes to column 1 of that row, which loads the document into the form's
            // fields, as the reopened header checks below show.
            T.Call(f, "dgPromet_CellClick", g, new DataGridViewCellEventArgs(1, red));
            return f;
        }

        /// <summary>
        /// Selects the first item that starts with the text; with no match FindIndex gives -1,
        /// which leaves the combo with no selection.
        /// </summary>
        static void Izaberi(ComboBox c, string tekst) => c.SelectedIndex = c.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith(tekst));

        [Fact]
        public void Header_is_saved_and_changed_through_the_form()
        {
            string kupac = T.U("Kupac "), mag = T.U("Magacin "), broj = T.U("PF.");
            Kupac(kupac);
            T.Sql("insert into mag (naziv, lokacija) values (@n, 'Novi Sad')", "@n", mag);
            T.Ui(() =>
            {
                using var f = Nova();
                T.Click(f, "button8_Click");
                T.Ctl<TextBox>(f, "getBrojFak").Text = broj;
                Izaberi(T.Ctl<ComboBox>(f, "fldPP"), kupac);
                Izaberi(T.Ctl<ComboBox>(f, "magBox"), mag);
                // The picker's text is day.month.year, so 03.02.2024 is the 3rd of February,
                // stored as 2024-02-03 as the check below expects.
                T.Ctl<DateTimePicker>(f, "datumDokumenta").Text = "03.02.2024";
                T.Ctl<TextBox>(f, "fldRegistracija").Text = "NS-123-AB";
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "otvoriNalog_Click");
            });
            int id = T.Id("select id from fakture where brojDokumenta = @b", "@b", broj);
            Assert.Equal("P", T.Str("select tip from fakture where id = @id", "@id", id));
            Assert.Equal(kupac, T.Str("select nazivfirme from faktureview where id = @id", "@id", id));
            Assert.Equal(mag, T.Str("select nazivMagacina from faktureview where id = @id", "@id", id));
            Assert.Equal("2024-02-03", T.Str("select date_format(datumDok, '%Y-%m-%d') from fakture where id = @id", "@id", id));

            T.Ui(() =>
            {
                // Reopening from the list shows that the fields are read back from the saved row,
                // not left over from the first form.
                using var f = Otvori(id);
                Assert.Equal(broj, T.Ctl<TextBox>(f, "getBrojFak").Text);
                Assert.Equal("NS-123-AB", T.Ctl<TextBox>(f, "fldRegistracija").Text);
                Assert.Equal("03.02.2024", T.Ctl<DateTimePicker>(f, "datumDokumenta").Text);
                T.Ctl<TextBox>(f, "napomena").Text = "Rok 8 dana";
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "izmeniNalog_Click");
            });
            // Changing only the note must leave the customer and the plate as they were.
            Assert.Equal("Rok 8 dana", T.Str("select napomena from fakture where id = @id", "@id", id));
            Assert.Equal(kupac, T.Str("select nazivfirme from faktureview where id = @id", "@id", id));
            Assert.Equal("NS-123-AB", T.Str("select reg from fakture where id = @id", "@id", id));
        }

        [Fact]
        public void Line_is_added_changed_and_deleted_and_the_totals_follow()
        {
            string naziv = T.U("Ulje ");
            // A second article in the same warehouse gives the name search something to leave out.
            var a = FiskalTests.ArtikalNaStanju(naziv, 1, 1200, 10);
            FiskalTests.ArtikalNaStanju(T.U("Filter "), 1, 500, 5, a.idMag);
            // The code typed into the barcode box is the artikli id of the row whose _unID is the
            // article's idArt.
            string sifra = T.Str("select id from artikli where _unID = @a", "@a", a.idArt);
            int id = Profaktura(a.idMag);
            T.Ui(() =>
            {
                using var f = Otvori(id);
                T.Click(f, "novaStavka_Click");
                // A search by name lists only that article, not the rest of the warehouse.
                T.Ctl<TextBox>(f, "nazivArt").Text = naziv;
                T.Call(f, "nazivArt_Leave", f, EventArgs.Empty);
                Assert.Equal(sifra, string.Join(" ", T.Ctl<DataGridView>(f, "artikli").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)));
                T.Ctl<TextBox>(f, "boxBarCode").Text = sifra;
                T.Call(f, "boxBarCode_Leave", f, EventArgs.Empty);
                Assert.Equal("1200.00", T.Ctl<TextBox>(f, "getCena").Text);
                T.Ctl<TextBox>(f, "getKolicina").Text = "2";
                T.Ctl<TextBox>(f, "getRabat").Text = "10";
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "dodajStavku_Click");
            });
            // 2 × 1200 = 2400, less 10% rabat = 2160 in all; 2160 / 1.2 = 1800 net, so VAT is 360.
            Assert.Equal(2160, T.Num("select ukupnoDok from fakture where id = @id", "@id", id));
            Assert.Equal(360, T.Num("select ukupnoPDV from fakture where id = @id", "@id", id));

            T.Ui(() =>
            {
                using var f = Otvori(id);
                var g = T.Ctl<DataGridView>(f, "dgStavke");
                // A single click followed by a double click on the first line loads it for
                // editing, seen in the barcode box and the visible izmeniStavku button.
                T.Call(f, "dgStavke_CellClick", g, new DataGridViewCellEventArgs(0, 0));
                T.Call(f, "dgStavke_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal(sifra, T.Ctl<TextBox>(f, "boxBarCode").Text);
                Assert.True(T.Ctl<Button>(f, "izmeniStavku").Visible);
                T.Ctl<TextBox>(f, "getKolicina").Text = "3";
                T.Ctl<TextBox>(f, "getRabat").Text = "0";
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "izmeniStavku_Click");
            });
            Assert.Equal(3, T.Num("select kolicina from elfakture where idFakture = @id", "@id", id));
            // 3 × 1200 with no rabat gives 3600.
            Assert.Equal(3600, T.Num("select ukupnoDok from fakture where id = @id", "@id", id));

            T.Ui(() =>
            {
                using var f = Otvori(id);
                var g = T.Ctl<DataGridView>(f, "dgStavke");
                // The row is both selected and clicked before obrisiStavku is pressed.
                g.Rows[0].Selected = true;
                T.Call(f, "dgStavke_CellClick", g, new DataGridViewCellEventArgs(0, 0));
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "obrisiStavku_Click");
            });
            Assert.Equal(0, T.Num("select count(*) from elfakture where idFakture = @id", "@id", id));
            // With its only line gone, the document total drops to 0.
            Assert.Equal(0, T.Num("select ukupnoDok from fakture where id = @id", "@id", id));
        }

        [Fact]
        public void Print_opens_the_pro_forma_pdf()
        {
            string naziv = T.U("Filter ");
            var a = FiskalTests.ArtikalNaStanju(naziv, 1, 1200, 10);
            // Quantity 2 at 1200 gives a line of 2000 net, the amount the PDF must show with dot
            // thousands and a decimal comma.
            int id = Profaktura(a.idMag, a.idArt, 2);
            T.Ui(() =>
            {
                using var f = Otvori(id);
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "stmpaRN_Click");
            });
            // The PDF is read from whatever was opened last, so it must be the one this print just
            // made.
            string pdf = T.PdfText(T.LastOpened());
            Assert.Contains("Predračun broj:", pdf);
            // The document number must appear both in the heading and in the payment reference.
            Assert.Contains("Predračun broj: " + T.Str("select brojDokumenta from fakture where id = @id", "@id", id), pdf);
            Assert.Contains("2.000,00", pdf);
            Assert.Contains("pozvati se na broj " + T.Str("select brojDokumenta from fakture where id = @id", "@id", id), pdf);
            Assert.Contains(naziv, pdf);
        }

        [Fact]
        public void Pro_forma_becomes_an_invoice_or_a_cash_bill_with_ledger_row_and_stock()
        {
            var a = FiskalTests.ArtikalNaStanju(T.U("Ulje "), 1, 1200, 10);
            // Two pro-formas of the same article: the first becomes an F invoice, the second a G
            // cash bill.
            int idF = Profaktura(a.idMag, a.idArt, 2), idG = Profaktura(a.idMag, a.idArt, 1);
            string brojF = null, brojG = null, sledeciF = FaktureTests.SledeciBroj("F"), sledeciG = FaktureTests.SledeciBroj("G");
            // Last year's series went further; this year's goes on from its own.
            T.Sql("insert into fakture (brojDokumenta, tip, datumDok) values (@b, 'F', curdate() - interval 1 year)", "@b", "F." + (int.Parse(sledeciF.Substring(2)) + 40));
            T.Ui(() =>
            {
                using var f = Otvori(idF);
                T.Click(f, "napraviFak_Click");
                // napraviFak opens the changeBox panel with a number already in __brojDokumenta,
                // which is read before saving.
                Assert.True(T.Ctl<Panel>(f, "changeBox").Visible);
                brojF = T.Ctl<TextBox>(f, "__brojDokumenta").Text;
                // Dated before the day from which fiscal receipts, not invoice lines, count for stock.
                T.Ctl<DateTimePicker>(f, "__datumDokumenta").Text = "15.03.2022";
                T.Ctl<DateTimePicker>(f, "__datumIzdavanja").Text = "15.03.2022";
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "metroButton4_Click_1");
                // Saving the header of the converted document leaves it an invoice.
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "izmeniNalog_Click");

                using var f2 = Otvori(idG);
                T.Click(f2, "napraviFak_Click");
                // Checking gotovinskiRacun is what makes the second document tip G.
                T.Ctl<RadioButton>(f2, "gotovinskiRacun").Checked = true;
                brojG = T.Ctl<TextBox>(f2, "__brojDokumenta").Text;
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f2, "metroButton4_Click_1");
            });
            Assert.Equal(sledeciF, brojF);
            Assert.Equal("F", T.Str("select tip from fakture where id = @id", "@id", idF));
            Assert.Equal(brojF, T.Str("select brojDokumenta from fakture where id = @id", "@id", idF));
            Assert.Equal("2022-03-15", T.Str("select date_format(datumDok, '%Y-%m-%d') from fakture where id = @id", "@id", idF));
            // The invoice's ledger row owes 2 × 1200 = 2400 and belongs to the invoice's own
            // partner.
            Assert.Equal(2400, T.Num("select potrazuje from uplate where tip = 'F' and idFakture = @id and idPP = (select idPP from fakture where id = @id)", "@id", idF));
            // 10 on hand less the invoice's 2 leaves 8; the cash bill's 1 is not taken off this
            // stock.
            Assert.Equal(8, T.Num("select _trenutnoStanje from lager where idArtikla = @a and idMag = @m", "@a", a.idArt, "@m", a.idMag));

            Assert.Equal(sledeciG, brojG);
            Assert.Equal("G", T.Str("select tip from fakture where id = @id", "@id", idG));
            Assert.Equal(brojG, T.Str("select brojDokumenta from fakture where id = @id", "@id", idG));
            // The cash bill's ledger row is also tip 'F', for 1 × 1200.
            Assert.Equal(1200, T.Num("select potrazuje from uplate where tip = 'F' and idFakture = @id", "@id", idG));
        }

        [Fact]
        public void A_pro_forma_with_lines_is_not_deleted()
        {
            var a = FiskalTests.ArtikalNaStanju(T.U("Ulje "), 1, 1200, 10);
            int id = Profaktura(a.idMag, a.idArt, 1);
            // Deletion is refused because the pro-forma has a line: the message is the last dialog
            // shown, and the row remains.
            T.Ui(() => { using var f = Otvori(id); T.Click(f, "obrisiNalog_Click"); });
            Assert.Contains("postoje stavke u profakturi. Brisanje otkazano.", Dialogs.Last);
            Assert.Equal(1, T.Num("select count(*) from fakture where id = @id", "@id", id));
        }
    }
}
