/*
 * Drives the work-order form rn and the price-level form nivelacije through their handlers, then
 * checks the tables and the printed PDF. NoviNalog and Stavka are the shared steps: the first
 * opens a new order with its header filled in, the second adds one line by article code. Both are
 * internal, so other test classes can use them, and Stavka needs an order already open in the
 * form. The tests check line totals, stock reservation, closing, a refused plate and the lines of
 * a price level after the form steps end.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace serviceVehicle.Tests
{
    /// <summary>Radni nalozi (rn) and Nivelacije, driven as a user would.</summary>
    public class RnTests
    {
        static void Izaberi(object f, string combo, string tekst)
        {
            var c = T.Ctl<ComboBox>(f, combo);
            // FindString gives the first item that begins with the text, or -1, which leaves the
            // combo unselected.
            c.SelectedIndex = c.FindString(tekst);
        }

        /// <summary>A new order's header for a customer and a warehouse, filled as a user would, with the given plate.</summary>
        internal static rn NoviNalog(string kupac, string idMag, string reg)
        {
            var f = new rn();
            f.Show();
            T.Click(f, "noviNalog_Click");
            Izaberi(f, "fldPP", kupac);
            // The warehouse combo is matched by the name read from mag, because the caller only
            // has the id.
            Izaberi(f, "magBox", T.Str("select naziv from mag where id = @id", "@id", idMag));
            T.Ctl<TextBox>(f, "fldRegistracija").Text = reg;
            T.Ctl<TextBox>(f, "vozac").Text = "Petar Petrović";
            T.Ctl<TextBox>(f, "fldKm").Text = "120000";
            // The fault text entered here must appear again in the printed PDF.
            T.Ctl<TextBox>(f, "manifestacijaKvara").Text = "Kuca motor";
            Dialogs.Answer(DialogResult.Yes);
            T.Click(f, "otvoriNalog_Click");
            return f;
        }

        internal static void Stavka(rn f, string idArt, string kolicina, string rabat)
        {
            T.Click(f, "novaStavka_Click");
            // The code typed is the artikli id of the row whose _unID is idArt. boxBarCode_Leave
            // then loads the article, called with a null sender.
            T.Ctl<TextBox>(f, "boxBarCode").Text = T.Str("select id from artikli where _unID = @a", "@a", idArt);
            T.Call(f, "boxBarCode_Leave", null, EventArgs.Empty);
            T.Ctl<TextBox>(f, "getKolicina").Text = kolicina;
            T.Ctl<TextBox>(f, "getRabat").Text = rabat;
            Dialogs.Answer(DialogResult.Yes);
            T.Click(f, "dodajStavku_Click");
        }

        [Fact]
        public void Order_with_two_lines_reserves_stock_is_closed_for_the_invoice_and_printed()
        {
            var a = FiskalTests.ArtikalNaStanju(T.U("Ulje "), 1, 1200, 10);
            var b = FiskalTests.ArtikalNaStanju(T.U("Filter "), 3, 330, 5, a.idMag);
            string kupac = T.U("Kupac RN ");
            int idPP = T.Id("insert into pp (nazivfirme, pib, tip) values (@n, '101', 'K'); select max(id) from pp", "@n", kupac);
            // Counts the partner's orders with status N and stanjeNaloga Z: zero before closing,
            // one after.
            const string fakture = "select count(*) from rn where idPP = @p and status = 'N' and stanjeNaloga = 'Z'";

            T.Ui(() =>
            {
                var f = NoviNalog(kupac, a.idMag, "NS123AB");
                Stavka(f, a.idArt, "2", "0");
                Stavka(f, b.idArt, "1", "10");
                Assert.Equal(0, T.Num(fakture, "@p", idPP));
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "zatvoriNalog_Click");
                // A line added after closing must be refused, so the order keeps its two lines and
                // the closed-order message is shown.
                Stavka(f, a.idArt, "1", "0");
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "stampaRN_Click");
                f.Close();
            });

            int id = T.Id("select id from rn where idPP = @p", "@p", idPP);
            Assert.Equal(a.idMag, T.Str("select idMagacin from rn where id = @id", "@id", id));
            // 1200 with 20% VAT: 1000 + 200 a piece; 330 with 10%: 300 + 30, less 10%.
            Assert.Equal("2000.00 400.00 2400.00 1 20.00", T.Str("select concat_ws(' ', ukupno, ukupnoPDV, ukupnoStavka, idPoreskeStope, procStope) from rnelm where idRN = @id and idArt = @a", "@id", id, "@a", a.idArt));
            // 330 at 10% is 300 net plus 30 VAT; with 10% rabat that gives 270 net, 27 VAT and 297
            // in all.
            Assert.Equal("270.00 27.00 297.00 3 10.00", T.Str("select concat_ws(' ', ukupno, ukupnoPDV, ukupnoStavka, idPoreskeStope, procStope) from rnelm where idRN = @id and idArt = @a", "@id", id, "@a", b.idArt));
            // The order totals add both lines: 2000 + 270, 400 + 27 and 2400 + 297.
            Assert.Equal("2270.00 427.00 2697.00", T.Str("select concat_ws(' ', ukupno, ukupnoPDV, ukupnoZaNalog) from rn where id = @id", "@id", id));
            // Of 10 on hand, 2 are reserved, leaving 8; of b's 5, 1 is reserved, leaving 4.
            Assert.Equal("2.000 8.000", T.Str("select concat_ws(' ', _rezervisano, _trenutnoStanje) from lager where idArtikla = @a and idMag = @m", "@a", a.idArt, "@m", a.idMag));
            Assert.Equal("1.000 4.000", T.Str("select concat_ws(' ', _rezervisano, _trenutnoStanje) from lager where idArtikla = @a and idMag = @m", "@a", b.idArt, "@m", a.idMag));
            // Closed: what fakture/zbirneFakture offer, and no more lines.
            Assert.Equal(1, T.Num(fakture, "@p", idPP));
            Assert.Equal(2, T.Num("select count(*) from rnelm where idRN = @id", "@id", id));
            Assert.Contains(Dialogs.Shown, s => s.Contains("Radni nalog je zatvoren. Ne možete više vršiti izmene."));

            string pdf = T.PdfText(T.LastOpened());
            Assert.Contains("Otpremnica broj: " + T.Str("select brojRN from rn where id = @id", "@id", id), pdf);
            Assert.Contains("NS123AB", pdf);
            Assert.Contains("Kuca motor", pdf);
            // The PDF writes the 2697 total with a comma for thousands.
            Assert.Contains("2,697.00", pdf);
        }

        [Fact]
        public void Bad_registration_plate_opens_no_order()
        {
            var a = FiskalTests.ArtikalNaStanju(T.U("Ulje "), 1, 1200, 1);
            string kupac = T.U("Kupac RN ");
            int idPP = T.Id("insert into pp (nazivfirme, pib, tip) values (@n, '102', 'K'); select max(id) from pp", "@n", kupac);

            // A plate of only three digits fails the check, so no order row is written for this
            // partner.
            T.Ui(() => NoviNalog(kupac, a.idMag, "123").Close());

            Assert.Equal("Service 2024: Uneli ste neispravnu registrazciju vozila!", Dialogs.Last);
            Assert.Equal(0, T.Num("select count(*) from rn where idPP = @p", "@p", idPP));
        }

        [Fact]
        public void Price_levels_list_with_the_lines_of_one_made_by_a_calculation()
        {
            var a = FiskalTests.ArtikalNaStanju(T.U("Guma "), 1, 100, 3);
            // The calculation that stocked the article is the one the price level is tied to.
            int idK = T.Id("select max(id) from kalkulacije where idMagacina = @m", "@m", a.idMag);

            T.Ui(() =>
            {
                new variable().odradiNivelaciju(double.Parse(a.idArt), 3, 100, 120, idK);
                var f = new nivelacije();
                f.Show();
                var lista = T.Ctl<DataGridView>(f, "dgNivelacije");
                int red = -1;
                foreach (DataGridViewRow r in lista.Rows)
                    if (r.Cells["_brKalk"].Value.ToString() == idK.ToString()) red = r.Index;
                T.Call(f, "dgNivelacije_CellClick", lista, new DataGridViewCellEventArgs(0, red));
                var stavke = T.Ctl<DataGridView>(f, "dgStavke");
                Assert.Equal(1, stavke.Rows.Count);
                // 3 pieces at the new price of 120 make 360, and 360 − 3 × 100 = 60 is the
                // difference.
                Assert.Equal("120.00 360.00 60.00", string.Join(" ", stavke.Rows[0].Cells["nMPCena"].Value, stavke.Rows[0].Cells["nMPVrednost"].Value, stavke.Rows[0].Cells["razMPVrednosti"].Value));
                f.Close();
            });
        }
    }
}
