/*
 * Checks stock, the KEP book and several forms against the database. Articles in stock come from
 * FiskalTests.ArtikalNaStanju, and receipts from Racun, which issues one through
 * variable.fiskalniRacun and then moves its date. Tests either call variable methods such as
 * proracunajZalihu and makeKEP directly, or open forms, set their controls and invoke their
 * handlers. They then compare database rows, PDF text or a result textbox with worked totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Invoice;
using Xunit;

namespace serviceVehicle.Tests
{
    /// <summary>Stock, the KEP book and the forms that came with a designer.</summary>
    public class ZalihaKepTests
    {
        /// <summary>A stored receipt of one article (cash), moved to the given day.</summary>
        static long Racun((string idMag, string idArt) a, double cena, string datum)
        {
            // The query builds the receipt line from the article itself, joined to its tax rate:
            // quantity 1 at the article's price with tax.
            string sql = "select a.id sifra, a.naziv, a.jm, 1 kolicina, a.prodajnaCenaPDV cena, a.prodajnaCenaPDV ukupno, p.t_proc vrednost_stope, p.t_name oznaka_stope, " +
                         "a._unID id_art, a.idPoreskeStope id_poreske_stope from artikli a join poreskestope p on p.t_id = a.idPoreskeStope where a._unID = @id";
            // One item at the given price, which also fills the second entry of the seven-number
            // array. The out values are discarded.
            long id = T.Ui(() => new variable().fiskalniRacun(new List<Item> { new Item { name = "Artikal", quantity = "1", unitPrice = cena.ToString(), totalAmount = cena.ToString(), labels = new[] { "Ђ" } } },
                new double[] { 0, cena, 0, 0, 0, 0, 0 }, "", 0, 0, 0, null, a.idMag, sql, a.idArt, out _, out _, out _));
            // The date is read as day.month.year, so callers pass strings like '07.03.2026'.
            T.Sql("update racuni set datum = str_to_date(@d, '%d.%m.%Y') where id = @id", "@d", datum, "@id", id);
            return id;
        }

        [Fact]
        public void Stock_is_raised_by_a_goods_receipt_and_reserved_by_an_open_work_order()
        {
            // Worked numbers: 10 units are in stock. After proracunajZalihu, an open work order
            // with 3 of them leaves 3 reserved and 7 current.
            var a = FiskalTests.ArtikalNaStanju(T.U("Guma "), 1, 5000, 10);
            Assert.Equal(10, T.Num("select _trenutnoStanje from lager where idArtikla = @a and idMag = @m", "@a", a.idArt, "@m", a.idMag));

            int idRN = T.Id("insert into rn (brojRN, datumNaloga, status, stanjeNaloga, idMagacin) values (@b, curdate(), 'N', 'A', @m); select max(id) from rn", "@b", T.U("RN."), "@m", a.idMag);
            T.Sql("insert into rnelm (idRN, idArt, kolicina, cena) values (@rn, @a, 3, 5000)", "@rn", idRN, "@a", a.idArt);
            new variable().proracunajZalihu(a.idArt);

            Assert.Equal(3, T.Num("select _rezervisano from lager where idArtikla = @a and idMag = @m", "@a", a.idArt, "@m", a.idMag));
            Assert.Equal(7, T.Num("select _trenutnoStanje from lager where idArtikla = @a and idMag = @m", "@a", a.idArt, "@m", a.idMag));
        }

        [Fact]
        public void KEP_books_a_calculation_a_price_level_and_a_receipt_and_drops_an_emptied_calculation()
        {
            var a = FiskalTests.ArtikalNaStanju(T.U("Akumulator "), 1, 9000, 2);
            // The calculation made with the stock gets number 77, a date and obrUkupno 1500. The
            // KEP row takes these as zaduzenje and datumKnjizenja.
            int idK = T.Id("select max(id) from kalkulacije where idMagacina = @m", "@m", a.idMag);
            T.Sql("update kalkulacije set number = 77, datumDok = '2026-03-05', obrUkupno = 1500 where id = @k", "@k", idK);
            // A price level from 1000 to 1200 is booked as its difference, 200.
            int idN = T.Id("insert into nivelacije (brNivelacije, datumNivelacije, godina, _brKalk, stMPVrednost, novMPVrednost) values (5, '2026-03-06', '2026', @k, 1000, 1200); select max(id) from nivelacije", "@k", idK);
            long idR = Racun(a, 9000, "07.03.2026");
            var v = new variable();
            // The second argument picks the kind of document: 0 calculation, 1 price level, 3
            // receipt, as the asserts on _idKalkulacije, _idNivelacije and _idFakture show.
            T.Ui(() => { v.makeKEP(idK.ToString(), 0); v.makeKEP(idN.ToString(), 1); v.makeKEP(idR.ToString(), 3); });

            Assert.Equal(1500, T.Num("select zaduzenje from kep where _idKalkulacije = @k", "@k", idK));
            Assert.Equal("05.03.2026", T.Str("select date_format(datumKnjizenja, '%d.%m.%Y') from kep where _idKalkulacije = @k", "@k", idK));
            Assert.Equal(200, T.Num("select zaduzenje from kep where _idNivelacije = @n", "@n", idN));
            Assert.Equal(9000, T.Num("select razduzenje from kep where _idFakture = @r", "@r", idR));

            // With obrUkupno 0, booking the calculation again removes its KEP row rather than
            // writing a 0.
            T.Sql("update kalkulacije set obrUkupno = 0 where id = @k", "@k", idK);
            T.Ui(() => v.makeKEP(idK.ToString(), 0));
            Assert.Equal(0, T.Num("select count(*) from kep where _idKalkulacije = @k", "@k", idK));
        }

        [Fact]
        public void Kpo_prints_the_receipts_of_a_warehouse_for_a_period()
        {
            var a = FiskalTests.ArtikalNaStanju(T.U("Svecica "), 1, 450, 5);
            long id = Racun(a, 450, "10.02.2025");
            // 34 copies of the receipt and its lines make 35 receipts of 450, so the last 'Svega
            // za prenos' line shows 35 × 450 = 15,750.00.
            for (int i = 0; i < 34; i++)
                T.Sql("insert into racuni (datum, invoiceNumber, id_magacina) select datum, invoiceNumber, id_magacina from racuni where id = @id; " +
                      "insert into st_racuni (id_racuna, ukupno, id_art) select last_insert_id(), ukupno, id_art from st_racuni where id_racuna = @id", "@id", id);
            string broj = T.Str("select invoiceNumber from racuni where id = @id", "@id", id);
            T.Ui(() =>
            {
                var f = new kpo();
                f.Show();
                var magBox = T.Ctl<ComboBox>(f, "magBox");
                magBox.SelectedIndex = magBox.Items.Count - 1;
                T.Ctl<DateTimePicker>(f, "_odDatuma").Value = new DateTime(2025, 2, 10);
                T.Ctl<DateTimePicker>(f, "_doDatuma").Value = new DateTime(2025, 2, 10);
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "printBtn_Click");
                f.Dispose();
            });
            // The PDF opened by the print click is read after the UI block ends.
            string pdf = T.PdfText(T.LastOpened());
            Assert.Contains(broj, pdf);
            Assert.Contains("450.00", pdf);
            Assert.Contains("15,750.00", pdf.Split('\n').Last(l => l.Contains("Svega za prenos")));
        }

        [Fact]
        public void Specifikacija_prometa_shows_goods_and_services_of_a_period()
        {
            var roba = FiskalTests.ArtikalNaStanju(T.U("Sijalica "), 1, 120, 5);
            string usluga = T.Str("insert into artikli (id, naziv, jm, idPoreskeStope, prodajnaCenaPDV, roba) values (@id, 'Zamena sijalice', 'kom', 1, 300, 'N'); select max(_unID) from artikli", "@id", T.U("U"));
            // Receipts already dated that day are deleted, so the totals count only this test's
            // receipts.
            T.Sql("delete from racuni where date(datum) = '2024-01-17'");
            Racun(roba, 120, "17.01.2024");
            Racun((roba.idMag, usluga), 300, "17.01.2024");
            // A second goods receipt of 120 is set to transactionType 1 with an InvoiceID. The
            // goods total is still expected to be 120, so only the first one counts.
            T.Sql("update racuni set transactionType = 1, InvoiceID = '7' where id = @id", "@id", Racun(roba, 120, "17.01.2024"));
            // A service line with no article (roba NULL) is a second services group.
            T.Sql("update st_racuni set id_art = null where id_racuna = @id", "@id", Racun((roba.idMag, usluga), 300, "17.01.2024"));
            string text = T.Ui(() =>
            {
                var f = new specifikacijaPrometa();
                f.Show();
                T.Ctl<DateTimePicker>(f, "dateFrom").Value = new DateTime(2024, 1, 17);
                T.Ctl<DateTimePicker>(f, "dateTo").Value = new DateTime(2024, 1, 17);
                T.Click(f, "ok_Click");
                string s = T.Ctl<TextBox>(f, "result").Text;
                f.Dispose();
                return s;
            });
            // Worked totals: goods 120, services 300 + 300 = 600 (the service article and the line
            // without one), 720 in all.
            Assert.Contains("Roba: 120.00", text);
            Assert.Contains("Usluga: 600.00", text);
            Assert.Contains("Ukupno: 720.00", text);
        }

        [Fact]
        public void Arhiva_saves_a_group_and_a_subgroup_of_it_and_refuses_one_without_a_name()
        {
            string grupa = T.U("Ugovori "), podgrupa = T.U("Ugovori o servisu ");
            T.Sql("insert into mag (naziv, lokacija) values ('Arhiva', 'Novi Sad')");
            T.Ui(() =>
            {
                var f = new arhiva_grupe();
                f.Show();
                T.Click(f, "noviArt_Click");
                T.Ctl<TextBox>(f, "naziv").Text = grupa;
                T.Ctl<TextBox>(f, "sifra_grupe").Text = "01";
                var orj = T.Ctl<ComboBox>(f, "ppOrgJed");
                orj.SelectedIndex = orj.Items.Count - 1;
                // Two answers, Yes and then OK, are given before the save click.
                Dialogs.Answer(DialogResult.Yes, DialogResult.OK);
                T.Click(f, "upisiSlog_Click");
                f.Dispose();
            });
            int idGrupe = T.Id("select id from arhiva_grupe where naziv_grupe = @n", "@n", grupa);
            T.Ui(() =>
            {
                var f = new arhiva_arhiva_pod_grupe();
                f.Show();
                T.Click(f, "noviArt_Click");
                // Saving a new subgroup with nothing filled in is refused with the message checked
                // next.
                T.Click(f, "upisiSlog_Click");
                Assert.Contains("Nisu popunjeni svi parametri", Dialogs.Last);
                T.Ctl<TextBox>(f, "naziv").Text = podgrupa;
                var grp = T.Ctl<ComboBox>(f, "grpDoc");
                int i = 0;
                while (!grp.Items[i].ToString().Contains(grupa)) i++;
                grp.SelectedIndex = i;
                Dialogs.Answer(DialogResult.Yes, DialogResult.OK);
                T.Click(f, "upisiSlog_Click");
                f.Dispose();
            });
            Assert.Equal(idGrupe, T.Id("select id_grupe from arhiva_podgrupe where naziv_podgrupe = @n", "@n", podgrupa));
            T.Ui(() =>
            {
                var f = new arhiva_grupe();
                f.Show();
                var dg = T.Ctl<DataGridView>(f, "dgGrupe");
                // Both an empty search and a search by the name must list the group in the third
                // column.
                foreach (var trazi in new[] { "", grupa })
                {
                    T.Ctl<TextBox>(f, "trazi").Text = trazi;
                    T.Click(f, "_trazi_Click");
                    Assert.Contains(dg.Rows.Cast<DataGridViewRow>(), r => Equals(r.Cells[2].Value, grupa));
                }
                f.Dispose();
            });
            string izmenjena = podgrupa + " izmena";
            T.Ui(() =>
            {
                var f = new arhiva_arhiva_pod_grupe();
                f.Show();
                var dg = T.Ctl<DataGridView>(f, "dgGrupe");
                T.Click(f, "_trazi_Click");
                Assert.Contains(dg.Rows.Cast<DataGridViewRow>(), r => Equals(r.Cells[2].Value, podgrupa));
                T.Ctl<TextBox>(f, "trazi").Text = podgrupa;
                T.Click(f, "_trazi_Click");
                var red = Assert.Single(dg.Rows.Cast<DataGridViewRow>());
                Assert.Equal(podgrupa, red.Cells[2].Value);
                // The user clicks the code column and opens the row.
                dg.CurrentCell = red.Cells[1];
                var klik = new DataGridViewCellEventArgs(1, red.Index);
                // A cell click and then a double click, as a user does, load the row into the edit
                // fields.
                T.Call(f, "dgGrupe_CellClick", dg, klik);
                T.Call(f, "dgGrupe_CellDoubleClick", dg, klik);
                Assert.Equal(podgrupa, T.Ctl<TextBox>(f, "naziv").Text);
                T.Ctl<TextBox>(f, "naziv").Text = izmenjena;
                Dialogs.Answer(DialogResult.Yes, DialogResult.OK);
                T.Click(f, "izmeniSlog_Click");
                f.Dispose();
            });
            // After the rename, the subgroup still points to the same group, and the group's name
            // is unchanged.
            Assert.Equal(idGrupe, T.Id("select id_grupe from arhiva_podgrupe where naziv_podgrupe = @n", "@n", izmenjena));
            Assert.Equal(grupa, T.Str("select naziv_grupe from arhiva_grupe where id = @id", "@id", idGrupe));
        }
    }
}
