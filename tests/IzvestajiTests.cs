/*
 * Drives the report and tool forms end to end against the live database. Each fact seeds rows with
 * SQL or through the fiscal sale path, opens a form, sets its pickers and combos, and invokes its
 * private click handlers through T. It then checks the grid, the label, the printed slip or the
 * opened PDF, and the rows written. SlobodanDan and Racun work as a pair: the first clears a
 * random past day and the day after of receipts, and the second writes a sale and moves it onto
 * such a day. The sums read back therefore hold only the receipts made here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Invoice;
using Xunit;

namespace serviceVehicle.Tests
{
    /// <summary>The report and tool forms: Periodični izveštaj, Kartica artikala, Specifikacija faktura, KEP, dnevni KEP, Rekalkuliši količine.</summary>
    public class IzvestajiTests
    {
        /// <summary>A day of its own in the past, with no receipts left on it or the day after.</summary>
        static DateTime SlobodanDan()
        {
            // Picks one of 7000 consecutive days after a fixed start, so runs usually land on
            // different days; landing on the same day again still works because that day's
            // receipts are deleted below.
            DateTime d = new DateTime(2001, 1, 1).AddDays(new Random().Next(7000));
            // Tax items and receipt lines are deleted before the receipts because they are found
            // through a join on racuni; with the receipts gone first, their rows could no longer
            // be reached. The range also covers the following day, since several facts put a
            // second receipt there.
            T.Sql("delete t from taxItems t join racuni r on r.id = t.id_racuna where date(r.datum) between @d and @d + interval 1 day; " +
                  "delete s from st_racuni s join racuni r on r.id = s.id_racuna where date(r.datum) between @d and @d + interval 1 day; " +
                  "delete from racuni where date(datum) between @d and @d + interval 1 day", "@d", d);
            return d;
        }

        /// <summary>A fiscal sale of one article of the price, paid cash and card, moved to the day.</summary>
        static long Racun(double cena, double gotovina, double kartica, DateTime dan)
        {
            // A new article at the given price under rate id 1 with stock 10, so no two receipts
            // share an article.
            var a = FiskalTests.ArtikalNaStanju(T.U("Ulje "), 1, cena, 10);
            // The single line the sale reads: quantity 1 at the article's retail price, so the
            // receipt total equals cena.
            string sql = "select a.id sifra, a.naziv, a.jm, 1 kolicina, a.prodajnaCenaPDV cena, a.prodajnaCenaPDV ukupno, p.t_proc vrednost_stope, p.t_name oznaka_stope, " +
                         "a._unID id_art, a.idPoreskeStope id_poreske_stope from artikli a join poreskestope p on p.t_id = a.idPoreskeStope where a._unID = @id";
            // Slot 1 of the payment array takes gotovina and slot 2 takes kartica, with the other
            // slots at 0; the call runs on the UI thread and returns the id of the new racuni row.
            long id = T.Ui(() => new variable().fiskalniRacun(new List<Item> { new Item { name = "Ulje", quantity = "1", unitPrice = cena.ToString(), totalAmount = cena.ToString(), labels = new[] { "Ђ" } } },
                new double[] { 0, gotovina, kartica, 0, 0, 0, 0 }, "", 0, 0, 0, null, a.idMag, sql, a.idArt, out _, out _, out _));
            // The sale is stamped with the current time; moving it to 10:00 on the chosen day puts
            // it inside date(datum) filters for that day, away from midnight.
            T.Sql("update racuni set datum = @d where id = @id", "@d", dan.AddHours(10), "@id", id);
            return id;
        }

        /// <summary>
        /// Amount on a slip line: the first line containing label, trimmed, then its last
        /// space-separated token. For example, "Kartica:   200.00" gives "200.00". First throws if
        /// no line contains label.
        /// </summary>
        static string Iznos(string slip, string label) => slip.Split('\n').First(l => l.Contains(label)).Trim().Split(' ').Last();

        /// <summary>
        /// Both pickers must be set before the print or show click, which reads the period from
        /// them.
        /// </summary>
        static void Period(Form f, DateTime od, DateTime @do)
        {
            T.Ctl<DateTimePicker>(f, "_odDatuma").Value = od;
            T.Ctl<DateTimePicker>(f, "_doDatuma").Value = @do;
        }

        [Fact]
        public void Periodicni_prints_the_sums_of_the_receipts_of_the_period_only()
        {
            DateTime dan = SlobodanDan();
            // On the day, 1200 is paid as 1000 cash and 200 card; the next day's 500 must stay out
            // of a one-day period.
            Racun(1200, 1000, 200, dan);
            Racun(500, 500, 0, dan.AddDays(1));
            string s = T.Printed(() =>
            {
                var f = new periodicni();
                f.Show();
                Period(f, dan, dan);
                T.Click(f, "printBtn_Click");
                f.Close();
            });
            // The header repeats the same day because od and do are equal.
            Assert.Contains("za period od " + dan.ToString("dd.MM.yyyy") + " do " + dan.ToString("dd.MM.yyyy"), s);
            // Amounts print with thousands separators, so 1000 shows as 1,000.00.
            Assert.Equal("1,000.00", Iznos(s, "Gotovinsko"));
            Assert.Equal("200.00", Iznos(s, "Kartica:"));
            // 1200 = 1000 + 200; counting the next day's receipt would give 1,700.00.
            Assert.Equal("1,200.00", Iznos(s, "Ukupan promet:"));
        }

        [Fact]
        public void Kartica_artikla_opens_the_pdf_of_the_chosen_articles_receipts()
        {
            string naziv = T.U("Kartica ");
            // Name, rate id 1, price 100, stock 7; the 7 is what the analytics section must show.
            FiskalTests.ArtikalNaStanju(naziv, 1, 100, 7);
            T.Ui(() =>
            {
                var f = new specifikacijaArtikla();
                f.Show();
                var art = T.Ctl<ComboBox>(f, "artBox");
                // FindString matches by prefix, and the unique name makes it pick this article.
                art.SelectedIndex = art.FindString(naziv);
                Period(f, DateTime.Today.AddDays(-1), DateTime.Today);
                T.Click(f, "printBtn_Click");
                f.Close();
            });
            string text = T.PdfText(T.LastOpened());
            Assert.Contains("Naziv artikla: " + naziv, text);
            Assert.Contains("za period od " + DateTime.Today.AddDays(-1).ToString("dd.MM.yyyy") + " do " + DateTime.Today.ToString("dd.MM.yyyy"), text);
            // Searched only from the analytics heading onward, so a 7 in the header or the dates
            // cannot satisfy it.
            Assert.Contains("7", text.Substring(text.IndexOf("Analitika po kalkulacijama.")));
        }

        [Fact]
        public void Kartica_artikla_without_an_article_says_so_and_prints_nothing()
        {
            // Count of files opened so far; a log that doesn't exist yet counts as 0.
            int pre = System.IO.File.Exists(T.OpenedLog) ? System.IO.File.ReadAllLines(T.OpenedLog).Length : 0;
            T.Ui(() =>
            {
                var f = new specifikacijaArtikla();
                f.Show();
                // Setting -1 clears any default choice, so the handler sees no article.
                T.Ctl<ComboBox>(f, "artBox").SelectedIndex = -1;
                T.Click(f, "printBtn_Click");
                f.Close();
            });
            Assert.Contains("Morate izabrati artikal", Dialogs.Last);
            // A second of waiting lets any opening started by the click reach the log before it is
            // counted again.
            System.Threading.Thread.Sleep(1000);
            Assert.Equal(pre, System.IO.File.Exists(T.OpenedLog) ? System.IO.File.ReadAllLines(T.OpenedLog).Length : 0);
        }

        [Fact]
        public void SpecFaktura_lists_the_customers_invoices_of_the_period_with_totals_and_prints_the_selected()
        {
            // A random day, so the period rarely holds invoices other than the ones written below.
            DateTime dan = new DateTime(2001, 1, 1).AddDays(new Random().Next(7000));
            string kupac = T.U("Kupac SF ");
            // Two customers of type K; the second one's invoice must not appear under the first.
            int idPP = T.Id("insert into pp (nazivfirme, pib, tip) values (@n, '102', 'K'); select max(id) from pp", "@n", kupac);
            int drugi = T.Id("insert into pp (nazivfirme, pib, tip) values (@n, '103', 'K'); select max(id) from pp", "@n", T.U("Drugi SF "));
            string broj = "F." + T.U("").Substring(3);
            // Each invoice stores PDV as a fifth of ukupno and ukupnoDok as ukupno × 1.2, so 1000
            // becomes 1000, 200 and 1200.
            string f1 = "insert into fakture (idPP, datumDok, brojDokumenta, tip, ukupno, ukupnoPDV, ukupnoDok) values (@pp, @d, @b, @t, @u, @u / 5, @u * 1.2)";
            T.Sql(f1, "@pp", idPP, "@d", dan, "@b", broj, "@t", "F", "@u", 1000);
            T.Sql(f1, "@pp", idPP, "@d", dan.AddDays(1), "@b", broj + "1", "@t", "F", "@u", 500);
            // Type P on the day, 30 two days later, and 20 for the other customer: each must stay
            // off the first customer's list.
            T.Sql(f1, "@pp", idPP, "@d", dan, "@b", broj + "2", "@t", "P", "@u", 70);
            T.Sql(f1, "@pp", idPP, "@d", dan.AddDays(2), "@b", broj + "3", "@t", "F", "@u", 30);
            T.Sql(f1, "@pp", drugi, "@d", dan, "@b", broj + "4", "@t", "F", "@u", 20);
            T.Ui(() =>
            {
                var f = new specFaktura();
                f.Show();
                var pp = T.Ctl<ComboBox>(f, "ppBox");
                pp.SelectedIndex = pp.FindString(kupac);
                Period(f, dan, dan.AddDays(1));
                T.Click(f, "prikaziBtn_Click");
                var g = T.Ctl<DataGridView>(f, "dgFakture");
                Assert.Equal(new[] { broj, broj + "1" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["brojDokumenta"].Value.ToString()));
                // 1000 + 500 = 1500 net, 200 + 100 = 300 VAT, and 1200 + 600 = 1800 gross.
                Assert.Equal("Ukupno bez PDV-a: 1,500.00     PDV: 300.00     Ukupno sa PDV-om: 1,800.00", T.Ctl<Label>(f, "ukupnoLbl").Text);

                // Entry 0 widens the list: three rows means the other customer's type F invoice of
                // the day joins the two.
                pp.SelectedIndex = 0;
                T.Click(f, "prikaziBtn_Click");
                Assert.Equal(3, g.Rows.Count);

                // Printing acts on the current row, and row 0 holds the first invoice number,
                // which the PDF must name.
                g.CurrentCell = g.Rows[0].Cells[0];
                T.Click(f, "printBtn_Click");
                f.Close();
            });
            Assert.Contains("broj " + broj + ".", T.PdfText(T.LastOpened()));
        }

        [Fact]
        public void Kep_shows_the_warehouses_entries_of_the_period_with_totals_and_balance()
        {
            DateTime dan = new DateTime(2001, 1, 1).AddDays(new Random().Next(7000));
            string magacin = T.U("Magacin KEP ");
            // A new warehouse per run, found later in magBox by its unique name.
            int idMag = T.Id("insert into mag (naziv, lokacija) values (@n, 'Novi Sad'); select max(id) from mag", "@n", magacin);
            string k = "insert into kep (datumKnjizenja, opisKnjizenja, brojDokumenta, zaduzenje, razduzenje, id_magacina) values (@d, 'x', @b, @z, @r, @m)";
            // In the period: a charge of 1000 and a discharge of 300. Outside it: 50 two days on,
            // and 70 under an id far past the new warehouse, so neither is shown.
            T.Sql(k, "@d", dan, "@b", "K1", "@z", 1000, "@r", 0, "@m", idMag);
            T.Sql(k, "@d", dan.AddDays(1), "@b", "R1", "@z", 0, "@r", 300, "@m", idMag);
            T.Sql(k, "@d", dan.AddDays(2), "@b", "K2", "@z", 50, "@r", 0, "@m", idMag);
            T.Sql(k, "@d", dan, "@b", "K3", "@z", 70, "@r", 0, "@m", idMag + 1000000);
            T.Ui(() =>
            {
                var f = new kep();
                f.Show();
                var mag = T.Ctl<ComboBox>(f, "magBox");
                mag.SelectedIndex = mag.FindString(magacin);
                Period(f, dan, dan.AddDays(1));
                T.Click(f, "prikaziBtn_Click");
                Assert.Equal(new[] { "K1", "R1" }, T.Ctl<DataGridView>(f, "dgKep").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["brojDokumenta"].Value.ToString()));
                // Saldo is zaduženje less razduženje: 1000 - 300 = 700.
                Assert.Equal("Zaduženje: 1,000.00     Razduženje: 300.00     Saldo: 700.00", T.Ctl<Label>(f, "ukupnoLbl").Text);
                f.Close();
            });
        }

        [Fact]
        public void Dnevni_kep_books_the_days_receipts_into_kep_and_shows_them()
        {
            DateTime dan = SlobodanDan();
            long id = Racun(1200, 1200, 0, dan);
            long sutra = Racun(300, 300, 0, dan.AddDays(1));
            // On the day, a 550 receipt later turned into a refund and a 1200 one turned into a
            // copy; the 300 on the next day must not be booked.
            long povrat = Racun(550, 550, 0, dan), kopija = Racun(1200, 1200, 0, dan);
            // transactionType 1 and invoiceType 2 are set directly, so one sale path serves for
            // all four receipts.
            T.Sql("update racuni set transactionType = 1 where id = @p; update racuni set invoiceType = 2 where id = @k", "@p", povrat, "@k", kopija);
            T.Ui(() =>
            {
                var f = new dnevni_kep();
                f.Show();
                T.Ctl<DateTimePicker>(f, "_datum").Value = dan;
                T.Click(f, "knjiziBtn_Click");
                // The grid's document column holds this prefix followed by the invoice number from
                // its 19th character on.
                string opis = "Elektronska faktura br: " + T.Str("select substring(invoiceNumber, 19) from racuni where id = @id", "@id", id);
                Assert.Contains(opis, T.Ctl<DataGridView>(f, "dgKep").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["brojDokumenta"].Value.ToString()));
                f.Close();
            });
            Assert.Equal(1200, T.Num("select razduzenje from kep where _idFakture = @id and datumKnjizenja = @d", "@id", id, "@d", dan));
            Assert.Equal(0, T.Num("select count(*) from kep where _idFakture = @id", "@id", sutra));
            // 650 = 1200 - 550 + 0: the refund is taken off and the copy adds nothing; counting
            // the copy would give 1850.
            Assert.Equal(650, T.Num("select sum(razduzenje) from kep where _idFakture in (@id, @p, @k)", "@id", id, "@p", povrat, "@k", kopija));
        }

        [Fact]
        public void Rekalkulisi_kolicina_recomputes_stock_changed_behind_the_programs_back()
        {
            var a = FiskalTests.ArtikalNaStanju(T.U("Rekalk "), 1, 100, 10);
            // Only lager is overwritten, so only a recount from the documents brings the stock
            // back to 10.
            T.Sql("update lager set _trenutnoStanje = 3 where idArtikla = @a", "@a", a.idArt);
            T.Ui(() =>
            {
                var f = new rekalkulisi_kolicina();
                f.Show();
                T.Click(f, "startBtn_Click");
                // A bar at its maximum means the run went over every article before the click
                // returned.
                Assert.Equal(T.Ctl<ProgressBar>(f, "progressBar").Maximum, T.Ctl<ProgressBar>(f, "progressBar").Value);
                f.Close();
            });
            Assert.Contains("Rekalkulacija količina je završena.", Dialogs.Last);
            Assert.Equal(10, T.Num("select _trenutnoStanje from lager where idArtikla = @a and idMag = @m", "@a", a.idArt, "@m", a.idMag));
        }
    }
}
