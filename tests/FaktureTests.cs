/*
 * Drives the invoice form against the real database: each test seeds rows with SQL (a customer,
 * stocked articles, an invoice), opens the form, fires its handlers as clicks would, and then
 * checks the tables, the dialog texts, the printed slips, the opened PDF and the delivered mail.
 * Kupac, Faktura and SledeciBroj build the data, Otvori, Izaberi and Combo drive the form, and
 * Mail reads a sent message back from the mail folder. An invoice is found in the list by the id
 * in the grid's first column, and it must be selected before any handler that works on it is
 * fired. Answers to confirmations are given with Dialogs.Answer before the click that asks for
 * them.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace serviceVehicle.Tests
{
    /// <summary>The invoice form (Nalozi › Fakture) as the menu opens it.</summary>
    public class FaktureTests
    {
        /// <summary>
        /// Inserts a legal-entity customer (tip 'K') and returns its new id together with the name
        /// and address that later steps look it up by: the customer combo is searched by the name,
        /// and the mail folder by the address.
        /// </summary>
        static (int id, string naziv, string email) Kupac()
        {
            string naziv = T.U("Kupac "), email = T.U("kupac") + "@example.com";
            int id = T.Id("insert into pp (nazivfirme, pib, maticniBroj, email_adresa, tip, pravnoLice) values (@n, '101010101', '12345678', @e, 'K', 'Y'); select last_insert_id()",
                "@n", naziv, "@e", email);
            return (id, naziv, email);
        }

        /// <summary>An invoice of the customer in the warehouse; with an article, one line of 2 × 1200 (20%).</summary>
        static int Faktura(int idPP, string idMag, string idArt = null)
        {
            // All four dates are today and the type is 'F', the type every later query in these
            // tests filters invoices by.
            int id = T.Id("insert into fakture (idMagacin, idPP, datumDok, datumIzdavanja, datumPrometa, datumValute, brojDokumenta, reg, vozac, tip) " +
                "values (@m, @p, curdate(), curdate(), curdate(), curdate(), @b, 'NS123AB', 'Petar Petrović', 'F'); select last_insert_id()", "@m", idMag, "@p", idPP, "@b", T.U("F."));
            // The line's sums are written as fixed numbers, not computed: 2 × 1200 = 2400 gross,
            // split as 2000 net plus 400 VAT at 20 %, and the header totals are set to the same
            // values so that the invoice starts consistent with its only line.
            if (idArt != null)
                T.Sql("insert into elfakture (idFakture, idArt, cena, kolicina, rabat, idPoreskeStope, procStope, ukupno, ukupnoPDV, ukupnoStavka) values (@f, @a, 1200, 2, 0, 1, 20, 2000, 400, 2400); " +
                      "update fakture set ukupno = 2000, ukupnoPDV = 400, ukupnoDok = 2400 where id = @f", "@f", id, "@a", idArt);
            return id;
        }

        /// <summary>Two numbers of the series, the larger one saved first; gives the number that must follow them.</summary>
        internal static string SledeciBroj(string tip)
        {
            // The number is read from the third character on, so 'F.57' gives 57; with no invoice
            // of the type, coalesce gives 0.
            int n = T.Id("select coalesce(max(cast(substring(brojDokumenta, 3) as unsigned)), 0) from fakture where tip = @t", "@t", tip);
            // With n = 57 this saves F.59 and then F.58, so the last row saved is not the largest;
            // the form must offer F.60, which it can only get from the largest number.
            T.Sql("insert into fakture (brojDokumenta, tip, datumDok) values (@a, @t, curdate()), (@b, @t, curdate())", "@a", $"{tip}.{n + 2}", "@b", $"{tip}.{n + 1}", "@t", tip);
            return $"{tip}.{n + 3}";
        }

        /// <summary>The mail sent to the address and the text of its PDF attachment.</summary>
        static (string mail, string pdf) Mail(string email)
        {
            // GetTempFileName creates an empty file, which the decoded attachment then overwrites.
            string mail = null, pdf = Path.GetTempFileName();
            // Polls the new-mail folder up to 40 times, 250 ms apart (about 10 seconds), for the
            // first message that contains the address; if none arrives, mail stays null and the
            // Substring below throws a NullReferenceException.
            for (int i = 0; i < 40 && mail == null; i++, Thread.Sleep(250))
                mail = Directory.Exists("/var/lib/servis/mail/new") ? Directory.GetFiles("/var/lib/servis/mail/new").Select(File.ReadAllText).FirstOrDefault(m => m.Contains(email)) : null;
            // The base64 body starts at the first blank line after the application/pdf header and
            // runs to the next '-', which begins the MIME boundary; '-' is not a base64 character,
            // and FromBase64String skips the line breaks inside the body.
            File.WriteAllBytes(pdf, Convert.FromBase64String(mail.Substring(mail.IndexOf("\n\n", mail.IndexOf("application/pdf"))).Split('-')[0]));
            return (mail, T.PdfText(pdf));
        }

        static fakture Otvori()
        {
            // Show raises the form's Load and creates its controls' handles; DoEvents then runs
            // the messages already queued, before the test reads or sets any control.
            var f = new fakture();
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>Clicks (or double-clicks) the invoice in the list.</summary>
        static void Izaberi(fakture f, int id, string handler = "dgPromet_CellClick")
        {
            // The first column of dgPromet holds the invoice id; First throws if the invoice is
            // not in the list.
            var g = T.Ctl<DataGridView>(f, "dgPromet");
            var red = g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells[0].Value) == id);
            // The current cell is set as well as the row index in the event args, so that both
            // point at the same invoice.
            g.CurrentCell = red.Cells[0];
            T.Call(f, handler, g, new DataGridViewCellEventArgs(0, red.Index));
        }

        static void Combo(fakture f, string name, string text)
        {
            var c = T.Ctl<ComboBox>(f, name);
            // FindString matches the start of an item text without regard to case and gives -1
            // when nothing matches, which leaves the combo with no selection.
            c.SelectedIndex = c.FindString(text);
        }

        [Fact]
        public void Nova_faktura_bez_kupca_se_odbija_a_sa_kupcem_upisuje()
        {
            var k = Kupac();
            string mag = T.U("Magacin ");
            int idMag = T.Id("insert into mag (naziv, lokacija) values (@n, 'Novi Sad'); select last_insert_id()", "@n", mag);
            // SledeciBroj runs before the form opens, so the number the form proposes can be
            // checked against it.
            string napomena = T.U("Nova "), broj = null, sledeci = SledeciBroj("F");
            T.Ui(() =>
            {
                var f = Otvori();
                T.Click(f, "button8_Click");
                // After button8_Click, getBrojFak holds the proposed number, asserted below to
                // equal sledeci.
                broj = T.Ctl<TextBox>(f, "getBrojFak").Text;
                Combo(f, "magBox", mag);
                T.Ctl<TextBox>(f, "fldRegistracija").Text = "NS123AB";
                T.Ctl<TextBox>(f, "vozac").Text = "Petar Petrović";
                T.Ctl<TextBox>(f, "napomena").Text = napomena;
                // The first save has no customer chosen, so it must be refused with the
                // missing-parameters message and write nothing.
                T.Click(f, "otvoriNalog_Click");
                Assert.Contains("Nisu ispunjeni obavezni parametri", Dialogs.Last);
                Combo(f, "fldPP", k.naziv);
                // Yes answers the confirmation asked by the second save, which now has a customer.
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "otvoriNalog_Click");
                f.Dispose();
            });
            Assert.Equal(sledeci, broj);
            // Exactly one row carries the unique note, so the refused first save added no row.
            Assert.Equal(1, T.Num("select count(*) from fakture where napomena = @n", "@n", napomena));
            Assert.Equal(k.id, T.Id("select idPP from fakture where napomena = @n", "@n", napomena));
            // brojFI is empty: a newly saved invoice has no fiscal number yet.
            Assert.Equal(idMag, T.Id("select idMagacin from fakture where napomena = @n and tip = 'F' and reg = 'NS123AB' and brojFI = '' and datumDok = curdate() and brojDokumenta = @b",
                "@n", napomena, "@b", broj));
        }

        [Fact]
        public void Otvorena_faktura_se_menja_i_zadrzava_kupca_magacin_i_vozilo()
        {
            var k = Kupac();
            var a = FiskalTests.ArtikalNaStanju(T.U("Ulje "), 1, 1200, 10);
            int idMarke = T.Id("insert into markevozila (naziv) values (@n); select last_insert_id()", "@n", T.U("Marka "));
            string tip = T.U("Tip ");
            int idTipa = T.Id("insert into tipovivozila (idMarke, Naziv) values (@m, @n); select last_insert_id()", "@m", idMarke, "@n", tip);
            int id = Faktura(k.id, a.idMag, a.idArt);
            // The brand and vehicle type are set by SQL only, so the edit must keep values it did
            // not load from its own input.
            T.Sql("update fakture set idMarke = @m, tipVozila = @t where id = @id", "@m", idMarke, "@t", idTipa, "@id", id);
            T.Ui(() =>
            {
                var f = Otvori();
                // A double-click opens the invoice for editing: the edit button is shown and the
                // button that opens a new one is hidden.
                Izaberi(f, id, "dgPromet_CellDoubleClick");
                Assert.True(T.Ctl<Button>(f, "izmeniNalog").Visible);
                Assert.False(T.Ctl<Button>(f, "otvoriNalog").Visible);
                Assert.StartsWith(k.naziv, T.Ctl<ComboBox>(f, "fldPP").Text);
                Assert.Equal(tip, T.Ctl<ComboBox>(f, "fldTipVozila").Text);
                T.Ctl<TextBox>(f, "napomena").Text = "izmenjeno";
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "izmeniNalog_Click");
                f.Dispose();
            });
            Assert.Equal("izmenjeno", T.Str("select napomena from fakture where id = @id", "@id", id));
            // concat_ws joins the four ids with spaces; customer, warehouse, brand and type must
            // all come through the edit unchanged.
            Assert.Equal($"{k.id} {a.idMag} {idMarke} {idTipa}", T.Str("select concat_ws(' ', idPP, idMagacin, idMarke, tipVozila) from fakture where id = @id", "@id", id));

            // Another customer and number: the invoice's one ledger row follows them.
            var b = Kupac();
            string broj = T.U("F.");
            T.Ui(() =>
            {
                var f = Otvori();
                Izaberi(f, id, "dgPromet_CellDoubleClick");
                Combo(f, "fldPP", b.naziv);
                T.Ctl<TextBox>(f, "getBrojFak").Text = broj;
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "izmeniNalog_Click");
                f.Dispose();
            });
            // group_concat joins every ledger row of the invoice with commas, so the exact string
            // also proves there is one row, now carrying the new customer, the new number and the
            // 2400.00 total.
            Assert.Equal($"{b.id} {broj} 2400.00", T.Str("select group_concat(concat_ws(' ', idPP, brDokVeze, potrazuje)) from uplate where idFakture = @id", "@id", id));
        }

        [Fact]
        public void Stavka_se_dodaje_sa_rabatom_i_zbirom_fakture_i_zaduzenjem_kupca()
        {
            var k = Kupac();
            var a = FiskalTests.ArtikalNaStanju(T.U("Ulje "), 1, 1200, 10);
            int id = Faktura(k.id, a.idMag);
            string zbir = null;
            T.Ui(() =>
            {
                var f = Otvori();
                Izaberi(f, id);
                T.Click(f, "novaStavka_Click");
                // The code field gets the article's id from artikli, found by its _unID; leaving
                // the field is what loads the article, so boxBarCode_Leave is fired before
                // quantity and rabat are typed.
                T.Ctl<TextBox>(f, "boxBarCode").Text = T.Str("select id from artikli where _unID = @a", "@a", a.idArt);
                T.Call(f, "boxBarCode_Leave", null, null);
                T.Ctl<TextBox>(f, "getKolicina").Text = "2";
                T.Ctl<TextBox>(f, "getRabat").Text = "10";
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "dodajStavku_Click");
                zbir = T.Ctl<Label>(f, "ukupnoNalogText").Text;
                f.Dispose();
            });
            // 2 × 1200 = 2400, less 10 % rabat, gives 2160; the third argument compares to two
            // decimal places.
            Assert.Equal(2160, T.Num("select ukupnoStavka from elfakture where idFakture = @id and kolicina = 2 and cena = 1200 and idPoreskeStope = 1", "@id", id), 2);
            Assert.Equal(2160, T.Num("select ukupnoDok from fakture where id = @id", "@id", id), 2);
            // The total label shows the new invoice sum with two decimals.
            Assert.Contains("2160.00", zbir);
            // The customer is charged the same 2160 in the ledger as potrazuje.
            Assert.Equal(2160, T.Num("select potrazuje from uplate where idFakture = @id and tip = 'F' and idPP = @p", "@id", id, "@p", k.id), 2);
        }

        [Fact]
        public void Stavka_se_menja_bez_greske_i_kad_za_dan_fakture_nema_nivelacije()
        {
            var k = Kupac();
            var a = FiskalTests.ArtikalNaStanju(T.U("Ulje "), 1, 1200, 10);
            int id = Faktura(k.id, a.idMag, a.idArt);
            // Moves the invoice to a past day, so that the edit runs for a date with no
            // price-levelling record.
            T.Sql("update fakture set datumDok = '2001-02-03' where id = @id", "@id", id);
            // Counts the dialogs already shown, so that only the messages of these edits are
            // compared.
            int pre = Dialogs.Shown.Count;
            void Izmeni(string kolicina = "3", bool sifraNapustena = false) => T.Ui(() =>
            {
                var f = Otvori();
                Izaberi(f, id);
                var g = T.Ctl<DataGridView>(f, "dgStavke");
                g.CurrentCell = g.Rows[0].Cells[0];
                // The click selects the first line and the double-click loads it for editing;
                // leaving the code field is fired only when asked.
                T.Call(f, "dgStavke_CellClick", g, new DataGridViewCellEventArgs(0, 0));
                T.Call(f, "dgStavke_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 0));
                if (sifraNapustena) T.Call(f, "boxBarCode_Leave", null, null);
                T.Ctl<TextBox>(f, "getKolicina").Text = kolicina;
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "izmeniStavku_Click");
                f.Dispose();
            });
            Izmeni();
            // 3 × 1200 = 3600 after the quantity is changed to 3.
            Assert.Equal(3600, T.Num("select ukupnoStavka from elfakture where idFakture = @id and kolicina = 3", "@id", id), 2);
            // Exactly these two messages appear, the confirmation and the success notice, with no
            // error between them.
            Assert.Equal(new[] { "Service 2024: Da li se odobrava upis?", "Service 2024: Stavka uspešno zamenjena u fakturi." }, Dialogs.Shown.Skip(pre));

            // A foreign customer's line holds the net price under rate id 2, exempt: 3 × 1000.
            T.Sql("insert into drzave (naziv, oznaka) values ('Nemačka', 'DE'); insert into mesta (t_NazivMesta, idDrzave) values ('Berlin', last_insert_id()); update pp set idMesta = last_insert_id() where id = @p; " +
                  "update elfakture set cena = 1000, idPoreskeStope = 2, procStope = 0, ukupno = 2000, ukupnoPDV = 0, ukupnoStavka = 2000 where idFakture = @f", "@p", k.id, "@f", id);
            Izmeni();
            // At rate id 2 (0 %), 3 × 1000 = 3000 with no VAT.
            Assert.Equal("3000.00 0.00 0", T.Str("select concat_ws(' ', ukupnoStavka, ukupnoPDV, t_proc) from elfakture join poreskestope on t_id = idPoreskeStope where idFakture = @f", "@f", id));
            // Leaving the article code refills the price with the catalogue's 1200 incl. VAT: the line is still 1000 net a piece.
            Izmeni("2", true);
            // 2 × 1000 = 2000: the price stays 1000.0000 net, not the catalogue's 1200, and the
            // rate stays at 0 %.
            Assert.Equal("1000.0000 2000.00 0", T.Str("select concat_ws(' ', cena, ukupnoStavka, t_proc) from elfakture join poreskestope on t_id = idPoreskeStope where idFakture = @f", "@f", id));
        }

        [Fact]
        public void Zatvoren_radni_nalog_kupca_se_prepisuje_u_fakturu()
        {
            var k = Kupac();
            var a = FiskalTests.ArtikalNaStanju(T.U("Filter "), 2, 330, 10);
            int id = Faktura(k.id, a.idMag);
            T.Ui(() =>
            {
                // A work order is made for the same customer and warehouse, given 3 pieces of the
                // article and closed, so it can be taken into the invoice.
                var r = RnTests.NoviNalog(k.naziv, a.idMag, "BG456CD");
                RnTests.Stavka(r, a.idArt, "3", "0");
                Dialogs.Answer(DialogResult.Yes);
                T.Click(r, "zatvoriNalog_Click");
                r.Dispose();
            });
            // The customer is new to this test, so its largest work order id is the order just
            // closed.
            int idRN = T.Id("select max(id) from rn where idPP = @p", "@p", k.id);
            string brojRN = T.Str("select brojRN from rn where id = @r", "@r", idRN);
            T.Ui(() =>
            {
                var f = Otvori();
                Izaberi(f, id);
                T.Click(f, "dodajNalog_Click");
                // dodajNalog_Click shows the panel that holds the work-order combo.
                Assert.True(T.Ctl<Panel>(f, "artBox").Visible);
                Combo(f, "rnBox", brojRN);
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "addRN_Click");
                f.Dispose();
            });
            // 3 × 330 = 990, the closed order's lines copied into the invoice.
            Assert.Equal(990, T.Num("select sum(ukupnoStavka) from elfakture where idFakture = @id and kolicina = 3", "@id", id), 2);
            Assert.Equal("F", T.Str("select status from rn where id = @r", "@r", idRN));
            // The invoice records the order's id and takes over its registration BG456CD.
            Assert.Equal($"{idRN} BG456CD", T.Str("select concat_ws(' ', id_rn, reg) from fakture where id = @id", "@id", id));
        }

        [Fact]
        public void Fiskalni_racun_se_izdaje_samo_na_potvrdu_upisuje_i_stampa()
        {
            var k = Kupac();
            var a = FiskalTests.ArtikalNaStanju(T.U("Ulje "), 1, 1200, 10);
            // A second article in the same warehouse, used for the line added by SQL below.
            var b = FiskalTests.ArtikalNaStanju(T.U("Ulje "), 1, 1000, 10, a.idMag);
            int id = Faktura(k.id, a.idMag, a.idArt);
            string broj = T.Str("select brojDokumenta from fakture where id = @id", "@id", id);
            Faktura(k.id, a.idMag); // a later invoice heads the list
            // 440 × 7 with 6.67 % rabat: 2874.56, paid 410.65 a piece.
            T.Sql("insert into elfakture (idFakture, idArt, cena, kolicina, rabat, idPoreskeStope, procStope, ukupno, ukupnoPDV, ukupnoStavka) values (@f, @a, 440, 7, 6.67, 1, 20, 2395.47, 479.09, 2874.56)",
                "@f", id, "@a", b.idArt);
            // The invoice totals 2400 + 2874.56 = 5274.56.
            string slip = T.Printed(() =>
            {
                var f = Otvori();
                Izaberi(f, id);
                T.Click(f, "stampaFI_Click");
                // The label shows the sum with a thousands separator, while iznos_virman holds it
                // plainly, as the whole sum is first put on transfer.
                Assert.Equal("Dokument broj: " + broj + " Vrednost: 5,274.56", T.Ctl<Label>(f, "labelFI").Text);
                Assert.Equal("5274.56", T.Ctl<TextBox>(f, "iznos_virman").Text);
                T.Ctl<TextBox>(f, "iznos_virman").Text = "";
                // Transfer is emptied and the sum split as 3774.56 cash plus 1500 voucher, which
                // again makes 5274.56.
                T.Ctl<TextBox>(f, "iznos_gotovina").Text = "3774.56";
                T.Ctl<TextBox>(f, "iznos_vaucer").Text = "1500";
                // Answering No to the first print's confirmation leaves the invoice without a
                // fiscal number.
                Dialogs.Answer(DialogResult.No);
                T.Click(f, "prnFI_Click");
                Assert.Equal("", T.Str("select brojFI from fakture where id = @id", "@id", id));
                // The second print takes these four answers in order and ends with the payment
                // panel hidden.
                Dialogs.Answer(DialogResult.Yes, DialogResult.No, DialogResult.No, DialogResult.Yes);
                T.Click(f, "prnFI_Click");
                Assert.False(T.Ctl<Panel>(f, "fiBoxPanel").Visible);
                f.Dispose();
            });
            string brojFI = T.Str("select brojFI from fakture where id = @id and fiskal = 'Y'", "@id", id);
            // A fiscal number of at least 18 characters is stored, and fiskal is set to 'Y'.
            Assert.True(brojFI.Length >= 18);
            Assert.Contains("Bulevar 1", Mail(k.email).pdf);
            int idRacuna = T.Id("select id from racuni where invoiceNumber = @b and _Cash = 3774.56 and _Voucher = 1500 and ukupno = 5274.56 and idPP = @p", "@b", brojFI, "@p", k.id);
            // The first article's line passes to the receipt at its full 2400.
            Assert.Equal(2400, T.Num("select sum(ukupno) from st_racuni where id_racuna = @r and id_art = @a", "@r", idRacuna, "@a", a.idArt), 2);
            // 2874.56 / 7 = 410.6514, so the unit price on the receipt is 410.65 while the line
            // total stays 2874.56.
            Assert.Equal("410.65 2874.56", T.Str("select concat(prodajna_cena, ' ', ukupno) from st_racuni where id_racuna = @r and id_art = @a", "@r", idRacuna, "@a", b.idArt));
            slip = slip.Replace(" ", "");
            Assert.Contains(T.SlovaICifre(brojFI), T.SlovaICifre(slip));
            // With spaces removed, unit price, quantity 7.000 and line total run together on the
            // slip.
            Assert.Contains("410.657.0002874.56", slip);
            Assert.Matches(@"Пов\D*0\.00", slip);
            Assert.Contains("100000001", slip);

            // The full refund gives back what was paid, each way as it was paid.
            string povrat = T.Printed(() =>
            {
                var p = PregledRacunaTests.Otvori(idRacuna);
                // storno_all_racun_Click prefills the refund with the cash part of the original
                // payment.
                T.Click(p, "storno_all_racun_Click");
                Assert.Equal("3774.56", T.Ctl<TextBox>(p, "iznos_gotovina").Text);
                Dialogs.Answer(DialogResult.Yes);
                T.Click(p, "storniraj_Click");
                p.Close();
            });
            // The newest receipt with transactionType 1 is the refund: the same total, cash and
            // voucher as the sale.
            Assert.Equal("5274.56 3774.56 1500.00", T.Str("select concat_ws(' ', ukupno, _Cash, _Voucher) from racuni where id = (select max(id) from racuni) and transactionType = 1"));
            Assert.Contains("5274.56", povrat.Replace(" ", ""));
        }

        [Fact]
        public void Specifikacija_se_otvara_kao_PDF_i_salje_kupcu_emailom()
        {
            var k = Kupac();
            string naziv = T.U("Akumulator ");
            var a = FiskalTests.ArtikalNaStanju(naziv, 1, 1200, 10);
            int id = Faktura(k.id, a.idMag, a.idArt);
            string broj = T.Str("select brojDokumenta from fakture where id = @id", "@id", id);
            // The delivery date is set to a known day and the due date removed, for the PDF check
            // below.
            T.Sql("update fakture set datumPrometa = '2001-02-03', datumValute = null where id = @id", "@id", id);
            T.Ui(() =>
            {
                var f = Otvori();
                Izaberi(f, id);
                // specification, no registration, no debt note; e-mail, no registration, no debt note
                Dialogs.Answer(DialogResult.Yes, DialogResult.No, DialogResult.No, DialogResult.Yes, DialogResult.No, DialogResult.No);
                T.Click(f, "stmpaRN_Click");
                f.Dispose();
            });
            Assert.Contains("Dokument je poslat na email kupca", Dialogs.Last);
            // The PDF the form opened last must show the invoice number and the article name.
            string pdf = T.PdfText(T.LastOpened());
            Assert.Contains(broj, pdf);
            Assert.Contains(naziv, pdf);
            // A date the invoice lacks leaves its line empty: no date of the line above.
            Assert.Matches(@"Datum prometa: 03\.02\.2001\s*Datum valute:\s*Mesto izdavanja", pdf);
            string mail = Mail(k.email).mail;
            // =20 is a space in quoted-printable encoding, so the mail carries the text
            // 'Specifikacija fiskalnog' in encoded form.
            Assert.Contains("Specifikacija=20fiskalnog", mail);
            Assert.Contains("content-type: application/pdf", mail);
        }

        [Fact]
        public void Uplata_se_knjizi_na_fakturu()
        {
            var k = Kupac();
            var a = FiskalTests.ArtikalNaStanju(T.U("Ulje "), 1, 1200, 10);
            int id = Faktura(k.id, a.idMag, a.idArt);
            T.Ui(() =>
            {
                var f = Otvori();
                Izaberi(f, id);
                T.Click(f, "uplata_Click");
                // The payment amount is prefilled with the invoice total of 2400.00 and then
                // lowered to a part payment of 1000.
                Assert.Equal("2400.00", T.Ctl<TextBox>(f, "iznosPlacanja").Text);
                T.Ctl<TextBox>(f, "iznosPlacanja").Text = "1000";
                T.Ctl<TextBox>(f, "brojIzvoda").Text = "17";
                Dialogs.Answer(DialogResult.Yes);
                T.Click(f, "metroButton7_Click");
                f.Dispose();
            });
            // The part payment is booked as duguje against the invoice (idDokVeze), with statement
            // number 17, the customer and today's date.
            Assert.Equal(1000, T.Num("select duguje from uplate where idDokVeze = @id and tip = 'F' and broj_izvoda = '17' and idPP = @p and datumDokumenta = curdate()", "@id", id, "@p", k.id), 2);
        }
    }
}
