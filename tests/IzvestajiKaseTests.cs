using System;
using System.Linq;
using System.Collections.Generic;
using Invoice;
using Xunit;

namespace serviceVehicle.Tests
{
    /// <summary>Presek stanja and Dnevni izveštaj, printed from the stored receipts of the day.</summary>
    public class IzvestajiKaseTests
    {
        /// <summary>Today's receipts: a sale of 1200 (20 %) + 330 (10 %) paid 1000 cash and 530 by card, and a refund of 330.</summary>
        static void DanasnjiRacuni()
        {
            T.Sql("delete t from taxItems t join racuni r on r.id = t.id_racuna where date(r.datum) = curdate(); " +
                  "delete s from st_racuni s join racuni r on r.id = s.id_racuna where date(r.datum) = curdate(); delete from racuni where date(datum) = curdate()");
            var a = FiskalTests.ArtikalNaStanju(T.U("Ulje "), 1, 1200, 10);
            var b = FiskalTests.ArtikalNaStanju(T.U("Filter "), 3, 330, 5, a.idMag);
            string sql = "select a.id sifra, a.naziv, a.jm, 1 kolicina, a.prodajnaCenaPDV cena, a.prodajnaCenaPDV ukupno, p.t_proc vrednost_stope, p.t_name oznaka_stope, " +
                         "a._unID id_art, a.idPoreskeStope id_poreske_stope from artikli a join poreskestope p on p.t_id = a.idPoreskeStope where a._unID in (" + a.idArt + ", @id)";
            var v = new variable();
            T.Ui(() =>
            {
                long prodaja = v.fiskalniRacun(new List<Item>
                {
                    new Item { name = "Ulje", quantity = "1", unitPrice = "1200", totalAmount = "1200", labels = new[] { "Ђ" } },
                    new Item { name = "Filter", quantity = "1", unitPrice = "330", totalAmount = "330", labels = new[] { "Е" } },
                }, new double[] { 0, 1000, 530, 0, 0, 0, 0 }, "", 0, 0, 0, null, a.idMag, sql, b.idArt, out _, out _, out _);
                v.fiskalniRacun(new List<Item> { new Item { name = "Filter", quantity = "1", unitPrice = "330", totalAmount = "330", labels = new[] { "Е" } } },
                    new double[] { 0, 330, 0, 0, 0, 0, 0 }, "", 0, 1, prodaja, null, a.idMag, sql.Replace(a.idArt + ", ", ""), b.idArt, out _, out _, out _);
            });
        }

        /// <summary>The amount at the end of the n-th line (from 1) that holds the label.</summary>
        static string Iznos(string slip, string label, int n = 1) =>
            slip.Split('\n').Where(l => l.Contains(label)).Skip(n - 1).First().Trim().Split(' ').Last();

        [Fact]
        public void Presek_stanja_prints_the_days_sums_per_payment_and_rate()
        {
            DanasnjiRacuni();
            // The sale was also sent as an e-invoice (its id stored on the receipt): its turnover and VAT end the report.
            T.Sql("update racuni set InvoiceID = '7' where date(datum) = curdate() and transactionType = 0");
            string s = T.Printed(() => new variable().presek_stanja());
            Assert.Contains("PRESEK STANJA", s);
            Assert.Equal("1,000.00", Iznos(s, "Gotovinsko"));
            Assert.Equal("530.00", Iznos(s, "Kartica:"));
            Assert.Equal("200.00", Iznos(s, "- 20%"));
            Assert.Equal("30.00", Iznos(s, "- 10%"));
            Assert.Equal("330.00", Iznos(s, "Gotovinsko", 2));
            Assert.Equal("0.00", Iznos(s, "- 20%", 2));
            Assert.Equal("30.00", Iznos(s, "- 10%", 2));
            Assert.Equal("670.00", Iznos(s, "Gotovinsko", 3));
            // Sold minus refunded VAT per rate; a rate without refunds keeps its sold VAT.
            Assert.Equal("200.00", Iznos(s, "- 20%", 3));
            Assert.Equal("0.00", Iznos(s, "- 10%", 3));
            // The roll holds the whole report, down to its last part.
            Assert.Equal("1,530.00", Iznos(s, "Ukupan promet efakture:"));
            Assert.Equal("30.00", Iznos(s, "- 10.00%:"));
        }

        [Fact]
        public void Dnevni_izvestaj_prints_the_days_sums_per_payment_and_rate()
        {
            DanasnjiRacuni();
            T.Sql("update racuni set InvoiceID = '7' where date(datum) = curdate() and transactionType = 0");
            string s = T.Printed(() => new variable().dnevni_promet());
            string danas = System.DateTime.Now.ToString("dd.MM.yyyy");
            Assert.Contains("za period od " + danas + " do " + danas, s);
            Assert.Equal("1,530.00", Iznos(s, "Ukupan promet:"));
            Assert.Equal("200.00", Iznos(s, "- 20%"));
            Assert.Equal("230.00", Iznos(s, "Ukupno za stope:"));
            Assert.Equal("330.00", Iznos(s, "Ukupno refundacije:"));
            Assert.Equal("30.00", Iznos(s, "Ukupno refundacija za stope:"));
            Assert.Equal("200.00", Iznos(s, "- 20%", 3));
            Assert.Equal("0.00", Iznos(s, "- 10%", 3));
            Assert.Equal("1,530.00", Iznos(s, "Ukupan promet efakture:"));
            Assert.Equal("30.00", Iznos(s, "- 10.00%:"));
        }
    }
}
