/*
 * Drives the collective invoice form zbirneFakture as a user would. Kupac and ZatvorenNalog insert
 * a customer and a closed work order with one line, and Faktura inserts an empty invoice of tip
 * 'Z'. Otvori opens the form and clicks that invoice's row in dgPromet. DodajNalog then adds the
 * first work order offered in rnBox, so Otvori must come first. Tests check invoice totals, ledger
 * rows in uplate, work order status, the PDF, the fiscal receipt and the payment booking.
 */
using System;
using System.IO;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace serviceVehicle.Tests
{
    /// <summary>The collective invoice form (Nalozi › Zbirne fakture), driven as a user does.</summary>
    public class ZbirneFaktureTests
    {
        /// <summary>
        /// Returns max(id) of pp read right after the insert, taken as the new customer's id.
        /// </summary>
        static int Kupac() => T.Id("insert into pp (nazivfirme, pib, tip) values (@n, @p, 'K'); select max(id) from pp", "@n", T.U("Kupac "), "@p", T.U("1"));

        /// <summary>A customer's closed work order with one line of an article in stock (2 x 600 at 20%).</summary>
        static (int idRN, string brojRN, string idArt) ZatvorenNalog(int idPP)
        {
            var a = FiskalTests.ArtikalNaStanju(T.U("Ulje "), 1, 600, 10);
            string broj = T.U("RN.");
            int idRN = T.Id("insert into rn (idPP, idMagacin, brojRN, datumNaloga, status, stanjeNaloga, ukupno, ukupnoPDV, ukupnoZaNalog, reg) " +
                "values (@pp, @m, @b, curdate(), 'N', 'Z', 1000, 200, 1200, 'NS-001-AA'); select max(id) from rn", "@pp", idPP, "@m", a.idMag, "@b", broj);
            T.Sql("insert into rnelm (idRN, idArt, cena, kolicina, idPoreskeStope, procStope, ukupno, ukupnoPDV, ukupnoStavka) values (@rn, @a, 600, 2, 1, 20, 1000, 200, 1200)",
                "@rn", idRN, "@a", a.idArt);
            return (idRN, broj, a.idArt);
        }

        /// <summary>
        /// brojFI starts empty and is filled by the fiscal receipt, as the fiscal test checks.
        /// </summary>
        static int Faktura(int idPP, string broj) =>
            T.Id("insert into fakture (idPP, brojFI, datumDok, datumIzdavanja, datumPrometa, datumValute, brojDokumenta, tip) " +
                 "values (@pp, '', curdate(), curdate(), curdate(), curdate(), @b, 'Z'); select max(id) from fakture", "@pp", idPP, "@b", broj);

        /// <summary>The form as the menu opens it, with the invoice clicked in the list.</summary>
        static zbirneFakture Otvori(int idFakture)
        {
            var f = new zbirneFakture();
            f.Show();
            var dg = T.Ctl<DataGridView>(f, "dgPromet");
            // The row is found by the invoice id in its first cell. First throws if the invoice is
            // not listed.
            int red = dg.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == idFakture.ToString()).Index;
            T.Call(f, "dgPromet_CellClick", dg, new DataGridViewCellEventArgs(0, red));
            return f;
        }

        /// <summary>The work order added through artBox, as a user picks it in rnBox.</summary>
        static void DodajNalog(zbirneFakture f)
        {
            T.Click(f, "dodajNalog_Click");
            // The first work order in rnBox is taken.
            T.Ctl<ComboBox>(f, "rnBox").SelectedIndex = 0;
            Dialogs.Answer(DialogResult.Yes);
            T.Click(f, "addRN_Click");
        }

        [Fact]
        public void New_collective_invoice_is_saved_with_tip_Z()
        {
            int idPP = Kupac();
            string broj = T.U("Z.");
            T.Ui(() =>
            {
                var f = new zbirneFakture();
                f.Show();
                T.Click(f, "novaFaktura_Click");
                T.Ctl<TextBox>(f, "getBrojFak").Text = broj;
                var pp = T.Ctl<ComboBox>(f, "fldPP");
                // Partner items read as the name followed by ' - ', so the customer is picked by
                // its name with that separator.
                pp.SelectedIndex = pp.Items.IndexOf(pp.Items.Cast<string>().First(s => s.StartsWith(T.Str("select nazivfirme from pp where id = @id", "@id", idPP) + " - ")));
                T.Ctl<DateTimePicker>(f, "datumValute").Value = new DateTime(2024, 3, 15);
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "otvoriNalog_Click");
                f.Dispose();
            });
            Assert.Equal(idPP, T.Id("select idPP from fakture where brojDokumenta = @b and tip = 'Z'", "@b", broj));
            Assert.Equal("2024-03-15", T.Str("select date_format(datumValute, '%Y-%m-%d') from fakture where brojDokumenta = @b", "@b", broj));
            // A new invoice has no fiscal number yet.
            Assert.Equal("", T.Str("select brojFI from fakture where brojDokumenta = @b", "@b", broj));
        }

        [Fact]
        public void Closed_work_order_is_added_with_totals_and_ledger_row_then_removed()
        {
            int idPP = Kupac();
            var rn = ZatvorenNalog(idPP);
            int id = Faktura(idPP, T.U("Z.")), drugi = Kupac();
            T.Ui(() =>
            {
                var f = Otvori(id);
                DodajNalog(f);
                // Adding the order copies its totals (1200 with 200 tax) to the invoice, books
                // 1200 in potrazuje as an 'F' ledger row, and sets the order's status to 'Z'.
                Assert.Equal(1200, T.Num("select ukupnoDok from fakture where id = @id", "@id", id));
                Assert.Equal(200, T.Num("select ukupnoPDV from fakture where id = @id", "@id", id));
                Assert.Equal(1200, T.Num("select potrazuje from uplate where idFakture = @id and tip = 'F'", "@id", id));
                Assert.Equal("Z", T.Str("select status from rn where id = @id", "@id", rn.idRN));
                Assert.Equal(rn.brojRN, T.Ctl<DataGridView>(f, "dgStavke").Rows[0].Cells[1].Value);

                // Another customer saved on the header takes over the invoice's one ledger row.
                var pp = T.Ctl<ComboBox>(f, "fldPP");
                pp.SelectedIndex = pp.FindString(T.Str("select nazivfirme from pp where id = @id", "@id", drugi) + " - ");
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "izmeniNalog_Click");
                // There is still exactly one ledger row, now of the second customer, with the same
                // 1200.
                Assert.Equal($"{drugi} 1200.00", T.Str("select group_concat(concat_ws(' ', idPP, potrazuje)) from uplate where idFakture = @id", "@id", id));

                // An invoice with work orders is not deleted.
                T.Click(f, "obrisiNalog_Click");
                Assert.StartsWith("Service 2024: Niste izabrali RN ili postoje stavke", Dialogs.Last);
                Assert.Equal(1, T.Num("select count(*) from fakture where id = @id", "@id", id));

                // Clicking the first item row selects the order. Removing it clears the item,
                // returns the status to 'N' and sets both the invoice total and the ledger amount
                // to 0.
                T.Call(f, "dgStavke_CellClick", f, new DataGridViewCellEventArgs(0, 0));
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "obrisiStavku_Click");
                Assert.Equal(0, T.Num("select count(*) from elzbirnefakture where idFakture = @id", "@id", id));
                Assert.Equal("N", T.Str("select status from rn where id = @id", "@id", rn.idRN));
                Assert.Equal(0, T.Num("select ukupnoDok from fakture where id = @id", "@id", id));
                Assert.Equal(0, T.Num("select sum(potrazuje) from uplate where idFakture = @id and tip = 'F'", "@id", id));
                f.Dispose();
            });
        }

        [Fact]
        public void Invoice_pdf_lists_its_work_order()
        {
            int idPP = Kupac();
            var rn = ZatvorenNalog(idPP);
            string broj = T.U("Z.");
            int id = Faktura(idPP, broj);
            T.Ui(() =>
            {
                var f = Otvori(id);
                DodajNalog(f);
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "stmpaRN_Click");
                f.Dispose();
            });
            string pdf = T.PdfText(T.LastOpened());
            Assert.Contains(broj, pdf);
            Assert.Contains(rn.brojRN, pdf);
        }

        [Fact]
        public void Fiscal_receipt_marks_the_work_orders_and_prints_the_slip()
        {
            int idPP = Kupac();
            var rn = ZatvorenNalog(idPP);
            // The line with 10 % rabat: 1080.
            T.Sql("update rnelm set rabat = 10, ukupno = 900, ukupnoPDV = 180, ukupnoStavka = 1080 where idRN = @rn; " +
                  "update rn set ukupno = 900, ukupnoPDV = 180, ukupnoZaNalog = 1080 where id = @rn", "@rn", rn.idRN);
            int id = Faktura(idPP, T.U("Z."));
            // Worked numbers: 2 × 600 less 10% rabat gives 1080, a unit price of 540. Paying 1000
            // cash and 500 voucher gives 1500, and the slip shows 1500 − 1080 = 420.
            string slip = T.Printed(() =>
            {
                var f = Otvori(id);
                DodajNalog(f);
                T.Click(f, "stampaFI_Click");
                // Cancel hides the fiscal panel, and the second stampaFI click shows it again with
                // the document number and the value.
                T.Ctl<Button>(f, "odustani_fiskal").PerformClick();
                Assert.False(T.Ctl<Panel>(f, "fiBoxPanel").Visible);
                T.Click(f, "stampaFI_Click");
                Assert.True(T.Ctl<Panel>(f, "fiBoxPanel").Visible);
                Assert.Equal("Dokument broj: " + T.Ctl<TextBox>(f, "getBrojFak").Text + " Vrednost: 1,080.00", T.Ctl<Label>(f, "labelFI").Text);
                T.Ctl<TextBox>(f, "iznos_gotovina").Text = "1000";
                T.Ctl<TextBox>(f, "iznos_vaucer").Text = "500";
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "prnFI_Click");
                Assert.False(T.Ctl<Panel>(f, "fiBoxPanel").Visible);
                f.Dispose();
            });
            string brojFI = T.Str("select brojFI from fakture where id = @id", "@id", id);
            // The fiscal number has at least 18 characters and is also the invoiceNumber of the
            // stored receipt.
            Assert.True(brojFI.Length >= 18);
            int idRacuna = T.Id("select id from racuni where invoiceNumber = @b", "@b", brojFI);
            Assert.Equal(1080, T.Num("select ukupno from racuni where id = @id", "@id", idRacuna));
            Assert.Equal(1500, T.Num("select _Cash + _Voucher from racuni where id = @id", "@id", idRacuna));
            Assert.Equal(idPP, T.Id("select idPP from racuni where id = @id", "@id", idRacuna));
            Assert.Equal(rn.idArt + " 540.00", T.Str("select concat(id_art, ' ', prodajna_cena) from st_racuni where id_racuna = @id", "@id", idRacuna));
            Assert.Equal(20, T.Num("select vrednost_stope from st_racuni where id_racuna = @id", "@id", idRacuna));
            Assert.Equal("Y", T.Str("select fiskal from elzbirnefakture where idFakture = @id", "@id", id));
            Assert.NotEqual("", T.Str("select brojFI from elzbirnefakture where idFakture = @id", "@id", id));
            // Only the letters and digits of the number and the slip are compared.
            Assert.Contains(T.SlovaICifre(brojFI), T.SlovaICifre(slip));
            // With spaces removed, the item line reads price 540.00, quantity 2.000 and total
            // 1080.00.
            Assert.Contains("540.002.0001080.00", slip.Replace(" ", ""));
            Assert.Matches(@"Пов\D*420\.00", slip.Replace(" ", ""));
        }

        [Fact]
        public void Payment_of_the_invoice_total_is_booked()
        {
            int idPP = Kupac();
            ZatvorenNalog(idPP);
            int id = Faktura(idPP, T.U("Z."));
            T.Ui(() =>
            {
                var f = Otvori(id);
                DodajNalog(f);
                T.Click(f, "uplata_Click");
                // The payment amount is filled with the invoice total, 1200.00.
                Assert.Equal("1200.00", T.Ctl<TextBox>(f, "iznosPlacanja").Text);
                T.Ctl<DateTimePicker>(f, "datumUplate").Value = new DateTime(2024, 5, 2);
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "metroButton7_Click");
                f.Dispose();
            });
            // The payment is a duguje row of tip 'F' with idDokVeze set to the invoice id. It is
            // booked on the chosen date for the invoice's customer.
            Assert.Equal(1200, T.Num("select duguje from uplate where idDokVeze = @id and tip = 'F' and duguje > 0", "@id", id));
            Assert.Equal("2024-05-02", T.Str("select date_format(datumKnjizenja, '%Y-%m-%d') from uplate where idDokVeze = @id and tip = 'F' and duguje > 0", "@id", id));
            Assert.Equal(idPP, T.Id("select idPP from uplate where idDokVeze = @id and tip = 'F' and duguje > 0", "@id", id));
        }
    }
}
