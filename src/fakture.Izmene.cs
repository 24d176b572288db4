/*
 * Runs the actions of the invoice editing screen: adding, replacing and deleting invoice lines,
 * deleting an empty invoice, adding vehicle brands and types, opening the fiscal receipt payment
 * panel and listing work orders to attach. Each line change writes to elfakture and then
 * recalculates article stock through myVar. Next, saberiNalog recomputes the invoice totals,
 * writes them into fakture and reloads the invoice list. Last, odradiZaduzenjePP rebuilds the
 * customer's ledger entry from those totals. The form fields selectedRow (the current invoice) and
 * selectSt (the current line) are shared by these handlers and must be set before they run. Each
 * handler opens its own MySQL connection.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using ComponentFactory.Krypton.Toolkit;

namespace serviceVehicle;

public partial class fakture : KryptonForm
{
	/// <summary>
	/// Adds one line to the invoice in selectedRow, then refreshes stock, the total label, the
	/// checkNiv record and the ledger entry, in that order.
	/// </summary>
	private void dodajStavku_Click(object sender, EventArgs e)
	{
		MessageBoxButtons buttons = MessageBoxButtons.YesNo;
		MessageBoxIcon icon = MessageBoxIcon.Question;
		string barCode = boxBarCode.Text.Trim();
		double quantity = myVar.toDouble(getKolicina.Text.Trim());
		double price = myVar.toDouble(getCena.Text.Trim());
		double discount = myVar.toDouble(getRabat.Text.Trim());
		// The confirmation comes before the checks, so answering Yes with a zero or negative
		// quantity or price writes nothing and shows no message.
		DialogResult dialogResult = MessageBox.Show("Da li se odobrava upis?", "Service 2024", buttons, icon);
		if (dialogResult == DialogResult.Yes && quantity > 0.0 && price > 0.0)
		{
			if (lContinue(quantity))
			{
				using MySqlConnection connection = new MySqlConnection(variable.connStr);
				// Turns the percent into a multiplier: 15 becomes (100 - 15) / 100 = 0.85, while
				// zero or a negative value means factor 1.0.
				if (discount > 0.0)
				{
					discount = (100.0 - discount) / 100.0;
				}
				else
				{
					discount = 1.0;
				}
				// When the flag is set, the line's VAT part becomes 0, its rate fields are set to
				// 2 and 0, and the stored price becomes priceMPC[0].
				bool isStrana = myVar.stranaFirma(selectedRow.ToString(), 0);
				double id = myVar.uniqueID(barCode);
				double[] priceMPC = myVar.price(price, id);
				double[] vtaStope = myVar.vta(barCode);
				if (isStrana)
				{
					priceMPC[1] = 0.0;
					vtaStope[0] = 2.0;
					vtaStope[1] = 0.0;
					price = priceMPC[0];
				}
				// Worked example: priceMPC {100, 20}, factor 0.85 and quantity 2 give ukupnoStavka
				// 170, ukupnoStavkaPdv 34 and ukupnoIznos 204.
				double ukupnoStavka = priceMPC[0] * discount * quantity;
				double ukupnoStavkaPdv = 0.0;
				try
				{
					ukupnoStavkaPdv = priceMPC[1] * discount * quantity;
				}
				catch
				{
				}
				double ukupnoIznos = ukupnoStavka + ukupnoStavkaPdv;
				// Column names differ from the variables: ukupno takes ukupnoStavka, ukupnoPDV
				// takes the priceMPC[1] part, and ukupnoStavka takes their sum, which saberiNalog
				// totals as the invoice value. The rabat column gets the typed percent text, not
				// the factor.
				string stm = string.Format("Insert into elfakture (idFakture, idArt, cena, kolicina, rabat, idPoreskeStope, procStope, ukupno, ukupnoPDV, ukupnoStavka ) Values ({0}, {1}, {2}, {3}, @rabat, {4}, {5}, {6}, {7}, {8} ); ", selectedRow, id, price, quantity, vtaStope[0], vtaStope[1], ukupnoStavka, ukupnoStavkaPdv, ukupnoIznos);
				connection.Open();
				MySqlCommand myCommand = new MySqlCommand(stm, connection);
				myCommand.Parameters.AddWithValue("@rabat", getRabat.Text.Trim());
				MySqlDataReader myReader = myCommand.ExecuteReader();
				myReader.Close();
				// Stock is recalculated right after the insert, so it already counts the new line.
				myVar.proracunajZalihu(id.ToString());
				MessageBox.Show("Stavka uspešno dodata u fakturu.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				novaStavka_Click(null, null);
				ukupnoNalogText.Text = "Trenutni zbir fakture je: " + saberiNalog().ToString("0.00") + " rsd";
				// No line is replaced here, so null and 0 go in as the old article and quantity,
				// unlike the call in izmeniStavku.
				myVar.checkNiv(selectedRow.ToString(), id.ToString(), quantity, price, null, 0.0);
				// Runs after the totals are updated, and calls saberiNalog again itself, so the
				// ledger gets the current total.
				odradiZaduzenjePP();
				boxBarCode.Focus();
			}
			else
			{
				// Shown when lContinue rejects the quantity; nothing is written.
				MessageBox.Show("Uneti artikal ne postoji na lageru ili količinu koju pokušavate da unesete je veća nego raspoloživa količina. Unos otkazan", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}

	/// <summary>
	/// Rebuilds the customer's ledger entry for this invoice. The existing 'F' entry is deleted and
	/// a new one is inserted for the full current invoice total, so repeated calls leave exactly
	/// one entry instead of adding more.
	/// </summary>
	private void odradiZaduzenjePP()
	{
		using MySqlConnection connection = new MySqlConnection(variable.connStr);
		connection.Open();
		MySqlCommand myCommand;
		MySqlDataReader myReader = null;
		double ukupnoNalog = saberiNalog();
		string stm = "Select * from fakture where id = " + selectedRow;
		myCommand = new MySqlCommand(stm, connection);
		myReader = myCommand.ExecuteReader();
		// The invoice row must exist; without it the column reads below throw and nothing reaches
		// uplate.
		myReader.Read();
		string brojDok = myReader["brojDokumenta"].ToString();
		string idPP = myReader["idPP"].ToString();
		DateTime dateTime = default(DateTime);
		string valutaDok = "";
		string izdavanjeDok = "";
		string datumDok = "";
		// The dates are parsed in order, so if one fails, it and those after it stay empty while
		// the earlier ones keep their formatted values.
		try
		{
			dateTime = Convert.ToDateTime(myReader["datumValute"].ToString());
			valutaDok = dateTime.ToString("dd.MM.yyyy");
			dateTime = Convert.ToDateTime(myReader["datumIzdavanja"].ToString());
			izdavanjeDok = dateTime.ToString("dd.MM.yyyy");
			dateTime = Convert.ToDateTime(myReader["datumDok"].ToString());
			datumDok = dateTime.ToString("dd.MM.yyyy");
		}
		catch
		{
		}
		myReader.Close();
		// The delete and the insert share one command text and run together, so the command must
		// accept several statements.
		stm = string.Format("delete from uplate where tip = 'F' and idDokVeze='{0}' and idFakture = {0}; ", selectedRow);
		// The invoice total goes into potrazuje and duguje is 0, the side on which proFakture and
		// zbirneFakture book an invoice, payments go into duguje and the reports read the ledger.
		// The dates are sent as dd.MM.yyyy and parsed with the EUR format, which matches that pattern.
		stm += string.Format("Insert into uplate ( idPP, datumDokumenta, datumKnjizenja,opisDokumenta, brDokVeze,idDokVeze,duguje, potrazuje, napomena, datumDospecaObaveze, tip, idFakture ) Values (@idPP, STR_TO_DATE(@datumDok, GET_FORMAT(DATE,'EUR')), STR_TO_DATE(@izdavanjeDok, GET_FORMAT(DATE,'EUR')), @opisDokumenta, @brojDok, {0}, {1}, {2}, '{3}', STR_TO_DATE(@valutaDok, GET_FORMAT(DATE,'EUR')), '{4}', {5} )", selectedRow, 0, ukupnoNalog, "", "F", selectedRow);
		myCommand = new MySqlCommand(stm, connection);
		myCommand.Parameters.AddWithValue("@idPP", idPP);
		myCommand.Parameters.AddWithValue("@datumDok", datumDok);
		myCommand.Parameters.AddWithValue("@izdavanjeDok", izdavanjeDok);
		myCommand.Parameters.AddWithValue("@opisDokumenta", "Faktura/gotovinski racun broj " + brojDok);
		myCommand.Parameters.AddWithValue("@brojDok", brojDok);
		myCommand.Parameters.AddWithValue("@valutaDok", valutaDok);
		myReader = myCommand.ExecuteReader();
		myReader.Close();
		connection.Close();
	}

	/// <summary>
	/// Sums the invoice's lines, rounds each sum to two decimals and stores three of them in
	/// fakture. It then reloads the invoice list with rnShow(null) and returns the sum of
	/// ukupnoStavka, the per-line total with VAT included.
	/// </summary>
	private double saberiNalog()
	{
		double ukupno = 0.0;
		double ukupnoPdv = 0.0;
		double ukupnoDok = 0.0;
		double ukupnoRabat = 0.0;
		using (MySqlConnection connection = new MySqlConnection(variable.connStr))
		{
			string stm = string.Format("select sum(ukupno) as ukupno, sum(ukupnoPDV) as ukupnoPDV, sum(ukupnoStavka) as ukupnoStavka, sum(rabat) as ukupnoRabat from elfakture where idFakture = {0}", selectedRow);
			connection.Open();
			MySqlCommand myCommand = new MySqlCommand(stm, connection);
			MySqlDataReader myReader = myCommand.ExecuteReader();
			myReader.Read();
			// With no lines the sums are NULL, so GetDouble throws and the catch leaves the zeros
			// in place. An empty invoice therefore totals 0, which obrisiNalog relies on. A throw
			// partway keeps the sums read before it.
			try
			{
				ukupno = Math.Round(myReader.GetDouble(0), 2);
				ukupnoPdv = Math.Round(myReader.GetDouble(1), 2);
				ukupnoDok = Math.Round(myReader.GetDouble(2), 2);
				ukupnoRabat = Math.Round(myReader.GetDouble(3), 2);
			}
			catch
			{
			}
			myReader.Close();
			// The header totals are overwritten on every call, so they follow the lines after
			// adds, edits and deletes alike.
			stm = $"update fakture set ukupno = {ukupno}, ukupnoPDV = {ukupnoPdv}, ukupnoDok = {ukupnoDok} where id = {selectedRow}";
			myCommand = new MySqlCommand(stm, connection);
			myReader = myCommand.ExecuteReader();
			myReader.Close();
			rnShow(null);
		}
		return ukupnoDok;
	}

	/// <summary>
	/// Closes the line editor, shows the line grid again and reloads it with rnStShow. The other
	/// handlers call it to refresh after writes.
	/// </summary>
	private void odustaniStavka_Click(object sender, EventArgs e)
	{
		dgStavke.Visible = true;
		addArtBox.Visible = false;
		rnStShow();
	}

	/// <summary>
	/// Replaces the selected line using the same checks and amounts as dodajStavku. The old row is
	/// deleted and a new one inserted, so the line gets a new id.
	/// </summary>
	private void izmeniStavku_Click(object sender, EventArgs e)
	{
		MessageBoxButtons buttons = MessageBoxButtons.YesNo;
		MessageBoxIcon icon = MessageBoxIcon.Question;
		string barCode = boxBarCode.Text.Trim();
		double quantity = myVar.toDouble(getKolicina.Text.Trim());
		double price = myVar.toDouble(getCena.Text.Trim());
		double discount = myVar.toDouble(getRabat.Text.Trim());
		DialogResult dialogResult = MessageBox.Show("Da li se odobrava upis?", "Service 2024", buttons, icon);
		if (dialogResult == DialogResult.Yes && quantity > 0.0 && price > 0.0)
		{
			if (lContinue(quantity))
			{
				using MySqlConnection connection = new MySqlConnection(variable.connStr);
				if (discount > 0.0)
				{
					discount = (100.0 - discount) / 100.0;
				}
				else
				{
					discount = 1.0;
				}
				bool isStrana = myVar.stranaFirma(selectedRow.ToString(), 0);
				double id = myVar.uniqueID(barCode);
				double[] priceMPC = myVar.price(price, id);
				double[] vtaStope = myVar.vta(barCode);
				if (isStrana)
				{
					priceMPC[1] = 0.0;
					vtaStope[0] = 2.0;
					vtaStope[1] = 0.0;
					// While the box holds the line's stored net price it stays; a price the article
					// code box refilled (VAT included), or one typed over it, loses its VAT as on a new line.
					if (price == __oldCena) priceMPC[0] = price;
					else price = priceMPC[0];
				}
				double ukupnoStavka = priceMPC[0] * discount * quantity;
				double ukupnoStavkaPdv = 0.0;
				try
				{
					ukupnoStavkaPdv = priceMPC[1] * discount * quantity;
				}
				catch
				{
				}
				double ukupnoIznos = ukupnoStavka + ukupnoStavkaPdv;
				// Placeholder {9} is selectSt, the line being replaced; the delete and the insert
				// go to the server as one command.
				string stm = string.Format("delete from elfakture where id = {9}; Insert into elfakture (idFakture, idArt, cena, kolicina, rabat, idPoreskeStope, procStope, ukupno, ukupnoPDV, ukupnoStavka ) Values ({0}, {1}, {2}, {3}, @rabat, {4}, {5}, {6}, {7}, {8} ); ", selectedRow, id, price, quantity, vtaStope[0], vtaStope[1], ukupnoStavka, ukupnoStavkaPdv, ukupnoIznos, selectSt);
				connection.Open();
				MySqlCommand myCommand = new MySqlCommand(stm, connection);
				myCommand.Parameters.AddWithValue("@rabat", getRabat.Text.Trim());
				MySqlDataReader myReader = myCommand.ExecuteReader();
				myReader.Close();
				// Stock is recalculated both for the new article and for __oldBarCode, so both
				// sides of a changed article are updated.
				myVar.proracunajZalihu(id.ToString());
				myVar.proracunajZalihu(__oldBarCode);
				myVar.checkNiv(selectedRow.ToString(), id.ToString(), quantity, price, __oldBarCode, __oldKolicina);
				// Cleared only after checkNiv has used it, so a later edit does not pick up this
				// line's old article.
				__oldBarCode = null;
				odustaniStavka_Click(null, null);
				// The totals are recomputed after the editor closes; the total label is then
				// blanked rather than refreshed.
				saberiNalog();
				ukupnoNalogText.Text = "";
				odradiZaduzenjePP();
				MessageBox.Show("Stavka uspešno zamenjena u fakturi.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show("Uneti artikal ne postoji na lageru ili količinu koju pokušavate da unesete je veća nego raspoloživa količina. Unos otkazan", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}

	/// <summary>
	/// Deletes the selected line unless invoicePrint reports a printed fiscal receipt. When the
	/// last line goes, the invoice is unlinked from its work order and that order is set back to
	/// status 'N', which lets dodajNalog list it again.
	/// </summary>
	private void obrisiStavku_Click(object sender, EventArgs e)
	{
		MessageBoxButtons buttons = MessageBoxButtons.YesNo;
		MessageBoxIcon icon = MessageBoxIcon.Question;
		if (myVar.toDouble(selectSt) > 0.0)
		{
			if (!invoicePrint())
			{
				DialogResult dialogResult = MessageBox.Show("Da li sre sigurni da želite da obrišete izabranu stavku?", "Service 2024", buttons, icon);
				if (dialogResult == DialogResult.Yes)
				{
					double artId = 0.0;
					using (MySqlConnection connection = new MySqlConnection(variable.connStr))
					{
						// The article is read from the second selected grid cell before the
						// delete, because its stock must still be recalculated after the row is
						// gone.
						artId = myVar.uniqueID(dgStavke.SelectedCells[1].Value.ToString());
						string stm = $"delete from elfakture where id = {selectSt};  ";
						connection.Open();
						MySqlCommand myCommand = new MySqlCommand(stm, connection);
						MySqlDataReader myReader = myCommand.ExecuteReader();
						myReader.Close();
						stm = $"select count(id) as _count from elfakture where idFakture = {selectedRow}";
						myCommand = new MySqlCommand(stm, connection);
						myReader = myCommand.ExecuteReader();
						myReader.Read();
						int count = myReader.GetInt32(0);
						myReader.Close();
						// Zero remaining lines means the invoice no longer carries the work order,
						// so id_rn is read first and then both tables are updated in one command.
						if (count == 0)
						{
							stm = $"select id_rn from fakture where id = {selectedRow}";
							myCommand = new MySqlCommand(stm, connection);
							myReader = myCommand.ExecuteReader();
							myReader.Read();
							int rnid = myReader.GetInt32(0);
							myReader.Close();
							stm = $"update fakture set id_rn = 0 where id = {selectedRow}; update rn set status = 'N' where id = {rnid}";
							myCommand = new MySqlCommand(stm, connection);
							myReader = myCommand.ExecuteReader();
							myReader.Close();
						}
					}
					// Stock, totals and ledger are refreshed after the connection block ends, each
					// through its own connection.
					myVar.proracunajZalihu(artId.ToString());
					odustaniStavka_Click(null, null);
					saberiNalog();
					odradiZaduzenjePP();
					MessageBox.Show("Stavka uspešno obrisana.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			else
			{
				MessageBox.Show("Za fakturu je odštampan fiskalni isečak. Ne možete više vršiti izmene.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}

	/// <summary>
	/// Deleting needs a selected invoice and a saberiNalog result of 0, which holds for an invoice
	/// with no lines. The check itself also rewrites the header totals.
	/// </summary>
	private void obrisiNalog_Click(object sender, EventArgs e)
	{
		MessageBoxButtons buttons = MessageBoxButtons.YesNo;
		MessageBoxIcon icon = MessageBoxIcon.Question;
		if (selectedRow > 0 && saberiNalog() == 0.0)
		{
			ukupnoNalogText.Text = "";
			DialogResult dialogResult = MessageBox.Show("Da li sre sigurni da želite da obrišete izabranu fakturu ?", "Service 2024", buttons, icon);
			if (dialogResult == DialogResult.Yes)
			{
				using MySqlConnection connection = new MySqlConnection(variable.connStr);
				string stm = $"delete from fakture where id = {selectedRow};  ";
				connection.Open();
				MySqlCommand myCommand = new MySqlCommand(stm, connection);
				MySqlDataReader myReader = myCommand.ExecuteReader();
				myReader.Close();
				// selectedRow and selectSt are reset before the reload so that neither grid keeps
				// the deleted invoice selected.
				selectedRow = 0;
				selectSt = null;
				rnShow(null);
				rnStShow();
				MessageBox.Show("Faktura uspešno obrisana.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		else
		{
			MessageBox.Show("Niste izabrali RN ili postoje stavke u RN. Brisanje otkazano.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	/// <summary>
	/// Opens the add-brand panel with an empty name field.
	/// </summary>
	private void metroButton1_Click(object sender, EventArgs e)
	{
		addMarkaVozila.Visible = true;
		nazivMarke.Text = "";
		nazivMarke.Focus();
	}

	/// <summary>
	/// Inserts a brand, reads back the row with the highest id as idMarke, and lets napuniMarke
	/// select it in the combo.
	/// </summary>
	private void dadajMarku_Click(object sender, EventArgs e)
	{
		MessageBoxButtons buttons = MessageBoxButtons.YesNo;
		MessageBoxIcon icon = MessageBoxIcon.Question;
		string novaMarka = nazivMarke.Text.Trim();
		DialogResult dialogResult = MessageBox.Show("Da li se odobrava upis?", "Service 2024", buttons, icon);
		if (dialogResult == DialogResult.Yes && novaMarka.Length > 0)
		{
			using MySqlConnection connection = new MySqlConnection(variable.connStr);
			string stm = "Insert into markevozila ( naziv) Values (@naziv); select * from markevozila order by id desc limit 1;";
			connection.Open();
			MySqlCommand myCommand = new MySqlCommand(stm, connection);
			myCommand.Parameters.AddWithValue("@naziv", novaMarka);
			MySqlDataReader myReader = myCommand.ExecuteReader();
			myReader.Read();
			idMarke = myReader.GetDouble(0).ToString();
			myReader.Close();
			napuniMarke();
			addMarkaVozila.Visible = false;
			fldTipVozila.Focus();
		}
	}

	/// <summary>
	/// Refills the brand combo in name order. strArrayMarke holds the ids at the same index as the
	/// combo items, so an item's index maps to its id. The brand whose id equals idMarke becomes
	/// the shown text.
	/// </summary>
	private void napuniMarke()
	{
		using (MySqlConnection connection = new MySqlConnection(variable.connStr))
		{
			connection.Open();
			MySqlCommand myCommand = new MySqlCommand("SELECT * FROM markevozila  order by naziv", connection);
			MySqlDataReader myReader = myCommand.ExecuteReader();
			fldMarkaVozila.Items.Clear();
			fldMarkaVozila.ResetText();
			string strIdMarke = "";
			string strNaziv = "";
			int i = 0;
			fldMarkaVozila.SelectedItem = strIdMarke;
			fldMarkaVozila.SelectedText = strNaziv;
			fldMarkaVozila.Text = strNaziv;
			// The array is reallocated on each fill, so ids from an earlier load do not linger
			// past the new rows.
			strArrayMarke = new string[99999];
			while (myReader.Read())
			{
				strIdMarke = myReader["id"].ToString();
				strNaziv = myReader["naziv"].ToString();
				strArrayMarke[i++] = strIdMarke;
				fldMarkaVozila.Items.Add(strNaziv);
				if (strIdMarke == idMarke)
				{
					fldMarkaVozila.SelectedItem = strIdMarke;
					fldMarkaVozila.SelectedText = strNaziv;
					fldMarkaVozila.Text = strNaziv;
				}
			}
			connection.Close();
		}
	}

	private void odustaniMarka_Click(object sender, EventArgs e)
	{
		addMarkaVozila.Visible = false;
		fldMarkaVozila.Focus();
	}

	/// <summary>
	/// Opens the type panel only when a brand id is set. A null idMarke throws on Length and the
	/// empty catch swallows it, so nothing opens.
	/// </summary>
	private void metroButton2_Click(object sender, EventArgs e)
	{
		try
		{
			if (idMarke.Length > 0)
			{
				addTipVozila.Visible = true;
				nazivTip.Text = "";
				nazivTip.Focus();
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Inserts a type under idMarke, reads the newest id back into idTipVozila, refills the list
	/// with napuniTipoveVozila and moves focus to the registration field.
	/// </summary>
	private void dodajTip_Click(object sender, EventArgs e)
	{
		MessageBoxButtons buttons = MessageBoxButtons.YesNo;
		MessageBoxIcon icon = MessageBoxIcon.Question;
		string nastipVozila = nazivTip.Text.Trim();
		DialogResult dialogResult = MessageBox.Show("Da li se odobrava upis?", "Service 2024", buttons, icon);
		if (dialogResult == DialogResult.Yes && nastipVozila.Length > 0 && idMarke.Length > 0)
		{
			using MySqlConnection connection = new MySqlConnection(variable.connStr);
			string stm = "Insert into tipovivozila ( idMarke, Naziv) Values (@idMarke, @naziv); select * from tipovivozila order by id desc limit 1;";
			connection.Open();
			MySqlCommand myCommand = new MySqlCommand(stm, connection);
			myCommand.Parameters.AddWithValue("@idMarke", idMarke);
			myCommand.Parameters.AddWithValue("@naziv", nastipVozila);
			MySqlDataReader myReader = myCommand.ExecuteReader();
			myReader.Read();
			idTipVozila = myReader.GetDouble(0).ToString();
			myReader.Close();
			napuniTipoveVozila();
			addTipVozila.Visible = false;
			fldRegistracija.Focus();
		}
	}

	private void odustaniTip_Click(object sender, EventArgs e)
	{
		addTipVozila.Visible = false;
		fldMarkaVozila.Focus();
	}

	/// <summary>
	/// Dispose closes the form and releases its resources.
	/// </summary>
	private void closeAll_Click(object sender, EventArgs e)
	{
		Dispose();
	}

	/// <summary>
	/// Opens the fiscal receipt payment panel only while the invoice has no brojFI; otherwise it
	/// reports the stored number, so one document does not get a second receipt.
	/// </summary>
	private void stampaFI_Click(object sender, EventArgs e)
	{
		if (selectedRow <= 0)
		{
			return;
		}
		using (MySqlConnection connection = new MySqlConnection(variable.connStr))
		{
			connection.Open();
			string stm = string.Format("SELECT * FROM fakture where id = {0}", selectedRow);
			MySqlCommand myCommand = new MySqlCommand(stm, connection);
			MySqlDataReader myReader = myCommand.ExecuteReader();
			myReader.Read();
			string tip = myReader["tip"].ToString();
			string fiValue = myReader["brojFI"].ToString();
			string brojDok = myReader["brojDokumenta"].ToString();
			myReader.Close();
			// The connection is closed before saberiNalog, which opens its own.
			connection.Close();
			if (fiValue.Length == 0)
			{
				fiBoxPanel.Visible = true;
				fiBoxPanel.BringToFront();
				double ukupnoFaktura = saberiNalog();
				// saberiNalog reloads the list, so the number is the invoice's own, read above.
				labelFI.Text = "Dokument broj: " + brojDok + " Vrednost: " + ukupnoFaktura.ToString("N2");
				iznos_gotovina.Text = "";
				iznos_kartica.Text = "";
				iznos_virman.Text = "";
				iznos_mob.Text = "";
				iznos_cek.Text = "";
				iznos_vaucer.Text = "";
				_iznosOstalo.Text = "";
				// Invoices of type 'F' get the full total prefilled in iznos_virman and other
				// types in iznos_gotovina; the other payment boxes stay empty.
				if (tip == "F")
				{
					iznos_virman.Text = ukupnoFaktura.ToString();
				}
				else
				{
					iznos_gotovina.Text = ukupnoFaktura.ToString();
				}
			}
			else
			{
				string poruka = string.Format("Evidentirana je prodaja brojem {0}. Ne možete ponovo štampati fiskalni isečak za ovaj dokument", fiValue);
				MessageBox.Show(poruka, "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}

	private void metroButton5_Click(object sender, EventArgs e)
	{
		fiBoxPanel.Visible = false;
	}

	private void metroButton6_Click(object sender, EventArgs e)
	{
		artBox.Visible = false;
	}

	/// <summary>
	/// Lists work orders to attach to the selected invoice. It stops if the fiscal receipt is
	/// printed or id_rn is already non-zero, because an invoice takes at most one work order.
	/// </summary>
	private void dodajNalog_Click(object sender, EventArgs e)
	{
		if (selectedRow <= 0)
		{
			return;
		}
		if (invoicePrint())
		{
			MessageBox.Show("Za fakturu je odštampan fiskalni isečak. Ne možete više vršiti izmene.", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		using MySqlConnection connection = new MySqlConnection(variable.connStr);
		connection.Open();
		// Any error in this block is swallowed by the empty catch; the using declaration still
		// disposes the connection, including on the early return.
		try
		{
			string stmGetIdPP = $"Select * from fakture where id = {selectedRow};";
			MySqlCommand myCommand = new MySqlCommand(stmGetIdPP, connection);
			MySqlDataReader myReader = myCommand.ExecuteReader();
			myReader.Read();
			string idPP = myReader["idPP"].ToString();
			int idRN = myVar.toInt(myReader["id_rn"].ToString());
			myReader.Close();
			if (idRN != 0)
			{
				MessageBox.Show("U fakturu je već ubačen jedan radni nalog. Maksimalan broj unosa naloga po fakturi je 1. Ubacivanje otkazano", "Service 2024", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// The panel is shown before the list is filled, so it also appears when the query
			// returns no rows.
			artBox.Visible = true;
			// Only orders of the invoice's own idPP with status 'N' and stanjeNaloga 'Z' are
			// listed; obrisiStavku sets status back to 'N' when it unlinks an order.
			stmGetIdPP = "Select * from rn where idPP = @idPP and status='N' and stanjeNaloga='Z';";
			myCommand = new MySqlCommand(stmGetIdPP, connection);
			myCommand.Parameters.AddWithValue("@idPP", idPP);
			myReader = myCommand.ExecuteReader();
			rnBox.Items.Clear();
			rnBox.ResetText();
			string strIdRn = "";
			string strBrojRN = "";
			int count = 0;
			rnBox.SelectedItem = strIdRn;
			rnBox.SelectedText = strBrojRN;
			rnBox.Text = strBrojRN;
			strArrayRN = new string[999];
			while (myReader.Read())
			{
				strIdRn = myReader["id"].ToString();
				// Each item shows brojRN and ukupnoZaNalog, and strArrayRN keeps the matching
				// order id at the same index.
				strBrojRN = myReader["brojRN"].ToString() + " - " + myReader["ukupnoZaNalog"].ToString();
				strArrayRN[count++] = strIdRn;
				rnBox.Items.Add(strBrojRN);
			}
		}
		catch
		{
		}
		connection.Close();
	}
}
