/*
 * Draws a one-page daily status report onto a printer page from a PrintPage event, querying MySQL
 * for today's figures while it draws. A running yPos moves down 15 units per printed line, through
 * the header (logo, firma, fAdresa, fMesto), then payment-type totals and per-rate VAT for sales
 * (transactionType 0), the same for voided sales (transactionType 1), net figures, and finally
 * e-invoice turnover and VAT. Sale and void results are kept in the local arrays upl, stornirano,
 * stope and stopeStorno, so the net section can subtract them without re-reading amounts. Each
 * query block opens its own connection from connStr, and the paperSize field chooses between two
 * layouts.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using serviceVehicle.Properties;
using IniParser;
using IniParser.Model;


using System.Net.Http;
using System.Text.Json;
using System.Security.Cryptography.X509Certificates;
using QRCoder;
using ComponentFactory.Krypton.Toolkit;
using Font = System.Drawing.Font;
using System.Security.Policy;

namespace serviceVehicle
{
    partial class variable
    {
        /// <summary>
        /// Runs as a PrintPage handler and draws everything in one call; ev.HasMorePages is never
        /// set, so the report is a single page. Section order matters: the net section reads upl,
        /// stornirano, stope and stopeStorno, which the earlier sections fill.
        /// </summary>
        private void
        printPresekStanja(object sender, PrintPageEventArgs ev)
        {
            // Courier New is monospaced, so each character of the '=' separator strings takes the
            // same width and a separator's length depends only on its character count.
            System.Drawing.Font printFont22 = new System.Drawing.Font("Courier New", 8);
            // One black brush serves every DrawString call in the report.
            SolidBrush drawBrush = new SolidBrush(Color.Black);


            
            float sirinaReda = 0;
            // The print width is 275 units for 80 mm paper and 192 units otherwise. Every text
            // rectangle below uses this width, so right-aligned amounts end at sp + sirinaReda.
            if(paperSize == 80) { sirinaReda = 275; } else { sirinaReda = 192; };
            // visinaReda is the height of every text rectangle; centered text is placed vertically
            // within these 15 units.
            float visinaReda = 15;
            // sp is the left margin that every rectangle starts from.
            float sp = 5;
            // yPos starts below the logo. Each printed line advances it by 15, the same value as
            // visinaReda, so the line rectangles touch without overlapping.
            float yPos = 40;
            // The logo comes from the project resources and is scaled into a fixed box whose
            // position and height depend on paperSize.
            System.Drawing.Image img = Resources.logos_black1;

            // For 80 the 200-wide logo starts at x 42, so its middle is at 142, about the middle
            // of the line area from sp 5 to 280.
            if (paperSize == 80) { ev.Graphics.DrawImage(img, 42, 5, 200, 35); }
            else { ev.Graphics.DrawImage(img, 2, 16, 200, 30); }


            
            // format centers text both ways and is used for headings and separator lines.
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;
            // rectText spans the full print width at the current yPos, so centered text lands in
            // the middle of the line.
            RectangleF rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            if (paperSize == 80)
            {
                // For paperSize 80 the width argument is 80 / 2 + 10 = 50; other sizes pass
                // paperSize / 2. Every separator below repeats this same branch.
                ev.Graphics.DrawString(centeredString("=", paperSize / 2 + 10, '='), printFont22, drawBrush, rectText, format);
            }
            else
            {
                ev.Graphics.DrawString(centeredString("=", paperSize / 2, '='), printFont22, drawBrush, rectText, format);
            }

            // Each printed line follows the same steps: advance yPos, then build a new rectangle
            // at the new position, because RectangleF is a value that keeps the y it was created
            // with.
            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString(firma, printFont22, drawBrush, rectText, format);

            // formatDirekt left-aligns labels and formatDirekt1 right-aligns amounts. Drawing a
            // label and an amount into the same rectangle with these two formats puts both on one
            // line, at opposite edges.
            StringFormat formatDirekt = new StringFormat
            {
                Alignment = StringAlignment.Near
            };
            StringFormat formatDirekt1 = new StringFormat
            {
                Alignment = StringAlignment.Far //Far za desno poravnanje
            };

            
            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            // The address and place are trimmed so that surrounding spaces do not shift the
            // centered text.
            ev.Graphics.DrawString(fAdresa.Trim(), printFont22, drawBrush, rectText, format);
            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString(fMesto.Trim(), printFont22, drawBrush, rectText, format);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            if (paperSize == 80)
            {
                ev.Graphics.DrawString(centeredString("=", paperSize / 2 + 10, '='), printFont22, drawBrush, rectText, format);
            }
            else
            {
                ev.Graphics.DrawString(centeredString("=", paperSize / 2, '='), printFont22, drawBrush, rectText, format);
            }
            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("PRESEK STANJA", printFont22, drawBrush, rectText, format);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            // The timestamp is read from the local clock at the moment of drawing.
            ev.Graphics.DrawString("Štampano: " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"), printFont22, drawBrush, rectText, formatDirekt);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            if (paperSize == 80)
            {
                ev.Graphics.DrawString(centeredString("=", paperSize / 2 + 10, '='), printFont22, drawBrush, rectText, format);
            }
            else
            {
                ev.Graphics.DrawString(centeredString("=", paperSize / 2, '='), printFont22, drawBrush, rectText, format);
            }
            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Specifikacija prodaje", printFont22, drawBrush, rectText, format);

            


            // upl holds today's sale totals per payment type, in printing order: 0 other, 1 cash,
            // 2 card, 3 check, 4 wire transfer, 5 voucher, 6 mobile money. Any slot that is not
            // read stays 0.
            double[] upl = new double[7] { 0, 0, 0, 0, 0, 0, 0 };
            string danasnji_datum = DateTime.Now.ToString("dd.MM.yyyy");
            // Reorders dd.MM.yyyy into yyyyMMdd by taking the year at offset 6, the month at 3 and
            // the day at 0. This string is the @datum value compared with _datum in every dated
            // query below.
            danasnji_datum = danasnji_datum.Substring(6, 4) + danasnji_datum.Substring(3, 2) + danasnji_datum.Substring(0, 2);
            // Tables of up to 30 rows, with columns label, summed amount and rate, filled from
            // tax_view: stope for sales and stopeStorno for voided sales.
            string[,] stope = new string[30, 3];
            string[,] stopeStorno = new string[30, 3];
            // Each query block opens its own connection from connStr, and the using block disposes
            // of it at the end.
            using (MySqlConnection connCRD = new MySqlConnection(connStr))
            {
                // Sums each payment column over today's rows with transactionType 0 and
                // invoiceType 0 or 4. An aggregate without GROUP BY returns one row, so the single
                // Read finds a row even when nothing matched; in that case the sums are NULL.
                string query2 = "select sum(_Cash) as _Cash, sum(_Card) as _Card, sum(_Check) as _Check,  sum(_Wire_Transfer) as _Wire_Transfer,  sum(_Mobile_Money) as _Mobile_Money, sum(_Voucher) as _Voucher, sum(_Other) as _Other, _datum from racuni_view   where (invoiceType = 0 or invoiceType = 4) and transactionType = 0 and _datum = @datum";
                connCRD.Open();
                MySqlCommand cmdCRD = new MySqlCommand(query2, connCRD);
                cmdCRD.Parameters.AddWithValue("@datum", danasnji_datum);
                MySqlDataReader dataReaderCRD = cmdCRD.ExecuteReader();
                dataReaderCRD.Read();
                // Columns are read by name, so their order in the SELECT does not need to match
                // the array order. If a conversion throws, the catch leaves that slot and every
                // later one at 0.
                try
                {
                    upl[0] = toDouble(dataReaderCRD["_Other"].ToString());
                    upl[1] = toDouble(dataReaderCRD["_Cash"].ToString());
                    upl[2] = toDouble(dataReaderCRD["_Card"].ToString());
                    upl[3] = toDouble(dataReaderCRD["_Check"].ToString());
                    upl[4] = toDouble(dataReaderCRD["_Wire_Transfer"].ToString());
                    upl[5] = toDouble(dataReaderCRD["_Voucher"].ToString());
                    upl[6] = toDouble(dataReaderCRD["_Mobile_Money"].ToString());
                }
                catch { }
                dataReaderCRD.Close();
            }
            // Each payment line puts the label on the left and the amount on the right, formatted
            // N2: two decimals, with group separators from the current culture.
            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Ostali načini plaćanja: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString(upl[0].ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Gotovinsko plaćanje: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString(upl[1].ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Kartica: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString(upl[2].ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Ček: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString(upl[3].ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Virmansko plaćanje: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString(upl[4].ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Vaučera: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString(upl[5].ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Mob. transfer: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString(upl[6].ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            // Heading for the per-rate VAT of today's sales.
            ev.Graphics.DrawString("Specifikacija izlaznog PDV-a", printFont22, drawBrush, rectText, format);

            

            stope = new string[30, 3];
            stopeStorno = new string[30, 3];
            using (MySqlConnection connSTR = new MySqlConnection(connStr))
            {
                connSTR.Open();
                // Returns one row per label, with the VAT amount summed over today's sales.
                string querySTP= "select label, sum(amount) as amount, rate, _datum  from tax_view  where  (invoiceType = 0 or invoiceType = 4) and transactionType = 0 and _datum = @datum GROUP BY label";

                

                MySqlCommand cmdSTP = new MySqlCommand(querySTP, connSTR);
                cmdSTP.Parameters.AddWithValue("@datum", danasnji_datum);
                MySqlDataReader dataReaderSTP = cmdSTP.ExecuteReader();

                // i counts the rows stored. With more than 30 labels, the write at index 30 throws
                // and the catch skips that row while i stays at 30, so only the first 30 labels
                // are kept.
                int i = 0;
                while (dataReaderSTP.Read())
                {

                    try
                    {
                        stope[i, 0] = dataReaderSTP["label"].ToString();
                        // The amount is stored as the raw string from the reader and is converted
                        // only when it is printed.
                        stope[i, 1] = dataReaderSTP["amount"].ToString();
                        stope[i, 2] = dataReaderSTP["rate"].ToString();
                        i++;
                    }
                    catch { }
                }
                dataReaderSTP.Close();

                // Lists every configured rate from poreskestope, ordered by t_name, so a rate
                // prints even when it had no sales that day.
                querySTP = "select * from poreskestope order by t_name";
                cmdSTP = new MySqlCommand(querySTP, connSTR);
                // The same connection is reused here; the previous reader had to be closed first,
                // because a MySqlConnection allows only one open reader at a time.
                dataReaderSTP = cmdSTP.ExecuteReader();
                while (dataReaderSTP.Read())
                {
                    try
                    {
                        
                        // yPos advances before drawing, so each configured rate gets its own line.
                        yPos += 15;
                        rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
                        ev.Graphics.DrawString("Stopa: " + dataReaderSTP["t_name"].ToString() + " - " + dataReaderSTP["t_proc"].ToString() + "%", printFont22, drawBrush, rectText, formatDirekt);
                        ;
                        double iznos = 0;
                        try {
                            // Finds the rate's row in stope by t_name and converts column 1, the
                            // summed amount. If the lookup or the conversion throws, for instance
                            // on a negative index, iznos stays 0 and 0.00 prints.
                            iznos = toDouble(stope[seek_element(stope, dataReaderSTP["t_name"].ToString()), 1]);
                        }
                        catch { }
                        ev.Graphics.DrawString(iznos.ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);
                        
                    }
                    catch { }
                }
                dataReaderSTP.Close();
            }
            

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            if (paperSize == 80)
            {
                ev.Graphics.DrawString(centeredString("=", paperSize / 2 + 10, '='), printFont22, drawBrush, rectText, format);
            }
            else
            {
                ev.Graphics.DrawString(centeredString("=", paperSize / 2, '='), printFont22, drawBrush, rectText, format);
            }


            // stornirano mirrors upl for voided sales, using the same index for each payment type.
            double[] stornirano = new double[7] { 0, 0, 0, 0, 0, 0, 0 };

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Specifikacija STORNIRANE prodaje", printFont22, drawBrush, rectText, format);

            using (MySqlConnection connCRD = new MySqlConnection(connStr))
            {
                // The same sums as the sale query, but with transactionType 1, the rows that the
                // printout labels STORNIRANE.
                string query2 = "select sum(_Cash) as _Cash, sum(_Card) as _Card, sum(_Check) as _Check,  sum(_Wire_Transfer) as _Wire_Transfer,  sum(_Mobile_Money) as _Mobile_Money, sum(_Voucher) as _Voucher, sum(_Other) as _Other, _datum from racuni_view   where (invoiceType = 0 or invoiceType = 4) and transactionType = 1 and _datum = @datum";
                connCRD.Open();
                MySqlCommand cmdCRD = new MySqlCommand(query2, connCRD);
                cmdCRD.Parameters.AddWithValue("@datum", danasnji_datum);
                MySqlDataReader dataReaderCRD = cmdCRD.ExecuteReader();
                dataReaderCRD.Read();
                try
                {
                    stornirano[0] = toDouble(dataReaderCRD["_Other"].ToString());
                    stornirano[1] = toDouble(dataReaderCRD["_Cash"].ToString());
                    stornirano[2] = toDouble(dataReaderCRD["_Card"].ToString());
                    stornirano[3] = toDouble(dataReaderCRD["_Check"].ToString());
                    stornirano[4] = toDouble(dataReaderCRD["_Wire_Transfer"].ToString());
                    stornirano[5] = toDouble(dataReaderCRD["_Voucher"].ToString());
                    stornirano[6] = toDouble(dataReaderCRD["_Mobile_Money"].ToString());
                }
                catch { }
                dataReaderCRD.Close();
            }
            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Ostali načini plaćanja: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString(stornirano[0].ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Gotovinsko plaćanje: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString(stornirano[1].ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Kartica: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString(stornirano[2].ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Ček: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString(stornirano[3].ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Virmansko plaćanje: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString(stornirano[4].ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Vaučera: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString(stornirano[5].ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Mob. transfer: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString(stornirano[6].ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Specifikacija STORNIRANOG izlaznog PDV-a", printFont22, drawBrush, rectText, format);

            stopeStorno = new string[30, 3];
            using (MySqlConnection connSTR = new MySqlConnection(connStr))
            {
                connSTR.Open();
                // VAT per label for today's voided sales, stored in stopeStorno for the net
                // section.
                string querySTP = "select label, sum(amount) as amount, rate, _datum  from tax_view  where  (invoiceType = 0 or invoiceType = 4) and transactionType = 1 and _datum = @datum GROUP BY label";

                MySqlCommand cmdSTP = new MySqlCommand(querySTP, connSTR);
                cmdSTP.Parameters.AddWithValue("@datum", danasnji_datum);
                MySqlDataReader dataReaderSTP = cmdSTP.ExecuteReader();

                int i = 0;
                while (dataReaderSTP.Read())
                {
                    try
                    {
                        stopeStorno[i, 0] = dataReaderSTP["label"].ToString();
                        stopeStorno[i, 1] = dataReaderSTP["amount"].ToString();
                        stopeStorno[i, 2] = dataReaderSTP["rate"].ToString();
                        i++;
                    }
                    catch { }
                }
                dataReaderSTP.Close();

                querySTP = "select * from poreskestope order by t_name";
                cmdSTP = new MySqlCommand(querySTP, connSTR);
                dataReaderSTP = cmdSTP.ExecuteReader();
                // Again lists every configured rate, this time with its voided VAT amount or 0.
                while (dataReaderSTP.Read())
                {
                    try
                    {
                        
                        yPos += 15;
                        rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
                        ev.Graphics.DrawString("Stopa: " + dataReaderSTP["t_name"].ToString() + " - " + dataReaderSTP["t_proc"].ToString() + "%", printFont22, drawBrush, rectText, formatDirekt);
                        ;
                        double iznos = 0;
                        try
                        {
                            // Works the same way as the sale lookup: a failed lookup or conversion
                            // leaves iznos at 0.
                            iznos = toDouble(stopeStorno[seek_element(stopeStorno, dataReaderSTP["t_name"].ToString()), 1]);
                        }
                        catch { }
                        ev.Graphics.DrawString(iznos.ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);
                        

                    }
                    catch { }
                }
                dataReaderSTP.Close();
            }

            // This advance draws nothing, so an empty line appears before the separator.
            yPos += 15;


            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            if (paperSize == 80)
            {
                ev.Graphics.DrawString(centeredString("=", paperSize / 2 + 10, '='), printFont22, drawBrush, rectText, format);
            }
            else
            {
                ev.Graphics.DrawString(centeredString("=", paperSize / 2, '='), printFont22, drawBrush, rectText, format);
            }
            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            // Net section: every figure below is the sale value minus the voided value, computed
            // from values already read.
            ev.Graphics.DrawString("ZBIRNA SPECIFIKACIJA PRODAJE", printFont22, drawBrush, rectText, format);
            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            if (paperSize == 80)
            {
                ev.Graphics.DrawString(centeredString("=", paperSize / 2 + 10, '='), printFont22, drawBrush, rectText, format);
            }
            else
            {
                ev.Graphics.DrawString(centeredString("=", paperSize / 2, '='), printFont22, drawBrush, rectText, format);
            }
            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Ostali načini plaćanja: ", printFont22, drawBrush, rectText, formatDirekt);
            // For example, cash with 1,000.00 sold and 150.00 voided prints 850.00. If voids
            // exceed sales, the result prints with a minus sign.
            ev.Graphics.DrawString((upl[0] - stornirano[0]).ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Gotovinsko plaćanje: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString((upl[1] - stornirano[1]).ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Kartica: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString((upl[2] - stornirano[2]).ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Ček: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString((upl[3] - stornirano[3]).ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Virmansko plaćanje: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString((upl[4] - stornirano[4]).ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Vaučera: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString((upl[5] - stornirano[5]).ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("Mob. transfer: ", printFont22, drawBrush, rectText, formatDirekt);
            ev.Graphics.DrawString((upl[6] - stornirano[6]).ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            ev.Graphics.DrawString("ZBIRNA SPECIFIKACIJA IZLAZNOG PDV-a", printFont22, drawBrush, rectText, format);

            // Only the rate list is queried here; the amounts come from stope and stopeStorno,
            // which the sale and void sections must have filled before this point.
            using (MySqlConnection connSTR = new MySqlConnection(connStr))
            {
                connSTR.Open();
                string querySTP = "select * from poreskestope order by t_name";
                MySqlCommand cmdSTP = new MySqlCommand(querySTP, connSTR);
                MySqlDataReader dataReaderSTP = cmdSTP.ExecuteReader();
                while (dataReaderSTP.Read())
                {
                    try
                    {
                        
                        yPos += 15;
                        rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
                        ev.Graphics.DrawString("Stopa: " + dataReaderSTP["t_name"].ToString() + " - " + dataReaderSTP["t_proc"].ToString() + "%", printFont22, drawBrush, rectText, formatDirekt);
                        ;
                        double iznos = 0;
                        try
                        {
                            // Per rate, the voided VAT is subtracted from the sold VAT; a side with no
                            // row for the rate counts as 0.
                            int iProdaja = seek_element(stope, dataReaderSTP["t_name"].ToString()), iStorno = seek_element(stopeStorno, dataReaderSTP["t_name"].ToString());
                            // For example, 200.00 in stope and 30.00 in stopeStorno for a rate
                            // prints 170.00, and a rate that appears only among voids prints
                            // -30.00.
                            iznos = (iProdaja < 0 ? 0 : toDouble(stope[iProdaja, 1])) - (iStorno < 0 ? 0 : toDouble(stopeStorno[iStorno, 1]));
                        }
                        catch { }
                        ev.Graphics.DrawString(iznos.ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);
                        
                    }
                    catch { }
                }
                dataReaderSTP.Close();
            }

            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            if (paperSize == 80)
            {
                ev.Graphics.DrawString(centeredString("=", paperSize / 2 + 10, '='), printFont22, drawBrush, rectText, format);
            }
            else
            {
                ev.Graphics.DrawString(centeredString("=", paperSize / 2, '='), printFont22, drawBrush, rectText, format);
            }

            // Goods and services e-invoice turnover start at 0 and stay 0 when no matching group
            // is returned.
            double robaefakture = 0, uslugeefakture = 0;
            using (MySqlConnection connSTR = new MySqlConnection(connStr))
            {
                connSTR.Open();
                yPos += 15;
                rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
                ev.Graphics.DrawString("PROMET IZDATIH ELEKTRONSKIH FAKTURA", printFont22, drawBrush, rectText, format);
                // Only rows with a non-null InvoiceID are counted, which restricts this to
                // e-invoices: the receipt each was sent from, a sale or the refund made for it.
                // Grouping by roba gives at most one row per value. "Y" counts as goods and any
                // other value as services.
                string querySTP = "select sum(ukupno) as ukupno, roba  from st_racuni_view where (invoiceType = 0 or invoiceType = 4) and _datum = @datum and InvoiceID is not null GROUP BY roba";

                MySqlCommand cmdSTP = new MySqlCommand(querySTP, connSTR);
                cmdSTP.Parameters.AddWithValue("@datum", danasnji_datum);
                MySqlDataReader dataReaderSTP = cmdSTP.ExecuteReader();
                while (dataReaderSTP.Read())
                {
                    // Each group's ukupno is assigned directly rather than added, so a value
                    // reflects a single group row.
                    if (dataReaderSTP["roba"].ToString() == "Y")
                    {
                        robaefakture = toDouble(dataReaderSTP["ukupno"].ToString());
                    }
                    else
                    {
                        uslugeefakture = toDouble(dataReaderSTP["ukupno"].ToString());
                    }
                }
                dataReaderSTP.Close();
                // yPos advances after the query, so the heading drawn above keeps its own line.
                yPos += 15;

                rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
                ev.Graphics.DrawString("Promet robe efakture: ", printFont22, drawBrush, rectText, formatDirekt);
                ev.Graphics.DrawString(robaefakture.ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);
                yPos += 15;

                rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
                ev.Graphics.DrawString("Promet usluga efakture: ", printFont22, drawBrush, rectText, formatDirekt);
                ev.Graphics.DrawString(uslugeefakture.ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);
                yPos += 15;

                rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
                ev.Graphics.DrawString("Ukupan promet efakture: ", printFont22, drawBrush, rectText, formatDirekt);
                // The total adds the two values read; for example, 300.00 for goods and 120.00 for
                // services prints 420.00.
                ev.Graphics.DrawString((robaefakture+uslugeefakture).ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);
                yPos += 15;

                rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
                if (paperSize == 80)
                {
                    ev.Graphics.DrawString(centeredString("=", paperSize / 2 + 10, '='), printFont22, drawBrush, rectText, format);
                }
                else
                {
                    ev.Graphics.DrawString(centeredString("=", paperSize / 2, '='), printFont22, drawBrush, rectText, format);
                }
                yPos += 15;
                rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
                ev.Graphics.DrawString("SPECIFIKACIJA PDV-a ELEKTRONSKIH FAKTURA", printFont22, drawBrush, rectText, format);

                // Sums VAT per rate over e-invoice rows with no transactionType condition, so rows
                // of every transaction type are summed together. Only rates that have rows print,
                // unlike the earlier rate sections, which list all of poreskestope.
                querySTP = "select sum(amount) as ukupno, label, rate   from tax_view where (invoiceType = 0 or invoiceType = 4) and _datum = @datum and InvoiceID is not null GROUP BY rate";

                cmdSTP = new MySqlCommand(querySTP, connSTR);
                cmdSTP.Parameters.AddWithValue("@datum", danasnji_datum);
                dataReaderSTP = cmdSTP.ExecuteReader();
                while (dataReaderSTP.Read())
                {
                    yPos += 15;
                    rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
                    // The label text comes from the label and rate columns of tax_view rather than
                    // from poreskestope, so its wording follows the stored invoice rows.
                    string porstopa = ("Stopa " + dataReaderSTP["label"].ToString() + " - " + dataReaderSTP["rate"].ToString() + "%:");

                    ev.Graphics.DrawString(porstopa, printFont22, drawBrush, rectText, formatDirekt);
                    double iznos = dataReaderSTP.GetDouble(0);

                    ev.Graphics.DrawString(iznos.ToString("N2"), printFont22, drawBrush, rectText, formatDirekt1);
                }
            }
            // The closing separator ends the report; nothing is drawn after it.
            yPos += 15;
            rectText = new RectangleF(sp, yPos, sirinaReda, visinaReda);
            if (paperSize == 80)
            {
                ev.Graphics.DrawString(centeredString("=", paperSize / 2 + 10, '='), printFont22, drawBrush, rectText, format);
            }
            else
            {
                ev.Graphics.DrawString(centeredString("=", paperSize / 2, '='), printFont22, drawBrush, rectText, format);
            }

        }
    }
}
