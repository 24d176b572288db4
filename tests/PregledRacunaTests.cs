/*
 * Exercises the receipt review form on receipts made through the fiscal sale path. Racun writes a
 * two-line receipt, and Otvori opens the form and selects that receipt's row. Each fact then
 * clicks refund, copy or e-invoice and reads back the new racuni row, its lines, stock in lager
 * and the printed slip. Refunds and copies are written as new receipts, which Poslednji finds as
 * the highest racuni id. Going by the stored columns, slots 0, 1, 5 and 6 of the seven-slot
 * payment array are other, cash, voucher and mobile money. Cash is counted net of change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Invoice;
using Xunit;

namespace serviceVehicle.Tests
{
    /// <summary>pregled_racuna: refund, copy and e-invoice of an issued receipt.</summary>
    public class PregledRacunaTests
    {
        /// <summary>A cash receipt: 2 × 600 of article a (20%), 1 × 330 of article b (10%), both from 10 in stock.</summary>
        static (long id, string mag, string a, string b) Racun(string idPP = null, string idKupca = "", double[] placanja = null)
        {
            // Two articles in one warehouse, each with stock 10: a at 600 under rate id 1, and b
            // at 330 under rate id 3.
            var a = FiskalTests.ArtikalNaStanju(T.U("Ulje "), 1, 600, 10);
            var b = FiskalTests.ArtikalNaStanju(T.U("Filter "), 3, 330, 10, a.idMag);
            var items = new List<Item>
            {
                new Item { name = "Ulje", quantity = "2", unitPrice = "600", totalAmount = "1200", labels = new[] { "Ђ" } },
                new Item { name = "Filter", quantity = "1", unitPrice = "330", totalAmount = "330", labels = new[] { "Е" } },
            };
            // a's id replaces the text @a, so the if() picks a's row for quantity 2 at 600;
            // sorting by _unID puts a first, since it was made first.
            string sql = ("select a.id sifra, a.naziv, a.jm, if(a._unID = @a, 2, 1) kolicina, if(a._unID = @a, 600, 330) cena, if(a._unID = @a, 1200, 330) ukupno, " +
                "p.t_proc vrednost_stope, p.t_name oznaka_stope, a._unID id_art, a.idPoreskeStope id_poreske_stope from artikli a join poreskestope p on p.t_id = a.idPoreskeStope " +
                "where a._unID in (@a, @id) order by a._unID").Replace("@a", a.idArt);
            // By default the whole 1530 is paid in cash.
            long id = T.Ui(() => new variable().fiskalniRacun(items, placanja ?? new double[] { 0, 1530, 0, 0, 0, 0, 0 }, idKupca, 0, 0, 0, idPP, a.idMag, sql, b.idArt,
                out _, out _, out _));
            return (id, a.idMag, a.idArt, b.idArt);
        }

        /// <summary>Opens the form as the menu does and clicks the receipt's row.</summary>
        internal static pregled_racuna Otvori(long id)
        {
            var f = new pregled_racuna();
            f.Show();
            var g = T.Ctl<DataGridView>(f, "dgRacuni");
            // The row whose first cell is the receipt id; First throws if the list doesn't show
            // it.
            int row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == id.ToString()).Index;
            // CellClick on column 1 of that row loads the receipt as a user's click would.
            T.Call(f, "dgRacuni_CellClick", g, new DataGridViewCellEventArgs(1, row));
            return f;
        }

        static double Stanje(string idArt, string mag) => T.Num("select _trenutnoStanje from lager where idArtikla = @a and idMag = @m", "@a", idArt, "@m", mag);
        static long Poslednji() => T.Id("select max(id) from racuni");

        [Fact]
        public void Full_refund_is_stored_as_refund_of_the_receipt_printed_and_stock_is_back()
        {
            // Paid 2000 in cash: the 470 change was handed back, the refund gives back 1530; no card.
            var r = Racun(placanja: new double[] { 0, 2000, 0, 0, 0, 0, 0 });
            // A card amount typed before the full refund is overwritten by it.
            string slip = T.Printed(() =>
            {
                var f = Otvori(r.id);
                T.Ctl<TextBox>(f, "iznos_kartica").Text = "900";
                T.Click(f, "storno_all_racun_Click");
                // The cash refunded is what the shop kept: 2000 less 470 change = 1530.
                Assert.Equal("1530", T.Ctl<TextBox>(f, "iznos_gotovina").Text);
                Assert.Equal("0", T.Ctl<TextBox>(f, "iznos_kartica").Text);
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "storniraj_Click");
                f.Close();
            });
            long s = Poslednji();
            Assert.NotEqual(r.id, s);
            // invoiceType 0 with transactionType 1 marks a refund of a normal sale, and all 1530
            // goes back in cash.
            Assert.Equal("0 1 1530.00 1530.00", T.Str("select concat(invoiceType, ' ', transactionType, ' ', ukupno, ' ', _Cash) from racuni where id = @id", "@id", s));
            Assert.Equal(r.mag, T.Str("select id_magacina from racuni where id = @id", "@id", s));
            // The refund line copies the unit, quantity, price and label of the sold line.
            Assert.Equal("kom 2.000 600.00 Ђ", T.Str("select concat(jm, ' ', kolicina, ' ', prodajna_cena, ' ', oznaka_stope) from st_racuni where id_racuna = @id and id_art = @a", "@id", s, "@a", r.a));
            // Stock goes back from 8 to 10 and from 9 to 10.
            Assert.Equal(10, Stanje(r.a, r.mag));
            Assert.Equal(10, Stanje(r.b, r.mag));
            Assert.Contains("Укупна рефундација", slip);
            Assert.Contains(T.SlovaICifre(T.Str("select invoiceNumber from racuni where id = @id", "@id", s)), T.SlovaICifre(slip));
        }

        [Fact]
        public void Partial_refund_takes_the_typed_quantities_capped_at_the_sold_ones()
        {
            // Paid 1000 in cash and 530 by voucher; the voucher comes back in the share of the lines refunded.
            var r = Racun(placanja: new double[] { 0, 1000, 0, 0, 0, 530, 0 });
            T.Ui(() =>
            {
                var f = Otvori(r.id);
                var g = T.Ctl<DataGridView>(f, "dgItems");
                // Column 4 holds the quantity to refund: 1 oil, and 5 filters where only 1 was
                // sold.
                g.Rows[0].Cells[4].Value = "1";
                g.Rows[1].Cells[4].Value = "5";
                // The cash share is (600 + 330) × 1000 / 1530 = 607.84.
                T.Click(f, "storno_all_racun_Click");
                // 600 + 330 (capped) of 1530.
                Assert.Equal("607.84", T.Ctl<TextBox>(f, "iznos_gotovina").Text);
                // Then only the filter, capped at the 1 sold: 330.
                g.Rows[0].Cells[4].Value = "0";
                // The cash is typed by hand here rather than recomputed: 330 × 1000 / 1530 =
                // 215.69.
                T.Ctl<TextBox>(f, "iznos_gotovina").Text = "215.69";
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "storniraj_Click");
                f.Close();
            });
            long s = Poslednji();
            // The voucher takes the rest: 330 - 215.69 = 114.31.
            Assert.Equal("1 330.00 215.69 114.31", T.Str("select concat_ws(' ', transactionType, ukupno, _Cash, _Voucher) from racuni where id = @id", "@id", s));
            // The oil isn't refunded this time, so its stock stays at 8.
            Assert.Equal(8, Stanje(r.a, r.mag));
            Assert.Equal(10, Stanje(r.b, r.mag));
        }

        [Fact]
        public void Refund_payments_add_up_to_its_total_to_the_cent_and_the_form_is_back_as_it_opened()
        {
            // Paid other 530, cash 600 and voucher 500: 100 change. The oil's 1200 of 1530 comes back.
            var r = Racun(placanja: new double[] { 530, 600, 0, 0, 0, 500, 0 });
            T.Ui(() =>
            {
                var f = Otvori(r.id);
                // The filter is set to 0, so only the oil's 1200 is refunded.
                T.Ctl<DataGridView>(f, "dgItems").Rows[1].Cells[4].Value = "0";
                // Shares of 1200 in proportion to what each payment kept (530 other, 600 cash less
                // the 100 change, 500 voucher) are 415.69, 392.16 and 392.16. These add to
                // 1200.01, so the cash gives up a cent.
                T.Click(f, "storno_all_racun_Click");
                // 415.69 for the other, 807.84 for it and the cash: the cash is 392.15, not 392.16.
                Assert.Equal("392.15", T.Ctl<TextBox>(f, "iznos_gotovina").Text);
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "storniraj_Click");
                // After the refund, the refund button is hidden and the copy button is offered.
                Assert.False(T.Ctl<Button>(f, "storniraj").Visible);
                Assert.True(T.Ctl<Button>(f, "makeCopy").Visible);
                f.Close();
            });
            // The three stored payments add up to the total exactly.
            Assert.Equal("1200.00 415.69 392.15 392.16 1200.00", T.Str("select concat_ws(' ', ukupno, _Other, _Cash, _Voucher, _Other + _Cash + _Voucher) from racuni where id = @id", "@id", Poslednji()));
        }

        [Fact]
        public void Copy_is_stored_as_copy_with_the_original_payments_and_buyer_and_leaves_stock()
        {
            // Paid 1000 in cash and 600 by mobile money: 70.00 change.
            var r = Racun(idKupca: "10:109876543", placanja: new double[] { 0, 1000, 0, 0, 0, 0, 600 });
            // The copy clears the selection: a second click has nothing to copy and writes nothing.
            string slip = T.Printed(() => { var f = Otvori(r.id); T.Click(f, "makeCopy_Click"); T.Click(f, "makeCopy_Click"); f.Close(); });
            // The copy is the last receipt written.
            long k = Poslednji();
            // Only one receipt follows the original, so the second click wrote nothing.
            Assert.Equal(1, T.Num("select count(*) from racuni where id > @id", "@id", r.id));
            // A copy has invoiceType 2 and transactionType 0, and its payments are stored as
            // tendered, 1000 and 600, not net of the 70 change.
            Assert.Equal("2 0 1530.00 1000.00 600.00", T.Str("select concat_ws(' ', invoiceType, transactionType, ukupno, _Cash, _Mobile_Money) from racuni where id = @id", "@id", k));
            Assert.Equal(2, T.Num("select count(*) from st_racuni where id_racuna = @id", "@id", k));
            // The oil is still at 8, since a copy moves no stock.
            Assert.Equal(8, Stanje(r.a, r.mag));
            Assert.Contains("КОПИЈА", slip);
            Assert.Contains("ОВО НИЈЕ ФИСКАЛНИ РАЧУН", slip);
            // The buyer id is carried over from the original receipt.
            Assert.Equal("10:109876543", T.Str("select buyerId from racuni where id = @id", "@id", k));
            Assert.Contains("10:109876543", slip.Replace(" ", ""));
            Assert.Matches(@"Пов\D*70\.00", slip.Replace(" ", ""));
            Assert.Contains("100000001", slip.Replace(" ", ""));
        }

        [Fact]
        public void E_invoice_for_a_public_sector_buyer_is_sent_and_its_id_stored()
        {
            string mail = T.U("kupac") + "@example.rs", naziv = T.U("Škola & vrtić ");
            // A buyer with a JBKJS code, a unique mail and a name containing "&", which the XML
            // must escape.
            string idPP = T.Str("insert into pp (nazivfirme, pib, maticniBroj, jbkjs, email_adresa) values (@n, '100200300', '87654321', '12345', @e); select max(id) from pp",
                "@n", naziv, "@e", mail);
            var r = Racun(idPP);
            // The filter under a rate labelled with a Latin "A", which the fiscal processor answers in Cyrillic.
            T.Sql("update st_racuni set oznaka_stope = 'A' where id_racuna = @id and id_art = @b; update taxItems set label = 'А' where id_racuna = @id and label = 'Е'", "@id", r.id, "@b", r.b);
            // Filled inside the UI call and checked after it.
            string invoiceId = null;
            T.Ui(() =>
            {
                var f = Otvori(r.id);
                // Two answers are queued in order for the two prompts of the send.
                Dialogs.Input("15.03.2025");
                Dialogs.Input("U-7");
                T.Click(f, "makeEInvoice_Click");
                // The send is over when the click is: its id is stored and announced.
                invoiceId = T.Str("select InvoiceID from racuni where id = @id", "@id", r.id);
                // The stored id is the one the closing dialog announces.
                Assert.Contains("Jedinstveni broj računa je " + invoiceId + ".", Dialogs.Last);
                f.Close();
            });
            Assert.NotNull(invoiceId);
            // Reads the sent document back from the local e-invoice service by its stored id.
            string xml = new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString("http://127.0.0.1:8112/api/publicApi/sales-invoice/" + invoiceId);
            Assert.Contains("JBKJS:12345", xml);
            Assert.Contains(mail, xml);
            // The typed day appears in the XML in ISO form.
            Assert.Contains("2025-03-15", xml);
            // The buyer's name is escaped in the XML, so "&" appears as "&amp;".
            Assert.Contains("<cbc:Name>" + naziv.Replace("&", "&amp;") + "</cbc:Name>", xml);
            // The breakdown of each rate carries the category its lines carry.
            Assert.Contains("<cac:TaxCategory><cbc:ID>S</cbc:ID><cbc:Percent>20", xml);
            Assert.Contains("<cac:TaxCategory><cbc:ID>SS</cbc:ID><cbc:Percent>10", xml);
            // The seller is the one the slips and reports name ([show] of configuration.ini).
            Assert.Contains("<cbc:CompanyID>RS" + variable.pib + "</cbc:CompanyID>", xml);
            Assert.Contains("<cbc:RegistrationName>" + variable.firma + "</cbc:RegistrationName>", xml);
        }

        [Fact]
        public void E_invoice_of_a_copy_is_refused()
        {
            var r = Racun();
            // A copy of the receipt is made first, and then its e-invoice is requested.
            T.Ui(() => { var f = Otvori(r.id); T.Click(f, "makeCopy_Click"); f.Close(); });
            long k = Poslednji();
            T.Ui(() => { var f = Otvori(k); T.Click(f, "makeEInvoice_Click"); f.Close(); });
            Assert.Contains("Niste u mogućnosti da generišete elektronsku fakturu", Dialogs.Last);
            // No InvoiceID is written for the copy.
            Assert.Null(T.Str("select InvoiceID from racuni where id = @id", "@id", k));
        }
    }
}
