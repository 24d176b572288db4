/*
 * Drives the receiving calculation form the way a user does. Otvori writes the header, Unesi and
 * Stavka fill and write lines, and each fact then reads the rows written to kalkulacije,
 * stkalkulacije, lager, kep, uplate and the price level tables. All form work runs inside T.Ui on
 * the UI thread. Private handlers are invoked by name through T.Click and T.Call, because setting
 * a box's Text raises no Leave or Click. The form keeps its current calculation in selectedRow and
 * its current line in selectedStavka: Otvori sets the first, Stavka sets the second, and later
 * clicks act on them. Numbers are typed with a decimal comma and read back from the database with
 * a point.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace serviceVehicle.Tests
{
    /// <summary>Prijemne kalkulacije (kalkulacije): header, lines, new article, payment, PDF, price level.</summary>
    public class KalkulacijeTests
    {
        static TextBox Box(kalkulacije f, string name) => T.Ctl<TextBox>(f, name);
        /// <summary>
        /// Id of the calculation the form has selected, read from its private field after the
        /// header save fills it.
        /// </summary>
        static double Kalk(kalkulacije f) => (double)T.Get(f, "selectedRow");

        /// <summary>A goods article at 20% VAT (or the given rate id) with the given retail price; returns its code.</summary>
        static string Artikal(string naziv, double mp, string stopa = "1") =>
            T.Str("insert into artikli (id, naziv, jm, idPoreskeStope, prodajnaCenaPDV, roba) values (@id, @n, 'kom', @p, @c, 'Y'); select id from artikli where _unID = last_insert_id()",
                "@id", T.U("K"), "@n", naziv, "@p", stopa, "@c", mp);

        /// <summary>
        /// Maps an article code to its _unID; lager rows and the fiscal helpers key articles by
        /// _unID, not by code.
        /// </summary>
        static string UnId(string sifra) => T.Str("select _unID from artikli where id = @s", "@s", sifra);

        /// <summary>Opens a calculation through the header as a user does (on the UI thread), for a new supplier.</summary>
        internal static kalkulacije Otvori(string idMag = null)
        {
            // A unique supplier name, so the combo lookup finds exactly this one.
            string dob = T.U("Dobavljač ");
            T.Sql("insert into pp (nazivfirme, pib, tip) values (@n, '101202303', 'O')", "@n", dob);
            // Without a warehouse id a new warehouse is made; passing one lets a second
            // calculation book into the same stock.
            if (idMag == null) idMag = T.Str("insert into mag (naziv) values (@n); select last_insert_id()", "@n", T.U("Magacin "));
            string magNaziv = T.Str("select naziv from mag where id = @id", "@id", idMag);
            var f = new kalkulacije();
            f.Show();
            var pp = T.Ctl<ComboBox>(f, "pp");
            // Items.IndexOf needs the exact name; -1 would leave the combo empty.
            pp.SelectedIndex = pp.Items.IndexOf(dob);
            var mag = T.Ctl<ComboBox>(f, "mag");
            mag.SelectedIndex = mag.Items.IndexOf(magNaziv);
            Box(f, "brojUlDokumenta").Text = "F-" + dob;
            // The save asks for confirmation, so Yes is queued before the click.
            Dialogs.Answer(DialogResult.Yes);
            T.Click(f, "upisiKalk_Click");
            return f;
        }

        /// <summary>Nova stavka, the code (left), quantity and price typed.</summary>
        static void Unesi(kalkulacije f, string sifra, string kol, string cena)
        {
            // The new line comes first, so the boxes below belong to an empty line.
            T.Click(f, "btnNovast_Click");
            Box(f, "boxBarCode").Text = sifra;
            // Leave is raised by hand because it looks the code up and fills the article fields,
            // and a programmatic Text change doesn't trigger it.
            T.Call(f, "boxBarCode_Leave", f, EventArgs.Empty);
            Box(f, "boxKolicina").Text = kol;
            Box(f, "boxCena").Text = cena;
        }

        /// <summary>A line entered and written; it is selected in the lines grid, its id returned.</summary>
        internal static string Stavka(kalkulacije f, string sifra, string kol, string cena)
        {
            Unesi(f, sifra, kol, cena);
            T.Click(f, "btnDodajSt_Click");
            // The highest line id of this calculation, which is the line just written.
            string id = T.Str("select max(id) from stkalkulacije where idKalkulacije = @id", "@id", Kalk(f));
            // promeniStavku and eraseRow act on selectedStavka, so it is set here as a click in
            // the grid would set it.
            T.Set(f, "selectedStavka", id);
            return id;
        }

        [Fact]
        public void Opening_a_calculation_saves_the_header_with_the_next_number_and_selects_it()
        {
            T.Ui(() =>
            {
                // The expected number is the last calculation's number plus one, or 1 when there
                // is none; it is read before the save takes it.
                int broj = T.Id("select coalesce((select number from kalkulacije order by id desc limit 1), 0) + 1");
                var f = Otvori();
                double id = Kalk(f);
                Assert.True(id > 0);
                Assert.Equal(broj, T.Id("select number from kalkulacije where id = @id", "@id", id));
                Assert.StartsWith("F-Dobavljač", T.Str("select brojUlDokumenta from kalkulacije where id = @id", "@id", id));
                // The document date defaults to today.
                Assert.Equal(DateTime.Today, Convert.ToDateTime(T.Sql("select datumUlDok from kalkulacije where id = @id", "@id", id)));
                Assert.Equal(1, T.Num("select count(*) from kalkulacije k join pp p on p.id = k.idPP where k.id = @id and p.nazivfirme like 'Dobavljač%'", "@id", id));
                Assert.StartsWith("Selektovan je dokument " + broj + " od ", T.Ctl<ToolStripStatusLabel>(f, "toolStripL").Text);
                // Keeps the text after the first ": " of the last dialog, dropping its caption
                // part.
                Assert.Equal("Uspešno upisan slog.", Dialogs.Last.Substring(Dialogs.Last.IndexOf(": ") + 2));
                f.Dispose();
            });
        }

        [Fact]
        public void A_line_with_discounts_stores_its_figures_raises_stock_and_books_KEP_and_the_supplier()
        {
            string sifra = Artikal(T.U("Ulje "), 120);
            T.Ui(() =>
            {
                var f = Otvori();
                double id = Kalk(f);
                Unesi(f, sifra, "10", "100");
                // The two discounts apply one after the other: 100 less 10% is 90, and 90 less 5%
                // is 85.50.
                Box(f, "rabat").Text = "10";
                Box(f, "rabat1").Text = "5";
                T.Click(f, "btnDodajSt_Click");

                // 100 less 10% and 5% = 85.50 net, +20% input VAT 17.10; retail 120 holds 100 base and 20 VAT.
                string red = "select concat_ws('|', kolicina, jedCena, rabat1, rabat2, rabat3, predhodniPDV, RUC, poreskaOsnovica, obracunatiPDV, mpCena, mpVrednost, ukupno) from stkalkulacije where idKalkulacije = @id";
                // RUC is the margin on net cost: (100 - 85.50) / 85.50 = 16.96%. ukupno is 10 ×
                // (85.50 + 17.10) = 1026, and mpVrednost is 10 × 120 = 1200.
                Assert.Equal("10.000|100.0000|10.000|5.000|0.000|17.1000|16.9600|100.0000|20.0000|120.00|1200.00|1026.00", T.Str(red, "@id", id));
                // fakturnaVrednost is the net value 10 × 85.50 = 855, and obrUkupno is the retail
                // value of 1200.
                Assert.Equal("855.00|1026.00|1200.00", T.Str("select concat_ws('|', fakturnaVrednost, ukupnoFak, obrUkupno) from kalkulacije where id = @id", "@id", id));
                Assert.Equal(10, T.Num("select _trenutnoStanje from lager where idArtikla = @a and idMag = (select idMagacina from kalkulacije where id = @id)", "@a", UnId(sifra), "@id", id));
                // KEP is charged at retail value, while the supplier is owed the invoice value
                // with VAT.
                Assert.Equal(1200, T.Num("select zaduzenje from kep where _idKalkulacije = @id", "@id", id));
                Assert.Equal(1026, T.Num("select duguje from uplate where idKalkulacije = @id and tip = 'K' and potrazuje = 0", "@id", id));
                // The retail price equals the article's 120, so no price level is made.
                Assert.Equal(0, T.Num("select count(*) from nivelacije where _brKalk = @id", "@id", id));
                Assert.Equal(1, T.Ctl<DataGridView>(f, "dgStavke").Rows.Count);
                f.Dispose();
            });
        }

        [Fact]
        public void Changing_a_line_rewrites_it_and_updates_totals_stock_and_the_supplier_row_but_not_the_price()
        {
            string sifra = Artikal(T.U("Filter "), 120);
            T.Ui(() =>
            {
                var f = Otvori();
                double id = Kalk(f);
                Stavka(f, sifra, "10", "80,5");
                // 10 × 80,5 = 805 net, plus 20% gives 966 owed.
                Assert.Equal("966.00", T.Str("select duguje from uplate where idKalkulacije = @id and potrazuje = 0", "@id", id));
                // A later calculation raises the retail price to 132,5.
                var g = Otvori(T.Str("select idMagacina from kalkulacije where id = @id", "@id", id));
                // g books into f's warehouse, so the two calculations share stock.
                Unesi(g, sifra, "5", "80");
                Box(g, "mpCenaBox").Text = "132,5";
                T.Click(g, "btnDodajSt_Click");
                // 5 × 132.50 = 662.50; the article's price becomes 132.50 as well.
                Assert.Equal("132.50|662.50", T.Str("select concat_ws('|', mpCena, mpVrednost) from stkalkulacije where idKalkulacije = @id", "@id", Kalk(g)));
                g.Dispose();
                // Loads the selected line back into the boxes; the price shows with four decimals.
                T.Click(f, "promeniStavku_Click");
                Assert.Equal("80.5000", Box(f, "boxCena").Text);
                // Only the quantity changes, from 10 to 2.5.
                Box(f, "boxKolicina").Text = "2,5";
                T.Click(f, "btnDodajSt_Click");

                // ukupno is 2.5 × 80.50 × 1.2 = 241.50; the line keeps its own retail price of
                // 120, so mpVrednost is 2.5 × 120 = 300.
                Assert.Equal("2.500|241.50|120.00|300.00", T.Str("select concat_ws('|', kolicina, ukupno, mpCena, mpVrednost) from stkalkulacije where idKalkulacije = @id", "@id", id));
                // 10 + 5 from g, less the 10 taken back, plus 2.5 gives 7.5.
                Assert.Equal(7.5, T.Num("select _trenutnoStanje from lager where idArtikla = @a and idMag = (select idMagacina from kalkulacije where id = @id)", "@a", UnId(sifra), "@id", id));
                Assert.Equal(300, T.Num("select zaduzenje from kep where _idKalkulacije = @id", "@id", id));
                // group_concat returns one value, so the supplier row is rewritten rather than
                // added to.
                Assert.Equal("241.50", T.Str("select group_concat(duguje) from uplate where idKalkulacije = @id and potrazuje = 0", "@id", id));
                // The change keeps the later retail price; it doesn't put back the 120 of its own
                // line.
                Assert.Equal(132.5, T.Num("select prodajnaCenaPDV from artikli where id = @s", "@s", sifra));
                Assert.Equal(0, T.Num("select count(*) from nivelacije where _brKalk = @id", "@id", id));
                f.Dispose();
            });
        }

        [Fact]
        public void A_new_retail_price_from_the_margin_makes_a_price_level_for_the_stock_on_hand()
        {
            // Stock of 5 at price 100, in a warehouse the calculation then uses.
            var (idMag, unId) = FiskalTests.ArtikalNaStanju(T.U("Svećica "), 1, 100, 5);
            string sifra = T.Str("select id from artikli where _unID = @a", "@a", unId);
            T.Ui(() =>
            {
                var f = Otvori(idMag);
                double id = Kalk(f);
                Unesi(f, sifra, "2,5", "80");
                var proc = T.Ctl<RadioButton>(f, "m_u_Proc");
                proc.Checked = true;
                // Checking the radio button raises no Click, so the handler that unlocks the
                // margin box is called by hand.
                T.Click(f, "m_u_Proc_Click");
                Assert.False(Box(f, "rucBox").ReadOnly);
                Box(f, "rucBox").Text = "25,0";
                // Leave turns the margin into retail: 80 × 1.25 = 100 base, and 20% VAT on top
                // gives 120.
                T.Call(f, "rucBox_Leave", f, EventArgs.Empty);
                Assert.Equal("120", Box(f, "mpCenaBox").Text);
                T.Click(f, "btnDodajSt_Click");

                Assert.Equal(120, T.Num("select prodajnaCenaPDV from artikli where _unID = @a", "@a", unId));
                // The price level covers the 5 already on hand, from 100 to 120: a difference of 5
                // × 20 = 100.
                Assert.Equal("5.000|100.00|120.00|100.00", T.Str("select concat_ws('|', s.kolicina, s.stCena, s.nMPCena, s.razMPVrednosti) from stnivelacije s join nivelacije n on n.id = s.idNivelacije where n._brKalk = @id", "@id", id));
                // The new line itself is at the new price: 2.5 × 120 = 300.
                Assert.Equal("120.00|300.00", T.Str("select concat_ws('|', mpCena, mpVrednost) from stkalkulacije where idKalkulacije = @id", "@id", id));
                f.Dispose();
            });
        }

        [Fact]
        public void Deleting_a_line_takes_it_off_the_totals_the_stock_and_the_supplier_row()
        {
            string sifra = Artikal(T.U("Pumpa "), 120);
            T.Ui(() =>
            {
                var f = Otvori();
                double id = Kalk(f);
                // 2 × 80 raises stock to 2 and the amount owed to 192.
                Stavka(f, sifra, "2", "80");
                // Deleting asks for two confirmations, and both are answered Yes.
                Dialogs.Answer(DialogResult.Yes, DialogResult.Yes);
                T.Click(f, "eraseRow_Click");

                Assert.Equal(0, T.Num("select count(*) from stkalkulacije where idKalkulacije = @id", "@id", id));
                Assert.Equal(0, T.Num("select ukupnoFak + obrUkupno from kalkulacije where id = @id", "@id", id));
                // 2 in and 2 taken out leaves stock at 0.
                Assert.Equal(0, T.Num("select _trenutnoStanje from lager where idArtikla = @a and idMag = (select idMagacina from kalkulacije where id = @id)", "@a", UnId(sifra), "@id", id));
                Assert.Equal(0, T.Num("select duguje from uplate where idKalkulacije = @id and potrazuje = 0", "@id", id));
                Assert.Contains("Stavka je uspešno obrisana.", Dialogs.Last);
                f.Dispose();
            });
        }

        [Fact]
        public void Code_star_enters_a_new_article_with_a_free_code_its_rate_and_group()
        {
            string grupa = T.U("Grupa ");
            int idGrupe = T.Id("insert into artgroup (naziv) values (@n); select last_insert_id()", "@n", grupa);
            string naziv = T.U("Kočnica ");
            T.Ui(() =>
            {
                var f = Otvori();
                T.Click(f, "btnNovast_Click");
                // A code of "*" asks for a new article: the Leave puts a free code into the box
                // and enables the new-article panel.
                Box(f, "boxBarCode").Text = "*";
                T.Call(f, "boxBarCode_Leave", f, EventArgs.Empty);
                string sifra = Box(f, "boxBarCode").Text;
                Assert.True(T.Ctl<SplitContainer>(f, "splitContainer5").Panel2.Enabled);
                Box(f, "naziv").Text = naziv;
                // The combos are indexed like arrayPStope and arrayGrpArt, which hold ids, so the
                // index of id 3 and the index of the new group select them.
                T.Ctl<ComboBox>(f, "ps").SelectedIndex = Array.IndexOf((string[])T.Get(f, "arrayPStope"), "3");
                T.Ctl<ComboBox>(f, "boxGrupe").SelectedIndex = Array.IndexOf((string[])T.Get(f, "arrayGrpArt"), idGrupe.ToString());
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "upisiArt_Click");

                Assert.Equal(naziv + "|3|" + idGrupe, T.Str("select concat_ws('|', naziv, idPoreskeStope, idGrupe) from artikli where id = @s", "@s", sifra));
                Assert.Equal(naziv, Box(f, "boxNazivArt").Text);
                // The line's rate box shows the label and percent of rate id 3.
                Assert.Equal("Е-10%", Box(f, "boxPStopa").Text);
                f.Dispose();
            });
        }

        [Fact]
        public void A_supplier_payment_is_booked_against_the_calculation_and_clears_what_is_owed()
        {
            T.Ui(() =>
            {
                var f = Otvori();
                double id = Kalk(f);
                // The amount owed is set directly to 750.5.
                T.Sql("update kalkulacije set ukupnoFak = 750.5 where id = @id", "@id", id);
                T.Click(f, "button2_Click");
                // button2 fills in the payment with what is owed, shown with a point; it is typed
                // back with a comma as a user would type it.
                Assert.Equal("750.50", Box(f, "iznosPlacanja").Text);
                Box(f, "iznosPlacanja").Text = "750,50";
                Box(f, "broj_izvoda").Text = "12";
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "metroButton7_Click");

                // The payment goes to potrazuje with duguje at 0, type K and statement 12.
                Assert.Equal("750.50|0.00|12|K", T.Str("select concat_ws('|', potrazuje, duguje, broj_izvoda, tip) from uplate where idKalkulacije = @id", "@id", id));
                // 750.50 owed less 750.50 paid leaves 0 in the view.
                Assert.Equal(0, T.Num("select razlika from kalkulacijeview where id = @id", "@id", id));
                f.Dispose();
            });
        }

        [Fact]
        public void The_PDF_shows_the_header_the_line_and_the_print_time_in_minutes()
        {
            string naziv = T.U("Remen ");
            string sifra = Artikal(naziv, 120);
            // Rate id of an allowed 0% rate, taking the lowest such t_id.
            string nula = Artikal(T.U("Aditiv "), 120, T.Str("select min(t_id) from poreskestope where t_proc = 0 and t_allowed = 'Y'"));
            T.Ui(() =>
            {
                var f = Otvori();
                // 2 × 80 at 20% gives net 160 and input VAT 32; its retail of 2 × 120 holds a base
                // of 200 and VAT of 40.
                Stavka(f, sifra, "2", "80");
                // A 0% line at price 100 with a handling cost of 4: the form's margin is (120 - 4) / 100 - 1 = 16%.
                Unesi(f, nula, "1", "100");
                Box(f, "manTroskovi").Text = "4,00";
                // mpCenaBox holds the article's 120 from the lookup; its Leave computes the margin
                // against the handling cost.
                T.Call(f, "mpCenaBox_Leave", f, EventArgs.Empty);
                Assert.Equal("16", Box(f, "rucBox").Text);
                T.Click(f, "btnDodajSt_Click");
                // The time is taken before the print, and the time after it is checked too, so
                // either minute may appear on the page.
                DateTime od = DateTime.Now;
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "printN_Click");
                string pdf = T.PdfText(T.LastOpened());

                Assert.Contains("Kalkulacija broj " + T.Str("select number from kalkulacije where id = @id", "@id", Kalk(f)), pdf);
                Assert.Contains("Dobavljač: Dobavljač", pdf);
                Assert.Contains(naziv, pdf);
                Assert.Contains("16.00%", pdf);
                // VAT summary: the 20% row (net 160, input VAT 32, base 200, VAT 40), the 0% row and their total.
                string red = System.Text.RegularExpressions.Regex.Replace(pdf, " +", " ");
                // Runs of spaces are collapsed to one, so column widths don't matter.
                Assert.Contains("0% 100 0 120 0", red);
                // 260 = 160 + 100, input VAT 32, 320 = 200 + 120, and VAT 40.
                Assert.Contains("Ukupno: 260 32 320 40", red);
                // The PDF text is passed as the message so that it shows on failure.
                Assert.True(pdf.Contains("Štampano " + od.ToString("dd.MM.yyyy HH:mm")) || pdf.Contains("Štampano " + DateTime.Now.ToString("dd.MM.yyyy HH:mm")), pdf);
                f.Dispose();
            });
        }

        [Fact]
        public void A_line_without_a_quantity_is_refused_and_nothing_is_written()
        {
            string sifra = Artikal(T.U("Sijalica "), 120);
            T.Ui(() =>
            {
                var f = Otvori();
                double id = Kalk(f);
                // The quantity is left empty.
                Unesi(f, sifra, "", "80");
                T.Click(f, "btnDodajSt_Click");

                Assert.Contains("Nisu popunjeni svi parametri za unos podataka.", Dialogs.Last);
                Assert.Equal(0, T.Num("select count(*) from stkalkulacije where idKalkulacije = @id", "@id", id));
                // No supplier row is written either, so the check runs before anything is stored.
                Assert.Equal(0, T.Num("select count(*) from uplate where idKalkulacije = @id", "@id", id));
                f.Dispose();
            });
        }
    }
}
