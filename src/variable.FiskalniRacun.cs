/*
 * Sends a fiscal receipt to the processor as JSON and records its answer. When a referenced
 * receipt id is given, that receipt's number and time are read first and sent as the reference.
 * Nonzero payment amounts become a list keyed by type index. The answer then fills a racuni row,
 * the stavkeSql lines are copied into st_racuni and the answer's tax items go into taxItems, all
 * on one connection. Stock is recalculated for each distinct article only after that connection is
 * disposed; fiskalizovanaZbirnaFaktura likewise collects its work order ids before calling
 * azurirajFIRN for each.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Invoice;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;

namespace serviceVehicle
{
    partial class variable
    {
        /// <summary>
        /// Sends a fiscal receipt to the fiscal processor (path_api) and stores its answer and the buyer ID in racuni,
        /// st_racuni and taxItems, then recomputes the stock of its articles.
        /// placanja holds the amounts by the processor's payment type: 0 Other, 1 Cash, 2 Card,
        /// 3 Check, 4 WireTransfer, 5 Voucher, 6 MobileMoney.
        /// stavkeSql selects the receipt lines from the document @id, one per item and in the same
        /// order, with the columns sifra, naziv, jm, kolicina, cena (the unit price paid, which a
        /// refund and the e-invoice multiply by the quantity), ukupno, vrednost_stope,
        /// oznaka_stope, id_art, id_poreske_stope.
        /// Returns the new racuni id, 0 when the processor gave no answer.
        /// </summary>
        public long fiskalniRacun(List<Item> items, double[] placanja, string buyerId, int invoiceType, int transactionType,
            long idRacunaVeze, string idPP, string idMagacina, string stavkeSql, object idDokumenta,
            out string journal, out string verificationUrl, out string invoiceNumber)
        {
            // The out values must be set before any return, so the early return of 0 hands back
            // empty strings.
            journal = verificationUrl = invoiceNumber = "";
            string refBroj = null, refVreme = null;
            // With no referenced receipt, or when its row is not found, refBroj and refVreme stay
            // null and the JSON carries null reference fields.
            if (idRacunaVeze > 0)
            {
                using (MySqlConnection conn = new MySqlConnection(connStr))
                {
                    conn.Open();
                    MySqlCommand cmd = new MySqlCommand("select invoiceNumber, sdcDateTime from racuni where id = @id", conn);
                    cmd.Parameters.AddWithValue("@id", idRacunaVeze);
                    MySqlDataReader rd = cmd.ExecuteReader();
                    if (rd.Read())
                    {
                        refBroj = rd["invoiceNumber"].ToString();
                        refVreme = rd["sdcDateTime"].ToString();
                    }
                    rd.Close();
                }
            }

            List<object> payment = new List<object>();
            // Example: placanja {0, 500, 250.456} gives two entries, amount 500 with paymentType 1
            // and amount 250.46 with paymentType 2. The zero at index 0 is left out.
            for (int i = 0; i < placanja.Length; i++)
                if (placanja[i] != 0) payment.Add(new { amount = Math.Round(placanja[i], 2), paymentType = i });

            // The JSON keys come from the anonymous member names, so renaming one of these locals
            // changes the request. An empty buyerId is sent as null.
            string json = JsonConvert.SerializeObject(new
            {
                invoiceType,
                transactionType,
                buyerId = string.IsNullOrEmpty(buyerId) ? null : buyerId,
                referentDocumentNumber = refBroj,
                referentDocumentDT = refVreme,
                payment,
                items
            });
            dynamic odgovor = sendDataToSrvPOST(json, path_api);
            // Without an answer nothing is stored and 0 is returned.
            if (odgovor == null) return 0;

            journal = (string)odgovor.journal;
            verificationUrl = (string)odgovor.verificationUrl;
            invoiceNumber = (string)odgovor.invoiceNumber;
            long idRacuna = 0;
            List<string> artikli = new List<string>();
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();
                // The select after the insert returns the newest racuni id with this invoice
                // number, and ExecuteScalar yields it as the new receipt's id.
                MySqlCommand cmd = new MySqlCommand("insert into racuni (datum, invoiceNumber, sdcDateTime, verificationUrl, invoiceType, transactionType, ukupno, " +
                    "_Other, _Cash, _Card, _Check, _Wire_Transfer, _Voucher, _Mobile_Money, idPP, id_magacina, buyerId) values (now(), @invoiceNumber, @sdcDateTime, " +
                    "@verificationUrl, @invoiceType, @transactionType, @ukupno, @p0, @p1, @p2, @p3, @p4, @p5, @p6, @idPP, @idMag, @buyerId); " +
                    "select id from racuni where invoiceNumber = @invoiceNumber order by id desc limit 1", conn);
                cmd.Parameters.AddWithValue("@invoiceNumber", invoiceNumber);
                object sdc = odgovor.sdcDateTime.Value;
                // A timestamp that Json.NET parsed into a DateTime is written back as ISO text
                // with its offset; any other value is stored as received.
                cmd.Parameters.AddWithValue("@sdcDateTime", sdc is DateTime d ? d.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz") : sdc.ToString());
                cmd.Parameters.AddWithValue("@verificationUrl", verificationUrl);
                cmd.Parameters.AddWithValue("@invoiceType", invoiceType);
                cmd.Parameters.AddWithValue("@transactionType", transactionType);
                cmd.Parameters.AddWithValue("@ukupno", (double)odgovor.totalAmount);
                // Exactly seven payment columns are written. Missing entries become 0 and entries
                // past index 6 are not stored, although they were sent. The stored amounts are not
                // rounded.
                for (int i = 0; i < 7; i++)
                    cmd.Parameters.AddWithValue("@p" + i, i < placanja.Length ? placanja[i] : 0);
                cmd.Parameters.AddWithValue("@idPP", string.IsNullOrEmpty(idPP) ? null : idPP);
                cmd.Parameters.AddWithValue("@idMag", string.IsNullOrEmpty(idMagacina) ? null : idMagacina);
                cmd.Parameters.AddWithValue("@buyerId", string.IsNullOrEmpty(buyerId) ? null : buyerId);
                idRacuna = Convert.ToInt64(cmd.ExecuteScalar());

                // stavkeSql runs as a derived table and must use @id, which is bound to
                // idDokumenta. The second statement lists the distinct non-null articles just
                // copied, for the stock recalculation.
                cmd = new MySqlCommand("insert into st_racuni (id_racuna, sifra, naziv, jm, kolicina, prodajna_cena, ukupno, vrednost_stope, oznaka_stope, id_art, id_poreske_stope) " +
                    "select @idRacuna, s.sifra, s.naziv, s.jm, s.kolicina, s.cena, s.ukupno, s.vrednost_stope, s.oznaka_stope, s.id_art, s.id_poreske_stope from (" + stavkeSql + ") s; " +
                    "select distinct id_art from st_racuni where id_racuna = @idRacuna and id_art is not null", conn);
                cmd.Parameters.AddWithValue("@idRacuna", idRacuna);
                cmd.Parameters.AddWithValue("@id", idDokumenta);
                MySqlDataReader rd = cmd.ExecuteReader();
                while (rd.Read()) artikli.Add(rd[0].ToString());
                rd.Close();

                // One taxItems row is written for each tax item in the processor's answer.
                foreach (dynamic t in odgovor.taxItems)
                {
                    cmd = new MySqlCommand("insert into taxItems (id_racuna, label, rate, amount) values (@idRacuna, @label, @rate, @amount)", conn);
                    cmd.Parameters.AddWithValue("@idRacuna", idRacuna);
                    cmd.Parameters.AddWithValue("@label", (string)t.label);
                    cmd.Parameters.AddWithValue("@rate", (double)t.rate);
                    cmd.Parameters.AddWithValue("@amount", (double)t.amount);
                    cmd.ExecuteReader().Close();
                }
            }
            // This runs after the connection above has been disposed.
            foreach (string idArt in artikli) proracunajZalihu(idArt);
            return idRacuna;
        }

        /// <summary>Marks the work orders of a fiscalised collective invoice with the next receipt number.</summary>
        public void fiskalizovanaZbirnaFaktura(string idFakture)
        {
            // The work order ids are read in full and the reader is closed before azurirajFIRN is
            // called for each one.
            List<string> nalozi = new List<string>();
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("select idRN from elzbirnefakture where idFakture = @id", conn);
                cmd.Parameters.AddWithValue("@id", idFakture);
                MySqlDataReader rd = cmd.ExecuteReader();
                while (rd.Read()) nalozi.Add(rd[0].ToString());
                rd.Close();
            }
            foreach (string idRN in nalozi) azurirajFIRN(idRN);
        }
    }
}
