/*
 * Loads program settings from configuration.ini into fields, the email ones static, and provides
 * helpers that check input, format amounts and reference strings, and read or write the MySQL
 * database named by connStr. getDBParam has to run before any database helper, because each of
 * them opens its own short-lived MySqlConnection from connStr. Most database helpers catch
 * failures and return 0, false or an empty string, or show the error text in a message box.
 * makeKEP keeps one kep row for each source document and warehouse in step with that document.
 * proracunajZalihu rebuilds the lager rows of an article from the totals worked out by ukupnoUlaz,
 * ukupnoIzlaz and ukupnoRezervacija.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;
using IniParser;

namespace serviceVehicle
{
    partial class variable
    {
        /// <summary>
        /// These static email settings are shared by every instance and are filled only by
        /// getDBParam; Port stays text exactly as written in the ini file.
        /// </summary>
        public static string SmtpServer;
        public static string MailAddress;
        public static string Credentials;
        public static string Port;
        public static bool EnableSsl;
        public static string from;
        public static string reply_email;

        /// <summary>
        /// Reads the [fiskal], [show], [db] and [email] sections of configuration.ini, which is
        /// resolved against the current working directory. Any exception outside the small inner
        /// try blocks ends the whole process, so no caller ever continues after a failed load.
        /// </summary>
        public void getDBParam()
        {
            try
            {
                var parser = new FileIniDataParser();
                var data = parser.ReadFile("configuration.ini");
                // paperSize, training and the other numeric keys go through toInt, so a missing or
                // non-numeric value becomes 0 instead of throwing.
                PrinterName = data["fiskal"]["PrinterName"];
                paperSize = toInt(data["fiskal"]["paperSize"]);
                training = toInt(data["fiskal"]["training"]);
                path_api = data["fiskal"]["path_api"];
                path_pin = data["fiskal"]["path_pin"];
                // This inner try and the ones around naziv_banke and fonSizePrn let a failure on
                // that single key be skipped, leaving the field as it was, rather than reaching
                // the outer catch that exits.
                try
                {
                    _production = toInt(data["fiskal"]["production"]);

                }
                catch { }
                pin = data["fiskal"]["pin"];
                training = toInt(data["fiskal"]["training"]);
                _fonts = toInt(data["show"]["fonts"]);
                // Both the connect timeout and the default command timeout are 14400 seconds.
                // Allow Batch lets proracunajZalihu send many delete and insert statements in one
                // command, and convert zero datetime turns zero dates into DateTime values instead
                // of failing.
                connStr = string.Format("server={0};uid={1};pwd={2};database={3}; connect timeout = 14400;Allow Batch = true;Pooling= true;default command timeout=14400;SslMode=Preferred;convert zero datetime=True;charset=utf8",
             data["db"]["DataBaseAddress"], data["db"]["dbUser"], data["db"]["pass"], data["db"]["DataBase"]);
                // If TEMP is not set, the concatenation yields just the backslash.
                tmpFolder = Environment.GetEnvironmentVariable("TEMP") + "\\";

                firma = data["show"]["firma"];
                mPrometa = data["show"]["mestoPrometa"];
                tRacun = data["show"]["racun"];
                telefon = data["show"]["telefon"];
                pib = data["show"]["pib"];
                fAdresa = data["show"]["fAdresa"];
                fMesto = data["show"]["fMesto"];
                pdvBroj = data["show"]["pdvBroj"];
                __OdgovornoLice = data["show"]["odgovornoLice"];
                __maticniBroj = data["show"]["maticniBroj"];
                __printHeader = data["show"]["printHeader"];
                try
                {
                    _naziv_banke = data["show"]["naziv_banke"];
                }
                catch { }
                try

                {
                    fonSizePrn = toInt(data["show"]["fonSizePrn"]);


                }
                catch { }

                SmtpServer = data["email"]["SmtpServer"];
                MailAddress = data["email"]["MailAddress"];
                Credentials = data["email"]["Credentials"];
                Port = data["email"]["Port"];
                reply_email = data["email"]["reply_email"];
                // Only the exact lowercase text "true" turns SSL on; "True", "1" or a missing key
                // all leave it off.
                if (data["email"]["EnableSsl"] == "true")
                {
                    EnableSsl = true;
                }
                else
                {
                    EnableSsl = false;
                }

                from = data["email"]["from"];
            }
            catch (Exception ex)  
            {
                // Two message boxes are shown in turn, first a fixed text and then the exception
                // message. Environment.Exit(1) runs only after both have been dismissed.
                MessageBox.Show("Greška u konfiguraciji programa! Pokušajte da restartujete računar i ako se greška ponovi kontaktirajte nas na info@support.example",
                    "Service 2024",
            MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show(ex.Message.ToString());
               

                Environment.Exit(1);
            }



        }
        /// <summary>
        /// The width is computed with integer arithmetic and truncated, so a 333-pixel grid at 33
        /// percent gives 10989 / 100 = 109. An index outside the column range is ignored without
        /// any error.
        /// </summary>
        public void SetColumnWidthPercentage(DataGridView dataGridView, int columnIndex, int percentage)
        {
            // Ensure that the columnIndex is within bounds
            if (columnIndex >= 0 && columnIndex < dataGridView.Columns.Count)
            {
                // Calculate the new width based on the percentage
                int newWidth = dataGridView.Width * percentage / 100;

                // Set the column width
                dataGridView.Columns[columnIndex].Width = newWidth;
            }
        }

        /// <summary>
        /// Returns true when any one pattern matches or the input is exactly "BEZREGISTRACIJE". The
        /// patterns are tried in order and evaluation stops at the first hit. A null input makes
        /// Regex.IsMatch throw.
        /// </summary>
        public bool CheckVehicleReg(string input)
        {
            // Regularni izrazi za proveru različitih formata
            string patternABC123ABC = @"^[a-zA-ZšđčćžŠĐČĆŽ]{2,}\d{3,}[a-zA-ZšđčćžŠĐČĆŽ]{2,}$";
            string patternABC123 = @"^[a-zA-ZšđčćžŠĐČĆŽ]{3}\d{3}$";
            // Any text that starts with two or more letters followed by two or more digits passes
            // here whatever follows it, so "BG123AB" is accepted by this pattern as well as by the
            // first one.
            string patternAny = @"^[a-zA-ZšđčćžŠĐČĆŽ]{2,}\d{2,}.*$";
            string patternAny2 = @"^\d{2,}[a-zA-ZšđčćžŠĐČĆŽ]{2,}.*$";
            string patternA23B345 = @"^[A-Za-zšđčćžŠĐČĆŽ]\d{2}[A-Za-zšđčćžŠĐČĆŽ]\d{3}$";
            // Unlike the others, this pattern requires an uppercase ASCII letter at the start, so
            // "a12b" fails here and has to be accepted by another pattern.
            string patternA32ABC = @"^[A-Z].*\d{2,}[a-zA-ZšđčćžŠĐČĆŽ]{1,}$";

            // Kreiranje regularnih izraza
            Regex regexABC123ABC = new Regex(patternABC123ABC);
            Regex regexABC123 = new Regex(patternABC123);
            Regex regexAny = new Regex(patternAny);
            Regex regexAny2 = new Regex(patternAny2);
            Regex regexA23B345 = new Regex(patternA23B345);
            Regex regexA32ABC = new Regex(patternA32ABC);

            // Provera različitih formata
            return regexABC123ABC.IsMatch(input) || regexABC123.IsMatch(input) || regexAny.IsMatch(input) || regexAny2.IsMatch(input) || regexA23B345.IsMatch(input) || regexA32ABC.IsMatch(input) || input ==  "BEZREGISTRACIJE";
        }


       

        public bool IsValidEmail(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
            {
                return false;
            }

            // The new object is used only as a parse test. Exception types other than
            // FormatException are not caught and reach the caller.
            try
            {
                var addr = new System.Net.Mail.MailAddress(email);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }

   
        }


        /// <summary>
        /// Letters and digits are counted separately with char.IsLetter and char.IsDigit and then
        /// added, so "a1" passes and "-" fails. A null input throws inside Count.
        /// </summary>
        public bool IsValidString(string input)
        {
            // Provera da li string sadrži barem dva slova ili broja
            int letterCount = input.Count(char.IsLetter);
            int digitCount = input.Count(char.IsDigit);

            // Provera da li je string validan (bar dva slova ili broja)
            bool isValid = (letterCount + digitCount >= 2);

            // Dupla crta ("--") ne sme da se pojavljuje više od jednom
            bool hasDoubleDash = input.Contains("--") && input.IndexOf("--") != input.LastIndexOf("--");

            // IndexOf and LastIndexOf find overlapping matches, so "---" counts as two "--"
            // occurrences (positions 0 and 1) and is rejected, while "a--b" passes.
            return isValid && !hasDoubleDash;
        }

        /// <summary>
        /// TryParse sets number to 0 on failure, so null, "" and "12.5" all return 0, and this
        /// method never throws.
        /// </summary>
        public int toInt(String inputString)
        {
            int number;
            Int32.TryParse(inputString, out number);
            return number;
        }

        /// <summary>
        /// Traced with -3.25: Truncate gives -3, so _decPart is -0.25, the whole part prints as "3"
        /// with a "-" prefix, and ",25" is appended, giving "-3,25". Traced with 1234.5: the result
        /// is "1234,50". A whole number such as 7 takes the else branch and becomes "7,00".
        /// </summary>
        public String toStr(double num)
        {
            String _formatedStr = "0";
            // The amount is rounded to cents; the fraction is measured against the whole part and
            // its two digits (Substring(2) strips the leading "0.") are glued after a comma.
            num = Math.Round(num, 2);
            double _decPart = num - Math.Truncate(num);
            _formatedStr = (num < 0 ? "-" : "") + Math.Abs(num - _decPart).ToString();
            if (_decPart != 0)
            {
                // Math.Abs keeps the fraction positive for negative amounts, so its text always
                // begins with "0" and a separator, which Substring(2) removes.
                _formatedStr = _formatedStr + "," + Math.Abs(_decPart).ToString("0.00").Substring(2);
            }
            else { _formatedStr += ",00"; }
            return _formatedStr;
        }


        ///Model 97

        public String toModel97(String broj)
        {
            // Takes a reference in the form prefix-number-suffix and zero-pads the middle part to
            // 13 digits, with both dashes removed from the output.
            String _result = "";
            String _odd = "";
            String _data = "";
            String _even = "";

            // An input without two distinct dashes makes a Substring length negative. The catch
            // then leaves _result empty, so the caller gets "" instead of an exception.
            try
            {
                // Traced with "160-12345-78": _odd is "160", startIndex is 4, endIndex is 9, _data
                // is "12345" and _even is "78". The result is "160" + "0000000012345" + "78". The
                // first three characters are kept as they stand, so a shorter prefix would carry
                // its dash into the output.
                _odd = broj.Substring(0, 3);
                int startIndex = broj.IndexOf("-") + "-".Length;
                int endIndex = broj.LastIndexOf("-");
                _data = broj.Substring(startIndex, endIndex - startIndex);
                _even = broj.Substring(endIndex + 1);
                // PadLeft only adds zeros, so a middle part longer than 13 characters is copied
                // unchanged.
                _data = _data.PadLeft(13, '0');
                _result = _odd + _data + _even;
            }
            catch { }

            return _result;
        }

        /// <summary>
        /// Returns characters 6 to 9, which is the year when datum is laid out as dd.MM.yyyy. A
        /// string shorter than 10 characters throws.
        /// </summary>
        public String aktivnaGodina(String datum)
        {
            return datum.Substring(6, 4);
        }

        /// <summary>
        /// Copies ApiKey and ApiPath from the first row that "select * from system" returns. If the
        /// table is empty, Read returns false, the column access throws, the message is shown and
        /// both fields keep their earlier values.
        /// </summary>
        public void getEInvoiceApi()
        {
            string _q = "select * from system";
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                try
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(_q, conn);
                    MySqlDataReader rdr = cmd.ExecuteReader();

                    rdr.Read();

                    ApiKey = rdr["ApiKey"].ToString();
                    ApiPath = rdr["ApiPath"].ToString();



                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                conn.Close();
            }

        }

        /// <summary>
        /// Returns true only when the article whose _unID equals id has a kataloskiBroj longer than
        /// two characters. For example, "AB" gives false and "ABC" gives true.
        /// </summary>
        public bool checkCatalogNumber(String id)
        {
            string _q = "select * from artikli where _unID = @id";
            bool _result = false;
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                try
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(_q, conn);
                    cmd.Parameters.AddWithValue("@id", id);
                    MySqlDataReader rdr = cmd.ExecuteReader();

                    // When no article matches, Read returns false, the column access throws, and
                    // the user sees the message while the result stays false.
                    rdr.Read();
                    String _katBr = rdr["kataloskiBroj"].ToString();
                    if (_katBr.Length > 2)
                        _result = true;
                    

                
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                conn.Close();
            }

            return _result;
        }

        /// <summary>
        /// Turns a percentage into the fraction it makes of the amount that already includes it,
        /// rounded to 8 places. For example, 20 becomes 2000 / 120 / 100 = 0.16666667, and 0 stays
        /// 0.
        /// </summary>
        public double preracunataStopa(double proc)
        {
            try {
                proc = Math.Round((100 * proc) / (100 + proc) / 100, 8, MidpointRounding.ToEven);
            } catch { }
            return proc;
        }

        /// <summary>
        /// Returns the jedCena of the newest stkalkulacije row for the article, with newest meaning
        /// the highest id. If there is no row, or any error occurs, the result is 0 and the failure
        /// is not reported.
        /// </summary>
        public double zadnjaNabavnaCena(String idArt)
        {
            double _result = 0;
            string _q = "select * from stkalkulacije where idArtikla = @idArt order by id desc limit 1";
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                try
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(_q, conn);
                    cmd.Parameters.AddWithValue("@idArt", idArt);
                    MySqlDataReader rdr = cmd.ExecuteReader();

                    rdr.Read();

                    if (rdr.HasRows)
                    {
                        _result = Convert.ToDouble(rdr["jedCena"].ToString());

                    }
                    }
                catch (Exception ex)
                {
                }
                conn.Close();
            }

            return _result;
        }

        /// <summary>
        /// Posts a document into the kep table: doc_type 0 reads kalkulacijeview, 1 reads
        /// nivelacijeview and 3 reads racuni_view. Any other value opens the connection and writes
        /// nothing. In each case one kep row is looked up by document id and warehouse, then
        /// inserted, updated or deleted. Any exception stops the work at that point and is shown in
        /// a message box.
        /// </summary>
        public void makeKEP(String idDoc, int doc_type)
        {
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                try
                {
                    conn.Open();
                    string _q = "";
                    MySqlCommand cmd = null;
                    MySqlDataReader rdr = null;
                    string _datum = null, _opis = null, param = null, _magacin = null, _godina = null, _idPP = null;
                    switch (doc_type)
                    {
                        case 0:
                            _q = "select * from kalkulacijeview where id = @idDoc";
                            cmd = new MySqlCommand(_q, conn);
                            cmd.Parameters.AddWithValue("@idDoc", idDoc);
                            rdr = cmd.ExecuteReader();

                            rdr.Read();
                            // The first ten characters of the date text are used both for the year
                            // and for STR_TO_DATE with the EUR format, which MySQL reads as
                            // day.month.year. A value that does not print in that layout will not
                            // convert.
                            _datum = rdr["datumDok"].ToString().Substring(0, 10);
                            _opis = "Kalkulacija br: " + rdr["brojKCeo"].ToString();
                            param = rdr["obrUkupno"].ToString();
                            _magacin = rdr["idMagacina"].ToString();
                            _godina = _datum.Substring(6, 4);
                            _idPP = rdr["idPP"].ToString();
                            rdr.Close();

                            _q = "select * from kep where _idKalkulacije = @idDoc and id_magacina = @magacin";
                            cmd = new MySqlCommand(_q, conn);
                            cmd.Parameters.AddWithValue("@idDoc", idDoc);
                            cmd.Parameters.AddWithValue("@magacin", _magacin);
                            rdr = cmd.ExecuteReader();
                            rdr.Read();
                            string _id = "";
                            // If no kep row exists yet, Read has returned false and reading "id"
                            // throws. The empty catch then leaves _id as "", which selects the
                            // insert.
                            try
                            {
                                _id = rdr["id"].ToString();
                            }
                            catch { }


                            if (_id == "")
                            {

                                _q = " insert into kep (idPP, datumKnjizenja, opisKnjizenja, zaduzenje, _Wire_Transfer, _prometRobe, brojDokumenta, _idKalkulacije, id_magacina, godina) values ( @idPP, STR_TO_DATE(@datum, GET_FORMAT(DATE,'EUR')), @opis, @param, @param, @param, @opis, @idDoc, @magacin, @godina)";
                            }
                            else
                            {
                                _q = " update  kep set idPP = @idPP, datumKnjizenja = STR_TO_DATE(@datum, GET_FORMAT(DATE,'EUR')), opisKnjizenja = @opis, zaduzenje = @param, _Wire_Transfer = @param , _prometRobe = @param, brojDokumenta = @opis, _idKalkulacije = @idDoc, id_magacina = @magacin, godina = @godina where id = @id";
                                // A zero total deletes an existing row, but the check runs only in
                                // the update branch, so a zero total with no existing row is still
                                // inserted. The same value goes into zaduzenje, _Wire_Transfer and
                                // _prometRobe.
                                if (toDouble(param) == 0)
                                {
                                    _q = "delete from kep where id = @id";
                                }

                            }


                            rdr.Close();
                            cmd = new MySqlCommand(_q, conn);
                            cmd.Parameters.AddWithValue("@idPP", _idPP);
                            cmd.Parameters.AddWithValue("@datum", _datum);
                            cmd.Parameters.AddWithValue("@opis", _opis);
                            cmd.Parameters.AddWithValue("@param", param);
                            cmd.Parameters.AddWithValue("@idDoc", idDoc);
                            cmd.Parameters.AddWithValue("@magacin", _magacin);
                            cmd.Parameters.AddWithValue("@godina", _godina);
                            cmd.Parameters.AddWithValue("@id", _id);
                            // ExecuteReader is used for insert, update and delete as well. The
                            // reader is closed straight away because the connection can serve only
                            // one open reader.
                            rdr = cmd.ExecuteReader();

                            rdr.Close();


                            break;


                        case 1:
                            _q = "select * from nivelacijeview where id = @idDoc";
                            cmd = new MySqlCommand(_q, conn);
                            cmd.Parameters.AddWithValue("@idDoc", idDoc);
                            rdr = cmd.ExecuteReader();

                            rdr.Read();
                            _datum = rdr["datumNivelacije"].ToString().Substring(0, 10);
                            _opis = "Nivelacija br: " + rdr["brojNCeo"].ToString();


                            // The amount is the new value minus the old one, rounded to two
                            // places. For example, 1500 and 1200 give 300, and a drop in value
                            // gives a negative amount.
                            double param1 = Math.Round((toDouble(rdr["novMPVrednost"].ToString()) - toDouble(rdr["stMPVrednost"].ToString())), 2);

                            _magacin = rdr["idMagacina"].ToString();
                            _godina = _datum.Substring(6, 4);


                            rdr.Close();

                            _q = "select * from kep where _idNivelacije = @idDoc and id_magacina = @magacin";
                            cmd = new MySqlCommand(_q, conn);
                            cmd.Parameters.AddWithValue("@idDoc", idDoc);
                            cmd.Parameters.AddWithValue("@magacin", _magacin);
                            rdr = cmd.ExecuteReader();
                            rdr.Read();
                            string _nivId = "";
                            try
                            {
                                _nivId = rdr["id"].ToString();
                            }
                            catch { }


                            if (_nivId == "")
                            {

                                // For this document type, idPP is written as '0' and
                                // _Wire_Transfer as 0, so only zaduzenje and _prometRobe carry the
                                // difference.
                                _q = " insert into kep (idPP, datumKnjizenja, opisKnjizenja, zaduzenje, _Wire_Transfer, _prometRobe, brojDokumenta, _idNivelacije, id_magacina, godina) values ( '0', STR_TO_DATE(@datum, GET_FORMAT(DATE,'EUR')), @opis, @param, 0, @param, @opis, @idDoc, @magacin, @godina)";
                            }
                            else
                            {
                                _q = " update  kep set idPP = '0', datumKnjizenja = STR_TO_DATE(@datum, GET_FORMAT(DATE,'EUR')), opisKnjizenja = @opis, zaduzenje = @param, _Wire_Transfer = 0 , _prometRobe = @param, brojDokumenta = @opis, _idNivelacije = @idDoc, id_magacina = @magacin, godina = @godina where id = @id";
                                if (param1 == 0)
                                {
                                    _q = "delete from kep where id = @id";
                                }

                            }


                            rdr.Close();
                            cmd = new MySqlCommand(_q, conn);
                            cmd.Parameters.AddWithValue("@datum", _datum);
                            cmd.Parameters.AddWithValue("@opis", _opis);
                            cmd.Parameters.AddWithValue("@param", param1);
                            cmd.Parameters.AddWithValue("@idDoc", idDoc);
                            cmd.Parameters.AddWithValue("@magacin", _magacin);
                            cmd.Parameters.AddWithValue("@godina", _godina);
                            cmd.Parameters.AddWithValue("@id", _nivId);
                            rdr = cmd.ExecuteReader();

                            rdr.Close();


                            break;


                        case 3:
                            _q = "select * from racuni_view where id = @idDoc";
                            cmd = new MySqlCommand(_q, conn);
                            cmd.Parameters.AddWithValue("@idDoc", idDoc);
                            rdr = cmd.ExecuteReader();

                            rdr.Read();
                            _datum = rdr["__datum"].ToString().Substring(0, 10);
                            // The description keeps the invoice number only from character 18
                            // onward. A shorter number throws, and nothing is written for this
                            // invoice.
                            _opis = "Elektronska faktura br: " + rdr["invoiceNumber"].ToString().Substring(18);

                            _magacin = rdr["id_magacina"].ToString();
                            _godina = _datum.Substring(6, 4);
                            _idPP = rdr["idPP"].ToString();
                            // A transactionType of "1" marks a refund, whose total is negated
                            // before it is stored.
                            bool povrat = rdr["transactionType"].ToString() == "1";
                            rdr.Close();

                            // Only lines with roba = 'Y' count toward the posted amount, so lines
                            // for services do not reach razduzenje.
                            _q = "select sum(ukupno) as ukupno from st_racuni_view where id_racuna = @idDoc and roba = 'Y'";
                            cmd = new MySqlCommand(_q, conn);
                            cmd.Parameters.AddWithValue("@idDoc", idDoc);
                            rdr = cmd.ExecuteReader();
                            rdr.Read();
                            param = rdr["ukupno"].ToString();
                            rdr.Close();
                            // A refund lowers the razduzenje by its amount.
                            if (povrat) param = (-toDouble(param)).ToString();

                            _q = "select * from kep where _idFakture = @idDoc and id_magacina = @magacin";
                            cmd = new MySqlCommand(_q, conn);
                            cmd.Parameters.AddWithValue("@idDoc", idDoc);
                            cmd.Parameters.AddWithValue("@magacin", _magacin);
                            rdr = cmd.ExecuteReader();
                            rdr.Read();
                            // _id was declared in the doc_type 0 section. It is reset here because
                            // switch sections share one scope.
                            _id = "";
                            try
                            {
                                _id = rdr["id"].ToString();
                            }
                            catch { }


                            // For invoices the amount goes into razduzenje instead of zaduzenje,
                            // and there is no delete branch, so a zero total updates the row
                            // rather than removing it.
                            if (_id == "")
                            {

                                _q = " insert into kep (idPP, datumKnjizenja, opisKnjizenja, razduzenje, _Wire_Transfer, _prometRobe, brojDokumenta, _idFakture, id_magacina, godina) values ( @idPP, STR_TO_DATE(@datum, GET_FORMAT(DATE,'EUR')), @opis, @param, @param, @param, @opis, @idDoc, @magacin, @godina)";
                            }
                            else
                            {
                                _q = " update  kep set idPP = @idPP, datumKnjizenja = STR_TO_DATE(@datum, GET_FORMAT(DATE,'EUR')), opisKnjizenja = @opis, razduzenje = @param, _Wire_Transfer = @param , _prometRobe = @param, brojDokumenta = @opis, _idFakture = @idDoc, id_magacina = @magacin, godina = @godina where id = @id";
                            }


                            rdr.Close();
                            cmd = new MySqlCommand(_q, conn);
                            cmd.Parameters.AddWithValue("@idPP", _idPP);
                            cmd.Parameters.AddWithValue("@datum", _datum);
                            cmd.Parameters.AddWithValue("@opis", _opis);
                            cmd.Parameters.AddWithValue("@param", param);
                            cmd.Parameters.AddWithValue("@idDoc", idDoc);
                            cmd.Parameters.AddWithValue("@magacin", _magacin);
                            cmd.Parameters.AddWithValue("@godina", _godina);
                            cmd.Parameters.AddWithValue("@id", _id);
                            rdr = cmd.ExecuteReader();




                            rdr.Close();


                            break;



                    }



                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
                conn.Close();
            }


        }

        /// <summary>
        /// Finds the artikli row whose id equals bCode and returns its first column as a long. A
        /// missing row, a value that is not an integer, or a connection error all return 0.
        /// </summary>
        public long nadji_un_id(String bCode)
        {
            long result = 0;

            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                try
                {
                    conn.Open();

                    string _q = "select * from artikli where id = @bCode";
                    MySqlCommand cmd = new MySqlCommand(_q, conn);
                    cmd.Parameters.AddWithValue("@bCode", bCode);
                    MySqlDataReader rdr = cmd.ExecuteReader();
                    rdr.Read();
                    try
                    {
                        result = rdr.GetInt64(0);
                    }
                    catch { }
                }
                catch { }
                conn.Close();
            }

            return result;
        }

        /// <summary>
        /// Without a warehouse, _trenutnoStanje is summed across every warehouse row of the
        /// article. With one, only the row for that idMag is read. Both queries return a column
        /// named _trenutnoStanje, so the same read works for either.
        /// </summary>
        public double trenutnaKolicina(String bCode, String _idMagacina = "")
        {

            double result = 0;
            string _q = "";
            if (_idMagacina == "")
            {
                 _q = "SELECT sum(_trenutnoStanje) as _trenutnoStanje FROM artikliView where _unID = @bCode ";

            }
            else{
                _q = "SELECT * FROM artikliView where _unID = @bCode and idMag = @idMagacina";
 
            }
            

            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                try
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand(_q, conn);
                    cmd.Parameters.AddWithValue("@bCode", bCode);
                    // The @idMagacina parameter is added even for the summing query, which does
                    // not refer to it.
                    cmd.Parameters.AddWithValue("@idMagacina", _idMagacina);
                    MySqlDataReader rdr = cmd.ExecuteReader();
                    rdr.Read();
                    try
                    {
                        // A sum over no rows comes back as NULL, its text is empty, Convert
                        // throws, and the result stays 0.
                        result = Convert.ToDouble(rdr["_trenutnoStanje"].ToString());

                    }
                    catch { }
                }
                catch { }
                conn.Close();
            }

            return result;
        }

        /// <summary>
        /// Appends one line of the form "time:  try on : idArt operacija" to system_log.txt in the
        /// program's base directory. A write failure is shown to the user and not passed on.
        /// </summary>
        public void make_log(String idArt, String operacija)
        {

            string logPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "system_log.txt");


            string logText = string.Format("{0}:  try on : {1} {2}", DateTime.Now, idArt, operacija);


            try
            {
                // Ako fajl ne postoji, kreiraj ga
                if (!System.IO.File.Exists(logPath))
                {
                    // Kreirajte fajl za upisivanje logova
                    System.IO.File.Create(logPath).Dispose();
                }

                // Dodaj informacije o komandi u log fajl
                System.IO.File.AppendAllText(logPath, logText + Environment.NewLine);
            }
            catch (Exception ex)
            {
                // Handle exceptions that may occur during file writing
                MessageBox.Show("Greška prilikom pisanja u log fajl: " + ex.Message);
            }

        }
        /// <summary>
        /// Cuts the last four characters off the trimmed name and returns the uppercased jm of the
        /// first article whose name starts with the rest. For example, "Vijak 20 KOM" searches for
        /// "Vijak 20%".
        /// </summary>
        public String seekJM(String naziv)
        {

            string _q = "";
            string sJm = "";
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();
                // A trimmed name shorter than four characters makes Substring throw. That
                // exception is outside any try here and reaches the caller.
                naziv = naziv.Trim().Substring(0, naziv.Trim().Length - 4);
                _q = "SELECT * FROM artikli where naziv like CONCAT(@naziv, '%') ";
                MySqlCommand cmd = new MySqlCommand(_q, conn);
                cmd.Parameters.AddWithValue("@naziv", naziv);
                MySqlDataReader rdr = null;

                rdr = cmd.ExecuteReader();

                rdr.Read();
                try
                {
                    // When no article matches, reading jm throws and the catch returns "kom" in
                    // lowercase, while values that are found come back in uppercase.
                    sJm = rdr["jm"].ToString().ToUpper().Trim();

                }
                catch { sJm = "kom"; }


                rdr.Close();
                conn.Close();

            }

            return sJm;
        }

        /// <summary>
        /// For an article marked roba = 'Y', stock is recomputed in every warehouse listed in mag,
        /// and the article's lager rows are replaced with one batched command. Articles with any
        /// other roba value are left as they are. A missing article throws out of this method.
        /// </summary>
        public void proracunajZalihu(String idArt)
        {
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();
                String _q = "select * from artikli where  _unID = @idArt";
                MySqlCommand cmd = new MySqlCommand(_q, conn);
                cmd.Parameters.AddWithValue("@idArt", idArt);
                MySqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                String _roba = rdr["roba"].ToString();
                rdr.Close();
                if (_roba == "Y")
                {
                    _q = "select * from mag ";
                    String __q = "";
                    cmd = new MySqlCommand(_q, conn);
                    rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        double ulaz = 0;
                        double izlaz = 0;
                        double rezervacija = 0;
                        double trenutnoStanje = 0;
                        // Each helper below opens its own connection, which lets it run queries
                        // while this reader still holds conn.
                        int _id = rdr.GetInt32(0);
                        ulaz = ukupnoUlaz(_id.ToString(), idArt);
                        izlaz = ukupnoIzlaz(_id.ToString(), idArt);
                        rezervacija = ukupnoRezervacija(_id.ToString(), idArt);
                        // For example, a total in of 100, out of 30 and reserved of 5 gives a
                        // stock of 100 - 30 - 5 = 65.
                        trenutnoStanje = ulaz - izlaz - rezervacija;

                        // Each warehouse adds a delete followed by an insert, so the article ends
                        // up with exactly one lager row for each warehouse. The numbers are
                        // formatted into the text, and only idArt is passed as a parameter.
                        __q += string.Format("delete from lager where idMag = {0} and idArtikla = @idArt; insert into lager (idArtikla, idMag, _ukupnoUlaz, _ukupnoIzlaz, _trenutnoStanje, _rezervisano) values (@idArt, {0}, {1}, {2}, {3}, {4}); ", _id, ulaz, izlaz, trenutnoStanje, rezervacija);

                    }

                    rdr.Close();

                    // The batch runs only after the mag reader is closed, because conn cannot run
                    // a second command while that reader is open.
                    cmd = new MySqlCommand(__q, conn);
                    cmd.Parameters.AddWithValue("@idArt", idArt);
                    rdr = cmd.ExecuteReader();

                    rdr.Close();

                }
                conn.Close();
            }
        }


        /// <summary>
        /// Sums kolicina over the work-order rows with status 'N' for the article and warehouse; an
        /// empty result gives 0.
        /// </summary>
        private double ukupnoRezervacija(String idMag, String idArt)
        {

            double _result = 0;
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();
                String _q = "select *, sum(kolicina) from _artikliZbirnoRadniNalozi where idMag = @idMag and idArt = @idArt and status = 'N'";
                MySqlCommand cmd = new MySqlCommand(_q, conn);
                cmd.Parameters.AddWithValue("@idMag", idMag);
                cmd.Parameters.AddWithValue("@idArt", idArt);
                MySqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                try
                {
                    // Index 5 points at the sum only when the view has exactly five columns,
                    // because "*" comes first in the select list.
                    _result = rdr.GetDouble(5);

                }
                catch { }


                rdr.Close();
                conn.Close();
            }
            return _result;

        }
        /// <summary>
        /// Sums kolicina over stkalkulacije rows for the warehouse and article. No rows gives a
        /// NULL sum, GetDouble throws, and 0 is returned.
        /// </summary>
        private double ukupnoUlaz(String idMag, String idArt)
        {
            double _result = 0;
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();
                String _q = "select sum(kolicina) from stkalkulacije where id_mag = @idMag and idArtikla = @idArt";
                MySqlCommand cmd = new MySqlCommand(_q, conn);
                cmd.Parameters.AddWithValue("@idMag", idMag);
                cmd.Parameters.AddWithValue("@idArt", idArt);
                MySqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                try
                {
                    _result = rdr.GetDouble(0);

                }
                catch { }


                rdr.Close();
                conn.Close();
            }
            return _result;
        }

        /// <summary>
        /// Adds up the outgoing quantity from several sources, and a source that returns NULL
        /// leaves the running total unchanged. For example, sales of 10 and refunds of 3, one of
        /// which has an InvoiceID, give 10 - 3 + 1 = 8.
        /// </summary>
        private double ukupnoIzlaz(String idMag, String idArt)
        {
            double _result = 0;
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();
                // Only fakturestavke rows whose _datumDok is below the fixed value in the query
                // are counted.
                String _q = "select sum(kolicina) as kolicina  from fakturestavke where _datumDok < 20220420 and idArt = @idArt and idMagacin = @idMag";
                MySqlCommand cmd = new MySqlCommand(_q, conn);
                cmd.Parameters.AddWithValue("@idMag", idMag);
                cmd.Parameters.AddWithValue("@idArt", idArt);
                MySqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                try
                {
                    _result = rdr.GetDouble(0);

                }
                catch { }
                rdr.Close();

                // Work-order quantities count as outgoing only when both status and stanjeNaloga
                // are 'Z'.
                _q = "select  sum(kolicina) from _artikliZbirnoRadniNalozi where idMag = @idMag and idArt = @idArt and status = 'Z' and stanjeNaloga = 'Z'";
                cmd = new MySqlCommand(_q, conn);
                cmd.Parameters.AddWithValue("@idMag", idMag);
                cmd.Parameters.AddWithValue("@idArt", idArt);
                rdr = cmd.ExecuteReader();
                rdr.Read();
                try
                {
                    _result += rdr.GetDouble(0);
                }
                catch { }
                rdr.Close();


                // Invoice lines with transactionType 0 add to the outgoing total.
                _q = "select sum(kolicina) as kolicina  from st_racuni_view where invoiceType = 0 and transactionType = 0  and id_art = @idArt and id_magacina = @idMag";
                cmd = new MySqlCommand(_q, conn);
                cmd.Parameters.AddWithValue("@idMag", idMag);
                cmd.Parameters.AddWithValue("@idArt", idArt);
                rdr = cmd.ExecuteReader();
                rdr.Read();
                try
                {
                    _result += rdr.GetDouble(0);

                }
                catch { }
                rdr.Close();

                // Lines with transactionType 1 are subtracted, which returns those quantities to
                // stock.
                _q = "select sum(kolicina) as kolicina  from st_racuni_view where invoiceType = 0 and transactionType = 1   and id_art = @idArt and id_magacina = @idMag";
                cmd = new MySqlCommand(_q, conn);
                cmd.Parameters.AddWithValue("@idMag", idMag);
                cmd.Parameters.AddWithValue("@idArt", idArt);
                rdr = cmd.ExecuteReader();
                rdr.Read();
                try
                {
                    _result -= rdr.GetDouble(0);

                }
                catch { }
                rdr.Close();

                // Refund lines that carry an InvoiceID are added back, so they cancel out the
                // subtraction just above and only refunds without one reduce the outgoing total.
                _q = "select sum(kolicina) as kolicina  from st_racuni_view where invoiceType = 0 and transactionType = 1 and InvoiceID is not null and id_art = @idArt and id_magacina = @idMag";
                cmd = new MySqlCommand(_q, conn);
                cmd.Parameters.AddWithValue("@idMag", idMag);
                cmd.Parameters.AddWithValue("@idArt", idArt);
                rdr = cmd.ExecuteReader();
                rdr.Read();
                try
                {
                    _result += rdr.GetDouble(0);

                }
                catch { }
                rdr.Close();


                conn.Close();
            }
            return _result;
        }
    }

}
