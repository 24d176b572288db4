using System;
using System.Linq;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using MySql.Data.MySqlClient;

namespace serviceVehicle
{
    public partial class pregled_racuna : KryptonForm
    {
        variable myVar = new variable();
        eInvoice myEI = new eInvoice();
        int selectDG = 0;
        string journal, verificationUrl;
        int tipRacuna, tmp_invoiceType;
        // The racuni payment columns in the order of the fiscal paymentType 0..6.
        static readonly string[] placanjaKolone = { "_Other", "_Cash", "_Card", "_Check", "_Wire_Transfer", "_Voucher", "_Mobile_Money" };
        string tabelaKorpe;
        string prefix = "";
        string[] strArraylist = new string[100];

        public pregled_racuna()
        {
            InitializeComponent();
            tabelaKorpe = "korpa_" + Regex.Replace(Environment.MachineName, @"\W", "_");
            racuniShow(" select * from racuni_view  order by  id desc");
        }

        private void racuniShow(string sql)
        {
            zajednicko.prikazi(dgRacuni, sql);
        }

        /// <summary>Selects the clicked receipt and shows its items, the refund quantity prefilled with the quantity, and each line's total (hidden).</summary>
        private void dgRacuni_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            selectDG = myVar.toInt(dgRacuni.Rows[e.RowIndex].Cells[0].Value.ToString());
            dgItems.Rows.Clear();
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("select id, sifra, naziv, kolicina, prodajna_cena, ukupno from st_racuni where id_racuna = @id order by id", conn);
                cmd.Parameters.AddWithValue("@id", selectDG);
                MySqlDataReader rd = cmd.ExecuteReader();
                while (rd.Read())
                    dgItems.Rows.Add(rd["id"], rd["sifra"], rd["naziv"], rd["kolicina"], rd["kolicina"], rd["prodajna_cena"], rd["ukupno"]);
                rd.Close();
            }
        }

        /// <summary>This workstation's cart table, created when missing and emptied.</summary>
        private void kreirajTempTabelu()
        {
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(string.Format("create table if not exists {0} (id int auto_increment primary key, sifra varchar(50), naziv varchar(200), " +
                    "kolicina decimal(15,3), porez decimal(7,2), cena decimal(15,2), ukupno decimal(15,2), porezProc decimal(7,2), idArt varchar(20), id_p_stope varchar(10), " +
                    "oznaka_stope varchar(10)); delete from {0}", tabelaKorpe), conn);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The original receipt's amount in the payment column, scaled by the refunded share (udeo).
        /// The stored amounts are the tendered ones: the change handed back comes off the cash first.
        /// Each column gets the rounded share of the running sum in placanjaKolone order less the one
        /// before it, so the seven add up to the rounded share of the whole, to the cent.
        /// </summary>
        private double deoStorna(MySqlDataReader rd, string kolona, double udeo)
        {
            double kusur = Math.Max(0, placanjaKolone.Sum(k => myVar.toDouble(rd[k].ToString())) - myVar.toDouble(rd["ukupno"].ToString()));
            Func<int, double> deoZbira = n => Math.Round((placanjaKolone.Take(n).Sum(k => myVar.toDouble(rd[k].ToString())) - (n > 1 ? kusur : 0)) * udeo, 2);
            int i = Array.IndexOf(placanjaKolone, kolona);
            return Math.Round(deoZbira(i + 1) - deoZbira(i), 2);
        }

        private void obrisiTempTabelu()
        {
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                new MySqlCommand(string.Format("drop table if exists {0}", tabelaKorpe), conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Sends the cart table as a fiscal receipt of the given types, with the selected receipt as the
        /// referent document, and prints it. The payments and the buyer ID are the boxes', for a copy the original's;
        /// a refund's voucher, mobile money and other are the original's, scaled by the share of the cart's total in the original's.
        /// Returns the new racuni id, 0 when the processor gave no answer.
        /// </summary>
        private int rewrite_invoice(int invoiceType, int transactionType)
        {
            double[] placanja = { 0, myVar.toDouble(iznos_gotovina.Text), myVar.toDouble(iznos_kartica.Text), myVar.toDouble(iznos_cek.Text), myVar.toDouble(iznos_virman.Text), 0, 0 };
            string idPP, idMag, buyerId = prefix + brojKupca.Text;
            using (MySqlConnection conn = new MySqlConnection(variable.connStr))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(string.Format("select r.*, (select sum(ukupno) from {0}) vraceno from racuni r where r.id = @id", tabelaKorpe), conn);
                cmd.Parameters.AddWithValue("@id", selectDG);
                MySqlDataReader rd = cmd.ExecuteReader();
                rd.Read();
                idPP = rd["idPP"].ToString();
                idMag = rd["id_magacina"].ToString();
                if (invoiceType == 2)
                {
                    buyerId = rd["buyerId"].ToString();
                    placanja = Array.ConvertAll(placanjaKolone, k => myVar.toDouble(rd[k].ToString()));
                }
                else if (transactionType == 1)
                {
                    double udeo = myVar.toDouble(rd["vraceno"].ToString()) / myVar.toDouble(rd["ukupno"].ToString());
                    placanja[0] = deoStorna(rd, "_Other", udeo);
                    placanja[5] = deoStorna(rd, "_Voucher", udeo);
                    placanja[6] = deoStorna(rd, "_Mobile_Money", udeo);
                }
                rd.Close();
            }
            string stavke = string.Format("select k.sifra, k.naziv, ifnull(a.jm, 'kom') jm, k.kolicina, k.cena, k.ukupno, k.porez vrednost_stope, k.oznaka_stope, " +
                "nullif(k.idArt, '') id_art, nullif(k.id_p_stope, '') id_poreske_stope from {0} k left join artikli a on a._unID = k.idArt order by k.id", tabelaKorpe);
            long id = myVar.fiskalniRacun(invoice_item(), placanja, buyerId, invoiceType, transactionType, selectDG, idPP, idMag, stavke, selectDG,
                out journal, out verificationUrl, out string invoiceNumber);
            if (id == 0) return 0;

            tipRacuna = transactionType;
            tmp_invoiceType = invoiceType;
            PrintDocument printDoc = new PrintDocument();
            printDoc.PrinterSettings.PrinterName = variable.PrinterName;
            if (tmp_invoiceType == 0 || tmp_invoiceType == 4)
                printDoc.PrintPage += new PrintPageEventHandler(printInvoice);
            else
                printDoc.PrintPage += new PrintPageEventHandler(printInvoiceCopy);
            printDoc.Print();
            return (int)id;
        }
    }
}
