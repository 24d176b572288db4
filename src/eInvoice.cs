/*
 * Builds a UBL Invoice XML document for one stored receipt, saves it to disk and posts it to an
 * e-invoice API. myEIinvoice reads the receipt row and rejects receipt types 1 to 3 and buyer MBs
 * under 8 characters. It then asks the user for a due date and a contract number and appends the
 * header, supplier, customer, payment, tax and line elements. TaxAmount, TaxSubTotal,
 * TaxableAmount and _email each run their own query on a separate connection. After writing
 * eInvoice\<PaymentID>.xml it checks the send state, the buyer's JBKJS and the API settings, then
 * runs SendInvoiceToApi, which stores the returned SalesInvoiceId in racuni and in the InvoiceId
 * field that myEIinvoice returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using MsgBox;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Security;
using Cyrillic.Convert;

namespace serviceVehicle
{
    class eInvoice
    {
        /// <summary>
        /// Helper instance used for number conversions, loading the API settings and calling
        /// makeKEP after a successful send.
        /// </summary>
        variable myVar = new variable();
        /// <summary>
        /// State shared by myEIinvoice and SendInvoiceToApi. It is reset at the start of every
        /// myEIinvoice call and set only by a successful send, so it carries the result of the
        /// current call back to the caller.
        /// </summary>
        String InvoiceId = "";
        /// <summary>
        /// Returns null when the receipt type cannot be e-invoiced or the buyer's MB is under 8
        /// characters. Otherwise it returns the number the API returned for this send, or an
        /// empty string when nothing was sent or the send failed.
        /// </summary>
        public String myEIinvoice(long idInvoice)
        {
            // The document is built as one string with single-quoted attributes. Later parts are
            // appended in the order they must appear, so reordering the appends changes the
            // element order in the file.
            String eInvoice = "<?xml version='1.0' encoding='utf-8'?>";
            eInvoice += "<Invoice xmlns:cec='urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2' ";
            eInvoice += "xmlns:cac='urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2' ";
            eInvoice += "xmlns:cbc = 'urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2' ";
            eInvoice += "xmlns:xsi = 'http://www.w3.org/2001/XMLSchema-instance' ";
            eInvoice += "xmlns:xsd = 'http://www.w3.org/2001/XMLSchema' ";
            eInvoice += "xmlns:sbt = 'http://mfin.gov.rs/srbdt/srbdtext' ";
            eInvoice += "xmlns = 'urn:oasis:names:specification:ubl:schema:xsd:Invoice-2'>";
            eInvoice += "<cbc:CustomizationID> urn:cen.eu:en16931: 2017#compliant#urn:mfin.gov.rs:srbdt:2021</cbc:CustomizationID>";
            // Called before variable.ApiKey and variable.ApiPath are tested at the end of the
            // method.
            myVar.getEInvoiceApi();
            InvoiceId = "";
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                // Reads the single receipt row. The return value of Read is not checked, so the
                // column reads below expect the id to exist.
                string sql = String.Format("select * from racuni_view where id = {0}", idInvoice);
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                MySqlDataReader rs = cmd.ExecuteReader();
                rs.Read();

                string firmaPIB = rs["pib"].ToString();
                string firmaJBKJS = rs["jbkjs"].ToString();
                string firmaMB = rs["maticniBroj"].ToString();
                string firmaNaziv = rs["nazivfirme"].ToString();
                string firmaAdresa = rs["adresa"].ToString();
                string firmaMesto = rs["NazivMesta"].ToString();
                string firmaPtt = rs["ptt"].ToString();
                string id_firma_poslovna_paricnost = rs["idPP"].ToString();

                // The first 10 characters of the fiscal timestamp become the delivery date, and
                // also the default due date.
                string datum_izdavanja = rs["sdcDateTime"].ToString().Substring(0, 10);
                // Keeps everything from index 18 onward. For example, a 22-character invoice
                // number yields its last 4 characters. The result is used as the document ID, the
                // PaymentID element and the file name.
                string PaymentID = rs["invoiceNumber"].ToString().Substring(18);
                double Amount = myVar.toDouble(rs["ukupno"].ToString());
                string DueDate = rs["sdcDateTime"].ToString().Substring(0, 10);
                int invoiceType = myVar.toInt(rs["invoiceType"].ToString());
                string InvoiceTypeCode = "380"; // oznaka tipa dokumenta (380 obična faktura , 386 avansna, 389 storno)
                string PaymentType = "35"; // racun nakon isporuke
                // Type 4 switches both the document type code and the period description code
                // together. Types 1 to 3 are rejected further down.
                if (invoiceType == 4)
                {
                    InvoiceTypeCode = "386"; // oznaka tipa dokumenta (380 obična faktura , 386 avansna, 389 storno)
                    PaymentType = "432"; //prije isporuke (avansna)
                }

                // The reader is closed before the type checks and before the next query, because
                // this connection can have only one open reader at a time.
                rs.Close();

                // This rejection happens after the receipt query but before any dialog, so nothing
                // is written or sent for these types.
                if (invoiceType == 1 || invoiceType == 2 || invoiceType == 3)
                {
                    MessageBox.Show("Niste u mogućnosti da generišete elektronsku fakturu za dokumente predračun, kopija i obuka", variable.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                if (firmaMB.Length < 8)
                {	// MB može sadržati maksimalno 8 karaktera. Fiskalizacija - očekuje se sa vodećom nulom (za 8 cifri je > 0)
                    MessageBox.Show("Matični broj firme ima manje od 8 karaktera. Niste u mogućnosti da generišete validnu elektronsku fakturu ", variable.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }

                string msgg = "Izaberite datum valute plaćanja";
                if (invoiceType == 4)
                    msgg = "Unesite datum kada je izvršena uplata";

                // A blocking dialog. If the user cancels or leaves it empty, DueDate keeps the
                // receipt date taken from sdcDateTime.
                DialogResult ret = MsgBox.InputBox.ShowDialog(msgg, variable.MessageTitle, MsgBox.InputBox.Icon.Question, MsgBox.InputBox.Buttons.Ok, MsgBox.InputBox.Type.Date);
                if (ret == DialogResult.OK || ret == DialogResult.Yes)
                {
                    if (MsgBox.InputBox.ResultValue.Length > 0)
                    {
                        DueDate = MsgBox.InputBox.ResultValue;
                        // Reorders a value of the form dd.mm.yyyy into yyyy-mm-dd by position, so
                        // it expects the dialog to return that exact layout.
                        DueDate = DueDate.Substring(6, 4) + "-" + DueDate.Substring(3, 2) + "-" + DueDate.Substring(0, 2);
                    }
                }

                string idUgovora = "";
                // An empty answer with OK gives "1". A cancelled dialog leaves idUgovora empty, so
                // the ContractDocumentReference ID is written empty.
                ret = MsgBox.InputBox.ShowDialog("Unesite broj ugovora", variable.MessageTitle, MsgBox.InputBox.Icon.Question, MsgBox.InputBox.Buttons.Ok, MsgBox.InputBox.Type.TextBox);
                if (ret == DialogResult.OK || ret == DialogResult.Yes)
                {
                    if (MsgBox.InputBox.ResultValue.Length > 0)
                    {
                        idUgovora = MsgBox.InputBox.ResultValue;

                    }
                    else
                    {
                        idUgovora = "1";
                    }
                }

                // Only two zeros are prepended, once. For example, "12" becomes "0012", but "7"
                // becomes "007".
                if (PaymentID.Length < 4)
                    PaymentID = "00" + PaymentID;  // Naknadna korekcija racuna koja je elektronska faktura 
                string InvoiceTypeString = string.Format("<cbc:ID>{0}</cbc:ID>", PaymentID);
                // The issue date is today in yyyy-mm-dd form, with month and day zero-padded by
                // "d2". It can differ from the receipt's own date.
                string IssueDate = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString("d2") + "-" + DateTime.Now.Day.ToString("d2");

                string IssueDateString = string.Format("<cbc:IssueDate>{0}</cbc:IssueDate>", IssueDate);
                string DueDateString = string.Format("<cbc:DueDate>{0}</cbc:DueDate>", DueDate);
                string InvoiceTypeCodeString = string.Format("<cbc:InvoiceTypeCode>{0}</cbc:InvoiceTypeCode>", InvoiceTypeCode);
                string DocumentCurrencyCodeString = "<cbc:DocumentCurrencyCode>RSD</cbc:DocumentCurrencyCode>";
                string DescriptionCodeString = string.Format("<cac:InvoicePeriod><cbc:DescriptionCode>{0}</cbc:DescriptionCode></cac:InvoicePeriod>", PaymentType);
                string idUgovoraString = string.Format("<cac:ContractDocumentReference><cbc:ID>{0}</cbc:ID></cac:ContractDocumentReference>", idUgovora);
                eInvoice += InvoiceTypeString + IssueDateString + DueDateString + InvoiceTypeCodeString + DocumentCurrencyCodeString + DescriptionCodeString + idUgovoraString;

                // The supplier data comes from the first row of the system table. tr1 is kept for
                // the PayeeFinancialAccount written later.
                sql = "select * from system limit 1";
                cmd = new MySqlCommand(sql, conn);
                rs = cmd.ExecuteReader();
                rs.Read();
                string tr1 = rs["tr1"].ToString();

                // Names and city go through SecurityElement.Escape so characters such as & or <
                // cannot break the XML. The numeric identifiers are inserted as read.
                eInvoice += String.Format("<cac:AccountingSupplierParty><cac:Party><cbc:EndpointID schemeID = '9948'>{0}</cbc:EndpointID>", rs["pib"].ToString());
                eInvoice += String.Format("<cac:PartyName><cbc:Name>{0}</cbc:Name></cac:PartyName><cac:PostalAddress>", SecurityElement.Escape(rs["naziv"].ToString()));
                eInvoice += String.Format("<cbc:CityName>{0}</cbc:CityName><cac:Country><cbc:IdentificationCode>RS</cbc:IdentificationCode>", SecurityElement.Escape(rs["mesto_sediste"].ToString()));
                eInvoice += String.Format("</cac:Country></cac:PostalAddress><cac:PartyTaxScheme><cbc:CompanyID>RS{0}</cbc:CompanyID>", rs["pib"].ToString());
                eInvoice += String.Format("<cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:PartyTaxScheme><cac:PartyLegalEntity><cbc:RegistrationName>{0}</cbc:RegistrationName>", SecurityElement.Escape(rs["naziv"].ToString()));
                eInvoice += String.Format("<cbc:CompanyID>{0}</cbc:CompanyID>", rs["mb"].ToString());
                eInvoice += String.Format("</cac:PartyLegalEntity><cac:Contact><cbc:ElectronicMail>test@test.example</cbc:ElectronicMail></cac:Contact></cac:Party></cac:AccountingSupplierParty>");

                eInvoice += String.Format("<cac:AccountingCustomerParty><cac:Party><cbc:EndpointID schemeID = '9948'>{0}</cbc:EndpointID>", firmaPIB);
                // The JBKJS identification element is written only when the buyer row has a value
                // for it.
                if (firmaJBKJS.Length > 0)
                    eInvoice += String.Format("<cac:PartyIdentification><cbc:ID>JBKJS:{0}</cbc:ID></cac:PartyIdentification>", firmaJBKJS);
                eInvoice += String.Format("<cac:PartyName><cbc:Name>{0}</cbc:Name></cac:PartyName>", SecurityElement.Escape(firmaNaziv));
                eInvoice += String.Format("<cac:PostalAddress><cbc:StreetName>{0}</cbc:StreetName>", SecurityElement.Escape(firmaAdresa));
                eInvoice += String.Format("<cbc:CityName>{0}</cbc:CityName>", SecurityElement.Escape(firmaMesto));
                eInvoice += "<cac:Country><cbc:IdentificationCode>RS</cbc:IdentificationCode></cac:Country></cac:PostalAddress><cac:PartyTaxScheme>";
                eInvoice += String.Format("<cbc:CompanyID>RS{0}</cbc:CompanyID>", firmaPIB);
                eInvoice += "<cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:PartyTaxScheme><cac:PartyLegalEntity>";
                eInvoice += String.Format("<cbc:RegistrationName>{0}</cbc:RegistrationName>", SecurityElement.Escape(firmaNaziv));
                eInvoice += String.Format("<cbc:CompanyID>{0}</cbc:CompanyID>", firmaMB);
                // The buyer's e-mail is looked up through the idPP column of the receipt. When
                // _email finds nothing, the element is written empty.
                eInvoice += String.Format("</cac:PartyLegalEntity><cac:Contact><cbc:ElectronicMail>{0}</cbc:ElectronicMail></cac:Contact></cac:Party></cac:AccountingCustomerParty>", _email(id_firma_poslovna_paricnost));
                if (invoiceType == 0) // Samo obična faktura ima ovo polje
                    eInvoice += string.Format("<cac:Delivery><cbc:ActualDeliveryDate>{0}</cbc:ActualDeliveryDate></cac:Delivery>",datum_izdavanja);
                // The delivery date and PaymentID elements around this line are written for type 0
                // only. An advance invoice (type 4) carries neither.
                eInvoice += "<cac:PaymentMeans><cbc:PaymentMeansCode>30</cbc:PaymentMeansCode>";
                if (invoiceType == 0) // Samo obična faktura ima ovo polje
                    eInvoice += string.Format("<cbc:PaymentID>{0}</cbc:PaymentID>", PaymentID);
                eInvoice += string.Format("<cac:PayeeFinancialAccount><cbc:ID>{0}</cbc:ID></cac:PayeeFinancialAccount></cac:PaymentMeans>", tr1);
                
                // TaxAmount returns the tax total rounded to 2 decimals as text. TaxSubTotal
                // appends one subtotal per taxItems row inside this TaxTotal.
                eInvoice += string.Format("<cac:TaxTotal><cbc:TaxAmount currencyID='RSD'>{0}</cbc:TaxAmount>", TaxAmount(idInvoice));
                eInvoice += TaxSubTotal(idInvoice);
                eInvoice += "</cac:TaxTotal>";


                // The net total is the gross total minus the rounded absolute tax. For example, an
                // Amount of 1200 with a tax sum of 200 gives 1000. TaxAmount is queried a second
                // time here.
                double LineExtensionAmount = Amount - Math.Round(Math.Abs(myVar.toDouble(TaxAmount(idInvoice))), 2);
                // The same net value fills both LineExtensionAmount and TaxExclusiveAmount.
                eInvoice += String.Format("<cac:LegalMonetaryTotal><cbc:LineExtensionAmount currencyID='RSD'>{0}</cbc:LineExtensionAmount><cbc:TaxExclusiveAmount currencyID='RSD'>{0}</cbc:TaxExclusiveAmount>", LineExtensionAmount);
                eInvoice += String.Format("<cbc:TaxInclusiveAmount currencyID='RSD'>{0}</cbc:TaxInclusiveAmount>", Amount);
                eInvoice += "<cbc:AllowanceTotalAmount currencyID='RSD'>0</cbc:AllowanceTotalAmount>";
                eInvoice += "<cbc:PrepaidAmount currencyID='RSD'>0</cbc:PrepaidAmount>";
                // PrepaidAmount and AllowanceTotalAmount are written as 0, so PayableAmount equals
                // TaxInclusiveAmount, the receipt's ukupno.
                eInvoice += String.Format("<cbc:PayableAmount currencyID='RSD'>{0}</cbc:PayableAmount></cac:LegalMonetaryTotal>", Amount);

                // This closes the system-table reader so the line query can run on the same
                // connection.
                rs.Close();

                sql = String.Format("select * from st_racuni_view where id_racuna = {0}", idInvoice);
                // For an advance invoice, the items are collapsed into one row per tax rate
                // carrying the summed ukupno. Each such row becomes one line with quantity 1 and
                // unit KOM.
                if (invoiceType == 4)
                    sql = String.Format("select sum(ukupno) as ukupno, oznaka_stope, vrednost_stope from st_racuni_view where id_racuna = {0} GROUP BY id_poreske_stope", idInvoice);

                cmd = new MySqlCommand(sql, conn);
                rs = cmd.ExecuteReader();
                // Line IDs start at 1 and increase by one per row, through the post-increment in
                // the ID format call.
                int redniBroj = 1;
                string InvoiceLine = "";
                while (rs.Read())
                {

                    double prodajnaCena = 0;
                    String kolicina = "";
                    String proizvodNaziv = "";
                    String proizvodSifra = "";
                    string JedinicaMere = "KOM";

                    if (invoiceType == 4)
                    {
                        prodajnaCena = myVar.toDouble(rs["ukupno"].ToString());
                        kolicina = "1";
                        proizvodNaziv = String.Format("Avans za poresku stopu {0} ", rs["oznaka_stope"].ToString());
                    }
                    else
                    {
                        prodajnaCena = myVar.toDouble(rs["prodajna_cena"].ToString());
                        kolicina = rs["kolicina"].ToString();
                        proizvodNaziv = rs["naziv"].ToString();
                        proizvodSifra = rs["sifra"].ToString();
                        JedinicaMere = rs["jm"].ToString().ToUpper();
                    }

                    double porezinaStopaRacuna = myVar.toDouble(rs["vrednost_stope"].ToString());
                    // The unit price is reduced by the rounded product of preracunataStopa and the
                    // price, with both roundings to 2 decimals using banker's rounding. This value
                    // is written as PriceAmount.
                    double CenaIzracunataSaFiskom = Math.Round(prodajnaCena - Math.Abs(Math.Round(myVar.preracunataStopa(porezinaStopaRacuna) * prodajnaCena, 2, MidpointRounding.ToEven)), 2, MidpointRounding.ToEven);
                    // The same reduction is kept to 8 decimals so the line total is not built from
                    // an already-rounded price. For example, if the product on a price of 100 is
                    // 16.66666667, the 2-decimal price is 83.33, while quantity 3 times
                    // 83.33333333 rounds to 250.00 rather than 249.99.
                    double CenaSaPorezomBezFiskalizacije = Math.Round(prodajnaCena - Math.Abs(Math.Round(myVar.preracunataStopa(porezinaStopaRacuna) * prodajnaCena, 8, MidpointRounding.ToEven)), 8, MidpointRounding.ToEven);
                    double LineExtensionAmount2 = Math.Round(myVar.toDouble(kolicina) * CenaSaPorezomBezFiskalizacije, 2, MidpointRounding.ToEven);

                    // Rate label "A" (Latin or Cyrillic) is written with category SS. Every other
                    // label is written with S.
                    string ClassifiedTaxCategoryID = kategorijaPoreza(rs["oznaka_stope"].ToString()); // S -standardna  SS - OSLOBOĐENA

                    InvoiceLine += string.Format("<cac:InvoiceLine><cbc:ID>{0}</cbc:ID>", redniBroj++);
                    // unitCode is the item's jm upper-cased, or KOM for advance lines.
                    InvoiceLine += string.Format("<cbc:InvoicedQuantity unitCode='{0}'>{1}</cbc:InvoicedQuantity>", JedinicaMere, kolicina);
                    InvoiceLine += string.Format("<cbc:LineExtensionAmount currencyID='RSD'>{0}</cbc:LineExtensionAmount>", LineExtensionAmount2);
                    // Advance lines have no item code, so SellersItemIdentification gets an empty
                    // ID.
                    InvoiceLine += string.Format("<cac:Item><cbc:Name>{0}</cbc:Name><cac:SellersItemIdentification><cbc:ID>{1}</cbc:ID></cac:SellersItemIdentification>", SecurityElement.Escape(proizvodNaziv), SecurityElement.Escape(proizvodSifra));
                    // The format arguments are in swapped order: {1} is the category ID and {0} is
                    // the rate percent.
                    InvoiceLine += string.Format("<cac:ClassifiedTaxCategory><cbc:ID>{1}</cbc:ID><cbc:Percent>{0}</cbc:Percent><cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:ClassifiedTaxCategory></cac:Item>", porezinaStopaRacuna, ClassifiedTaxCategoryID);
                    InvoiceLine += string.Format("<cac:Price><cbc:PriceAmount currencyID='RSD'>{0}</cbc:PriceAmount></cac:Price></cac:InvoiceLine>", CenaIzracunataSaFiskom);
                }
                rs.Close();

                eInvoice += InvoiceLine + "</Invoice>";

                // Files go into an eInvoice folder under the application base directory. The
                // folder is created on first use.
                String path = AppDomain.CurrentDomain.BaseDirectory + "\\eInvoice";

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                String dataPath = path + "\\" + PaymentID + ".xml";

                // File.CreateText overwrites any existing file with the same PaymentID and writes
                // UTF-8, matching the XML declaration.
                StreamWriter oWriter = File.CreateText(dataPath);
                oWriter.Write(eInvoice);
                oWriter.Close();

                // The send requires three things in this order: the receipt is not already marked
                // as sent, the buyer has a non-zero JBKJS, and both API settings are non-empty.
                // Each failed check shows its own message, and the file stays written.
                if (!isSend(idInvoice.ToString()))
                {
                    if (checkJBKJS(idInvoice.ToString()))
                    {
                        if (variable.ApiKey != "" && variable.ApiPath != "")
                        {
                            // The send starts on this thread and is waited for here, with the
                            // thread's messages pumped so that its continuations and message boxes
                            // run on the UI thread. makeKEP runs only when a non-empty invoice ID
                            // comes back.
                            // Sada pokrenite asinkroni metod
                            Task<string> slanje = SendInvoiceToApi(eInvoice, PaymentID, idInvoice);
                            while (!slanje.Wait(10)) Application.DoEvents();
                            // The wait loop above exits only when the task is complete, so Result
                            // does not block. SendInvoiceToApi catches its own exceptions and
                            // returns an empty string on failure.
                            string salesInvoiceId = slanje.Result;
                            // Zatim pozovite makeKEP kada je metod završen
                            if (salesInvoiceId.Length > 0)
                            {
                                // makeKEP is run only for a send that returned a non-empty ID.
                                myVar.makeKEP(idInvoice.ToString(), 3);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Ne postoji api ključ i api putanja u konfiguraciji programa, pa zbog ne možemo automatski poslati fakturu na efakture. Molimo Vas da unesete genirasni api ključ i unesete apy putanju.", variable.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Kupac za koga je izdat račun NIJE budžetski korisnik. Ne možete izdati elektronsku fakturu iz maloprodaje!", variable.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("Izabrani račun je već poslat na portal efaktura.", variable.MessageTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return InvoiceId;
        }
        
        /// <summary>
        /// Asks whether to send on to CRF, which sets the sendToCir query value. It then posts the
        /// XML with the ApiKey header and reads the JSON reply. idRequest, the PaymentID, is used
        /// as the requestId. The long receipt id arrives here widened to double. Errors in the HTTP
        /// exchange are shown in a message box, and errors outside it are written to the console.
        /// Either way the method returns an empty string.
        /// </summary>
        async Task<string> SendInvoiceToApi(string sendInvoice, string idRequest, double idRacuna)
        {
            string id_fakture = "";
            try
            {
                string _address;

            if (MessageBox.Show("Poslati efakturu u CRF?", variable.MessageTitle, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
            {
                _address = $"{variable.ApiPath}sales-invoice/ubl?requestId={idRequest}&sendToCir=Yes";
            }
            else
            {
                _address = $"{variable.ApiPath}sales-invoice/ubl?requestId={idRequest}&sendToCir=No";
            }

                using (var httpClient = new HttpClient())
                {
                    using (var request = new HttpRequestMessage(new HttpMethod("POST"), _address))
                    {
                        try
                        {
                            request.Headers.Add("accept", "text/plain");
                            request.Headers.Add("ApiKey", variable.ApiKey);

                            request.Content = new StringContent(sendInvoice);
                            // The body is sent as application/xml, and the reply is expected as
                            // JSON despite the accept header.
                            request.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/xml");

                            HttpResponseMessage response = await httpClient.SendAsync(request);
                            string responseBody = await response.Content.ReadAsStringAsync();

                            // The reply is parsed without a fixed type, so the members below are
                            // looked up by name at run time.
                            dynamic invoice_respons = JsonConvert.DeserializeObject<dynamic>(responseBody);

                            string mess = "";
                            string idInvoice = "";
                            string message = "";
                            double __idInvice = 0;
                            
                            try // ako je uspješno, biće u SalesInvoiceId, u suprotnom, biće u message Message
                            {
                                // If reading or converting SalesInvoiceId throws, the catch still
                                // takes Message. __idInvice then stays 0, which leads to the error
                                // branch.
                                idInvoice = invoice_respons.SalesInvoiceId;
                                __idInvice = myVar.toDouble(idInvoice);
                                message = invoice_respons.Message;
                            }
                            catch
                            {
                                message = invoice_respons.Message;
                            }

                            // Success means SalesInvoiceId converts to a positive number. A
                            // missing or zero ID is reported with the server's Message.
                            if (__idInvice > 0)
                            {
                                using (MySqlConnection conn = new MySqlConnection(variable.connStr))
                                {
                                    conn.Open();
                                    // The API's invoice ID is stored on the receipt row by
                                    // parameters.
                                    String sql = "update racuni set InvoiceID = @InvoiceID where id = @id";
                                    MySqlCommand cmd = new MySqlCommand(sql, conn);
                                    cmd.Parameters.AddWithValue("@InvoiceID", idInvoice);
                                    cmd.Parameters.AddWithValue("@id", idRacuna);
                                    MySqlDataReader rs = cmd.ExecuteReader();
                                    rs.Close();
                                    conn.Close();
                                }
                                // uspješno poslata faktura. SalesInvoiceId je ID fakture na sistemu efaktura

                                InvoiceId = invoice_respons.SalesInvoiceId;
                                // The value is also copied into the InvoiceId field, which
                                // myEIinvoice returns once the wait ends.
                                id_fakture = InvoiceId;
                                mess = "Faktura je poslata na sistem efakture. Jedinstveni broj računa je " +
                                       invoice_respons.SalesInvoiceId + ".";
                                MessageBox.Show(mess, variable.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

                                string SalesInvoiceId = invoice_respons.SalesInvoiceId;
                                printeInvoiceToPRN(SalesInvoiceId);
                            }
                            else
                            {
                                //neuspješna poruka, u message je Message
                                InvoiceId = "";
                                mess = "Došlo je do greške prilikom slanja fakture na sistem elektronskih faktura. " + message;
                                MessageBox.Show(mess, "Service 2004", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(err.Message);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // The outer catch covers failures outside the inner request block, such as
                // creating the HttpClient. It only logs them, and the method then returns an empty
                // string.
                Console.WriteLine(err.ToString());
            }

            return id_fakture;
        }

        private void printeInvoiceToPRN(string SalesInvoiceId)
        {
        }
        private bool isSend(string idRacuna)
        {
            bool ret = false;
            return ret;
        }

        private bool isSendOK(string InvoiceID)
        {
            bool ret = true;
            return ret;
        }
        /// <summary>
        /// Returns true only when the receipt's jbkjs converts to a non-zero number.
        /// </summary>
        private bool checkJBKJS(string idRacuna)   // provjerava da li je vraćen JBKJS
        {
            bool ret = false;
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                string sql = "select * from racuni_view where id = @id";
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@id", idRacuna);
                MySqlDataReader rs = cmd.ExecuteReader();
                rs.Read();
                try
                {
                    // A missing row or an unreadable column throws inside this try, so ret stays
                    // false.
                    if (myVar.toDouble(rs["jbkjs"].ToString()) != 0) ret = true;
                }
                catch
                {

                }
                rs.Close();
                conn.Close();
            }
            return ret;
        }
        private string _vat(long idInvoice)
        {
            string ret = "VAT";

            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                string sql = String.Format("select * from taxItems where id_racuna = {0}", idInvoice);
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                MySqlDataReader rs = cmd.ExecuteReader();
                rs.Read();

                if (rs["label"].ToString() == "A")
                {
                    ret = "NO-VAT";
                }

                rs.Close();
            }
            return ret;
        }

        /// <summary>
        /// Sums the tax amounts of every taxItems row for the receipt and rounds the sum to 2
        /// decimals. The result is returned as text in the current culture's number format.
        /// </summary>
        private string TaxAmount(long idInvoice)
        {
            string ret = "";

            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                String sql = String.Format("select sum(amount) as amount from taxItems where id_racuna = {0}", idInvoice);
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                MySqlDataReader rs = cmd.ExecuteReader();
                rs.Read();
                ret = Math.Round(myVar.toDouble(rs["amount"].ToString()), 2).ToString();
                rs.Close();
            }
            return ret;
        }
        /// <summary>
        /// Returns the email_adresa of the pp row with this id.
        /// </summary>
        private string _email(string id)
        {
            string ret = "";

            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                string sql = "select * from pp where id = @id";
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@id", id);
                MySqlDataReader rs = cmd.ExecuteReader();
                rs.Read();
                try
                {
                    // If no row was read, the column access throws and the empty default is
                    // returned.
                    ret = rs["email_adresa"].ToString();
                }
                catch { }
                rs.Close();
            }
            return ret;
        }

        /// <summary>The tax category of a rate label, for the lines and the breakdown alike: SS for "A" in either script, S otherwise.</summary>
        private static string kategorijaPoreza(string oznaka) => oznaka.ToSerbianCyrilic() == "A".ToSerbianCyrilic() ? "SS" : "S";

        /// <summary>
        /// Writes one TaxSubtotal per taxItems row. Each one runs its own query for the taxable
        /// base of that label. The category is the one the lines of that label carry: SS for "A"
        /// (in either script, as the fiscal processor answers the label in Cyrillic), S otherwise.
        /// </summary>
        private string TaxSubTotal(long idInvoice)
        {
            string ret = "";
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                String sql = String.Format("select * from taxItems where id_racuna = {0}", idInvoice);
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                MySqlDataReader rs = cmd.ExecuteReader();
                while (rs.Read())
                {
                    ret += "<cac:TaxSubtotal>";
                    string label = rs["label"].ToString();

                    // The row's tax amount is rounded to 2 decimals once, and that text is used
                    // both for the TaxAmount element and for the base calculation below.
                    string Amount = Math.Round(myVar.toDouble(rs["amount"].ToString()), 2).ToString();
                    string rate = rs["rate"].ToString();
                    // The base is the label's gross line total minus its tax, rounded and made
                    // positive. For example, a gross of 1200 with a tax of 200 gives 1000.
                    // TaxableAmount opens a new connection while this reader is still open.
                    double amountDouble = Math.Abs(Math.Round(myVar.toDouble(TaxableAmount(idInvoice, label)) - myVar.toDouble(Amount), 2));
                    ret += string.Format("<cbc:TaxableAmount currencyID='RSD'>{0}</cbc:TaxableAmount>", amountDouble.ToString());
                    ret += string.Format("<cbc:TaxAmount currencyID='RSD'>{0}</cbc:TaxAmount><cac:TaxCategory><cbc:ID>{1}</cbc:ID>", Amount, kategorijaPoreza(label));
                    ret += string.Format("<cbc:Percent>{0}</cbc:Percent>", rate);
                    ret += "<cac:TaxScheme><cbc:ID>VAT</cbc:ID></cac:TaxScheme></cac:TaxCategory></cac:TaxSubtotal>";
                }
                rs.Close();
            }
            return ret;
        }

        /// <summary>
        /// Sums ukupno from st_racuni for one receipt and one rate label. The label is passed as a
        /// parameter, so it must match the stored oznaka_stope exactly, in the same script.
        /// </summary>
        private string TaxableAmount(long idInvoice, string label)
        {
            string ret = "";

            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                String sql = String.Format("select sum(ukupno) as ukupno from st_racuni where id_racuna ={0} and oznaka_stope = @label ", idInvoice);
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@label", label);
                MySqlDataReader rs = cmd.ExecuteReader();
                rs.Read();
                ret = rs["ukupno"].ToString();
                rs.Close();
            }
            return ret;
        }

    }
    
}
