/*
 * Gives two articles stock in one warehouse, sends a fiscal receipt for them on the shared UI
 * thread, then checks the stored receipt, its lines and VAT, and the lowered stock. The helper
 * inserts a warehouse, the article, a goods receipt header and its line, then recomputes stock.
 * The receipt's lines come from an SQL query that gives the first article quantity 2 at 600 and
 * the second quantity 1 at 330, so the total is 1530.
 */
using System.Collections.Generic;
using Invoice;
using Xunit;

namespace serviceVehicle.Tests
{
    /// <summary>The fiscal receipt send in variable, against the fiscal processor stand-in.</summary>
    public class FiskalTests
    {
        /// <summary>An article in stock: a warehouse, the article and a goods receipt of the quantity.</summary>
        public static (string idMag, string idArt) ArtikalNaStanju(string naziv, int idStope, double cena, double kolicina, string magacin = null)
        {
            // A given warehouse id is reused so both articles share one stock location. Otherwise
            // a new warehouse with a unique name is created.
            int idMag = magacin != null ? int.Parse(magacin) : T.Id("insert into mag (naziv, lokacija) values (@n, 'Novi Sad'); select max(id) from mag", "@n", T.U("Magacin "));
            string idArt = T.Str("insert into artikli (id, naziv, jm, idPoreskeStope, prodajnaCenaPDV, roba) values (@id, @n, 'kom', @s, @c, 'Y'); select max(_unID) from artikli",
                "@id", T.U("A"), "@n", naziv, "@s", idStope, "@c", cena);
            int idK = T.Id("insert into kalkulacije (number, datumDok, idMagacina) values (1, curdate(), @m); select max(id) from kalkulacije", "@m", idMag);
            T.Sql("insert into stkalkulacije (idKalkulacije, idArtikla, id_mag, kolicina, jedCena) values (@k, @a, @m, @q, 10)", "@k", idK, "@a", idArt, "@m", idMag, "@q", kolicina);
            // Stock is recomputed from the goods receipt, so the lager row starts at the received
            // quantity before any sale.
            new variable().proracunajZalihu(idArt);
            return (idMag.ToString(), idArt);
        }

        [Fact]
        public void Receipt_of_two_rates_paid_cash_and_card_is_stored_and_lowers_stock()
        {
            var a = ArtikalNaStanju(T.U("Ulje "), 1, 1200, 10);
            var b = ArtikalNaStanju(T.U("Filter "), 3, 330, 5, a.idMag);
            var items = new List<Item>
            {
                new Item { name = "Ulje", quantity = "2", unitPrice = "600", totalAmount = "1200", labels = new[] { "Ђ" } },
                new Item { name = "Filter", quantity = "1", unitPrice = "330", totalAmount = "330", labels = new[] { "Е" } },
            };
            // The if() columns choose each article's quantity, price and line total, keyed on
            // whether it is the first article.
            string sql = "select a.id sifra, a.naziv, a.jm, if(a._unID = @a, 2, 1) kolicina, if(a._unID = @a, 600, 330) cena, if(a._unID = @a, 1200, 330) ukupno, " +
                         "p.t_proc vrednost_stope, p.t_name oznaka_stope, a._unID id_art, a.idPoreskeStope id_poreske_stope from artikli a join poreskestope p on p.t_id = a.idPoreskeStope " +
                         "where a._unID in (@a, @id) order by a._unID";
            // Only @a becomes a literal here; @id stays a parameter in the text handed on.
            sql = sql.Replace("@a", a.idArt);
            string journal = null, broj = null;
            // The payment amounts 1000 and 530 add up to the 1530 total.
            long id = T.Ui(() => new variable().fiskalniRacun(items, new double[] { 0, 1000, 530, 0, 0, 0, 0 }, "", 0, 0, 0, null, a.idMag, sql, b.idArt,
                out journal, out string url, out broj));

            Assert.True(id > 0);
            Assert.Contains("Артикли", journal);
            Assert.Equal(broj, T.Str("select invoiceNumber from racuni where id = @id", "@id", id));
            Assert.Equal(1530, T.Num("select ukupno from racuni where id = @id", "@id", id));
            Assert.Equal(1530, T.Num("select _Cash + _Card from racuni where id = @id", "@id", id));
            Assert.Equal(1530, T.Num("select sum(ukupno) from st_racuni where id_racuna = @id", "@id", id));
            // VAT is taken out of the gross amounts: 1200 at 20 % gives 200 and 330 at 10 % gives
            // 30, so 230, compared to 2 decimals.
            Assert.Equal(230, T.Num("select sum(amount) from taxItems where id_racuna = @id", "@id", id), 2);
            // Stock drops from 10 by the 2 sold to 8; the second article drops from 5 by 1 to 4.
            Assert.Equal(8, T.Num("select _trenutnoStanje from lager where idArtikla = @a and idMag = @m", "@a", a.idArt, "@m", a.idMag));
            Assert.Equal(4, T.Num("select _trenutnoStanje from lager where idArtikla = @a and idMag = @m", "@a", b.idArt, "@m", b.idMag));
        }
    }
}
