/*
 * Drives the partner ledger forms against the database. Each test inserts its own partner and rows
 * in table uplate, opens a form, sets its controls and invokes its click handlers. It then checks
 * the rows written or the text of the PDF the form produced. Dokument seeds a partner with one
 * document, and Kartica opens the partner card on it. Izaberi makes a grid row current before a
 * delete click, and Stampa and Ios read the printed PDF. Dialogs.Answer is called before the click
 * whose handler asks the question.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace serviceVehicle.Tests
{
    /// <summary>The forms uplate, obaveze_zbirno, ios and popis.</summary>
    public class UplateTests
    {
        /// <summary>A partner and one document of it in the ledger: tip 'F' an invoice (amount in potrazuje), 'K' a supplier obligation (duguje).</summary>
        static (string idPP, string naziv, string brDok) Dokument(string tip, double iznos)
        {
            string naziv = T.U("Partner ");
            string idPP = T.Str("insert into pp (nazivfirme, pib) values (@n, '101010101'); select max(id) from pp", "@n", naziv);
            string brDok = T.U("D-");
            // A 'K' row books the amount in duguje and gets idKalkulacije 77. Any other tip books
            // it in potrazuje with idKalkulacije null. The other side is always 0.
            T.Sql("insert into uplate (idPP, tip, idDokVeze, brDokVeze, idKalkulacije, datumDokumenta, datumKnjizenja, datumDospecaObaveze, opisDokumenta, duguje, potrazuje) " +
                  "values (@p, @t, 77, @b, if(@t = 'K', 77, null), curdate(), curdate(), curdate(), 'Dokument', @d, @z)",
                "@p", idPP, "@t", tip, "@b", brDok, "@d", tip == "K" ? iznos : 0, "@z", tip == "K" ? 0 : iznos);
            return (idPP, naziv, brDok);
        }

        static uplate Kartica(string idPP)
        {
            var f = new uplate();
            var pp = T.Ctl<ComboBox>(f, "ppBox");
            // The combo items follow the order of the form's idPartnera array, so the partner's
            // position in that array is its index. An id not in the array gives -1, which leaves
            // no partner selected.
            pp.SelectedIndex = Array.IndexOf((string[])T.Get(f, "idPartnera"), idPP);
            // The form is shown and the show button clicked, so the card grid already holds the
            // partner's rows when Kartica returns.
            f.Show();
            T.Click(f, "btnPrikazi_Click");
            return f;
        }

        static void Izaberi(Form f, string grid, Func<DataGridViewRow, bool> uslov)
        {
            var dg = T.Ctl<DataGridView>(f, grid);
            // First throws when no row matches. The current cell is put in the 'Dok. veze' column
            // of the matching row, which is the row the following delete click acts on.
            dg.CurrentCell = dg.Rows.Cast<DataGridViewRow>().First(uslov).Cells["Dok. veze"];
        }

        /// <summary>
        /// Clicks the print button and gives the text of the PDF it opened.
        /// </summary>
        static string Stampa(Form f, string handler)
        {
            T.Click(f, handler);
            return T.PdfText(T.LastOpened());
        }

        [Fact]
        public void Customer_payment_is_booked_in_duguje_and_deleted()
        {
            // Worked numbers: the invoice books 1000 in potrazuje, and the payment books 400 in
            // duguje as a new 'F' row with the same document number. Once the payment is deleted,
            // potrazuje minus duguje is 1000 again.
            var d = Dokument("F", 1000);
            string opis = "Uplata po broju dokumenta " + d.brDok;
            T.Ui(() =>
            {
                var f = Kartica(d.idPP);
                T.Ctl<TextBox>(f, "iznosPlacanja").Text = "400";
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "btnProknjizi_Click");
                // The card now holds two rows: the invoice and the payment.
                Assert.Equal(2, T.Ctl<DataGridView>(f, "dgUplate").Rows.Count);
                Assert.Equal(400, T.Num("select duguje from uplate where idPP = @p and tip = 'F' and brDokVeze = @b and opisDokumenta = @o and potrazuje = 0 and idDokVeze = 77", "@p", d.idPP, "@b", d.brDok, "@o", opis));

                // The payment row is found by its description, which is built from the document
                // number.
                Izaberi(f, "dgUplate", r => r.Cells["Opis"].Value.ToString() == opis);
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "btnObrisi_Click");
                f.Dispose();
            });
            Assert.Equal(1000, T.Num("select sum(potrazuje) - sum(duguje) from uplate where idPP = @p", "@p", d.idPP));
        }

        [Fact]
        public void Supplier_payment_goes_to_potrazuje_and_the_obligation_row_is_not_deleted()
        {
            // A supplier obligation of 500 in duguje is paid in full. The payment goes to
            // potrazuje with the text 'Uplata po prijemnom dokumentu broj' and the number, and it
            // carries the obligation's idKalkulacije 77.
            var d = Dokument("K", 500);
            T.Ui(() =>
            {
                var f = Kartica(d.idPP);
                T.Ctl<TextBox>(f, "iznosPlacanja").Text = "500";
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "btnProknjizi_Click");

                // The obligation row itself (opis 'Dokument') is chosen for deletion. The form
                // refuses with a message containing 'nije uplata', so both rows stay, as the count
                // of 2 checks.
                Izaberi(f, "dgUplate", r => r.Cells["Opis"].Value.ToString() == "Dokument");
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "btnObrisi_Click");
                Assert.Contains("nije uplata", Dialogs.Last);
                f.Dispose();
            });
            Assert.Equal(500, T.Num("select potrazuje from uplate where idPP = @p and tip = 'K' and duguje = 0 and idKalkulacije = 77 and opisDokumenta = @o",
                "@p", d.idPP, "@o", "Uplata po prijemnom dokumentu broj " + d.brDok));
            Assert.Equal(2, T.Num("select count(*) from uplate where idPP = @p", "@p", d.idPP));
        }

        [Fact]
        public void Partner_statement_is_printed_for_the_period()
        {
            // Two partners with one invoice each. Only the first partner's card is printed, so the
            // second document number must not appear.
            var d = Dokument("F", 1234.5);
            var drugi = Dokument("F", 99);
            // Adds a payment of 400 to the first partner, then gives every row of that partner the
            // same long description.
            T.Sql("insert into uplate (idPP, tip, brDokVeze, datumKnjizenja, duguje) values (@p, 'F', @b, curdate(), 400); " +
                  "update uplate set opisDokumenta = 'Uplata po izvodu banke broj 123 za dokument iz ovog perioda' where idPP = @p", "@p", d.idPP, "@b", d.brDok);
            string tekst = T.Ui(() =>
            {
                var f = Kartica(d.idPP);
                string t = Stampa(f, "btnStampa_Click");
                f.Dispose();
                return t;
            });
            Assert.Contains(d.naziv, tekst);
            Assert.Contains(d.brDok, tekst);
            Assert.DoesNotContain(drugi.brDok, tekst);
            // The statement's totals line: 400.00 of duguje and 1234.50 of potrazuje, alone on
            // their own line.
            Assert.Matches(@"\n\s*400\.00\s+1234\.50\s*\n", tekst);
        }

        [Fact]
        public void Balances_grid_shows_each_partner_and_statement_of_all_is_printed()
        {
            var a = Dokument("F", 300);
            var b = Dokument("K", 200);
            string tekst = T.Ui(() =>
            {
                var f = new obaveze_zbirno();
                f.Show();
                var red = T.Ctl<DataGridView>(f, "dgObaveze").Rows.Cast<DataGridViewRow>().First(r => r.Cells["Poslovni partner"].Value.ToString() == a.naziv);
                Assert.Equal(-300, Convert.ToDouble(red.Cells["Saldo"].Value));
                string t = Stampa(f, "btnStampa_Click");
                f.Dispose();
                return t;
            });
            Assert.Contains("svi komintenti", tekst);
            Assert.Contains(a.brDok, tekst);
            Assert.Contains(b.brDok, tekst);
        }

        /// <summary>Izvod otvorenih stavki of the partner, as the ios form makes it: the text of its PDF.</summary>
        static string Ios(string idPP)
        {
            // The form's last message names the saved file and must contain 'urađen'.
            string poruka = T.Ui(() =>
            {
                var f = new ios();
                T.Ctl<ComboBox>(f, "ppBox").SelectedIndex = Array.IndexOf((string[])T.Get(f, "idPartnera"), idPP);
                T.Click(f, "btnIOS_Click");
                f.Dispose();
                return Dialogs.Last;
            });
            // The path is the text after ': ' in the message, starting with the '/'.
            string fajl = poruka.Substring(poruka.IndexOf(": /") + 2);
            Assert.Contains("urađen", poruka);
            Assert.True(File.Exists(fajl), fajl);
            string tekst = T.PdfText(fajl);
            // The PDF is deleted once read, so each call leaves no file behind.
            File.Delete(fajl);
            return tekst;
        }

        [Fact]
        public void Ios_shows_what_is_left_open_of_an_invoice_after_a_payment()
        {
            // Worked numbers: an invoice of 4800, dated 20 days ago and due 10 days ago, is paid
            // 3000 through the card. That leaves 1800 open, printed as -1,800.00, and the full
            // -4,800.00 must not show.
            var d = Dokument("F", 4800);
            string nedospeo = T.U("D-");
            // A second document of the partner is due in 15 days: 1000 with 400 paid. Its number
            // must not appear in the statement.
            T.Sql("update uplate set datumDokumenta = curdate() - interval 20 day, datumDospecaObaveze = curdate() - interval 10 day where brDokVeze = @b; insert into uplate (idPP, tip, brDokVeze, datumDospecaObaveze, potrazuje) " +
                  "values (@p, 'F', @n, curdate() + interval 15 day, 1000); insert into uplate (idPP, tip, brDokVeze, duguje) values (@p, 'F', @n, 400)", "@b", d.brDok, "@p", d.idPP, "@n", nedospeo);
            T.Ui(() =>
            {
                var f = Kartica(d.idPP);
                T.Ctl<TextBox>(f, "iznosPlacanja").Text = "3000";
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "btnProknjizi_Click");
                f.Dispose();
            });
            // The invoice saved again: its ledger row is written anew, after the payment.
            T.Sql("insert into uplate (idPP, tip, brDokVeze, datumDokumenta, datumDospecaObaveze, potrazuje) select idPP, tip, brDokVeze, datumDokumenta, datumDospecaObaveze, potrazuje " +
                  "from uplate where brDokVeze = @b and potrazuje > 0; delete from uplate where brDokVeze = @b and potrazuje > 0 and id < last_insert_id()", "@b", d.brDok);
            string tekst = Ios(d.idPP);
            Assert.Contains(d.brDok, tekst);
            // The document date and due date are printed side by side, so spaces are removed
            // before the concatenated dates are looked for.
            Assert.Contains(DateTime.Today.AddDays(-20).ToString("dd.MM.yyyy") + DateTime.Today.AddDays(-10).ToString("dd.MM.yyyy"), tekst.Replace(" ", ""));
            Assert.Contains("-1,800.00", tekst);
            Assert.DoesNotContain("-4,800.00", tekst);
            Assert.DoesNotContain(nedospeo, tekst);
            // The view uplateviewsintetika keeps the invoice's due date of ten days ago, even
            // after its row was written anew.
            Assert.Equal(DateTime.Today.AddDays(-10), Convert.ToDateTime(T.Sql("select datumDospecaObaveze from uplateviewsintetika where brDokVeze = @b", "@b", d.brDok)));
        }

        [Fact]
        public void Goods_receipt_is_an_open_item_of_the_supplier_and_an_obligation_in_the_main_window()
        {
            // A goods article priced 1500. Its code is read back through _unID = last_insert_id().
            string sifra = T.Str("insert into artikli (id, naziv, jm, idPoreskeStope, prodajnaCenaPDV, roba) values (@id, @n, 'kom', 1, 1500, 'Y'); select id from artikli where _unID = last_insert_id()",
                "@id", T.U("K"), "@n", T.U("Ulje "));
            double idKalk = 0;
            T.Ui(() =>
            {
                var f = KalkulacijeTests.Otvori();
                idKalk = (double)T.Get(f, "selectedRow");
                KalkulacijeTests.Stavka(f, sifra, "10", "1000");
                f.Dispose();
            });
            // The receipt's partner, entry document number and total are read from kalkulacije,
            // using the id the form held in selectedRow.
            string idPP = T.Str("select idPP from kalkulacije where id = @id", "@id", idKalk);
            string broj = T.Str("select brojUlDokumenta from kalkulacije where id = @id", "@id", idKalk);
            double iznos = T.Num("select ukupnoFak from kalkulacije where id = @id", "@id", idKalk);
            // The receipt total, formatted N2, must appear in that partner's IOS.
            Assert.Contains(iznos.ToString("N2"), Ios(idPP));
            bool uObavezama = T.Ui(() =>
            {
                using (var f = new startUp())
                {
                    f.Show();
                    // Any cell of any row in the main window's grid holding the entry document
                    // number counts as listed.
                    return T.Ctl<DataGridView>(f, "dataGridView").Rows.Cast<DataGridViewRow>().Any(r => r.Cells.Cast<DataGridViewCell>().Any(c => Equals(c.Value, broj)));
                }
            });
            Assert.True(uObavezama);
        }

        [Fact]
        public void Stocktake_is_saved_and_reopened_with_the_stock_it_was_counted_against()
        {
            var art = FiskalTests.ArtikalNaStanju(T.U("Guma "), 1, 100, 10);
            // Opens the form on the article's warehouse and a fixed date, both set before Show and
            // the show click. Reopening later therefore reads the same stocktake.
            Func<popis> otvori = () =>
            {
                var f = new popis();
                T.Ctl<ComboBox>(f, "magBox").SelectedIndex = Array.IndexOf((string[])T.Get(f, "idMagacina"), art.idMag);
                T.Ctl<DateTimePicker>(f, "datumPopisa").Value = new DateTime(2024, 3, 5);
                f.Show();
                T.Click(f, "btnPrikazi_Click");
                return f;
            };
            T.Ui(() =>
            {
                var f = otvori();
                var dg = T.Ctl<DataGridView>(f, "dgPopis");
                dg.CurrentCell = dg.Rows[0].Cells["Popisano"];
                // The edit goes through BeginEdit, the editing control and EndEdit, as typing
                // does, so the grid's edit handling fills Razlika: 7 counted against 10 in stock
                // gives -3.
                dg.BeginEdit(true);
                dg.EditingControl.Text = "7";
                dg.EndEdit();
                Assert.Equal(-3, Convert.ToDouble(dg.Rows[0].Cells["Razlika"].Value));
                T.Click(f, "btnSnimi_Click");
                f.Dispose();
            });
            // The saved row keeps stanje 10, the stock at counting time.
            Assert.Equal(7, T.Num("select popisano from popis where idMag = @m and idArtikla = @a and datum = '2024-03-05' and stanje = 10", "@m", art.idMag, "@a", art.idArt));
            // Stock is then changed to 12. The reopened form must still show 10, 7 and -3, not a
            // difference against 12.
            T.Sql("update lager set _trenutnoStanje = 12 where idArtikla = @a", "@a", art.idArt);
            T.Ui(() =>
            {
                var f = otvori();
                var red = T.Ctl<DataGridView>(f, "dgPopis").Rows[0];
                Assert.Equal(new[] { 10.0, 7, -3 }, new[] { "Stanje", "Popisano", "Razlika" }.Select(k => Convert.ToDouble(red.Cells[k].Value)));
                f.Dispose();
            });
        }
    }
}
