/*
 * Edits and deletes pro-forma lines and headers, adds vehicle makes and types, and turns a
 * pro-forma into an invoice, each handler on its own short-lived MySQL connection. The handlers
 * share form state: selectedRow holds the chosen fakture.id and selectSt the chosen elfakture.id,
 * both set by the grid clicks, while idMarke and idTipVozila tie the make and type pickers
 * together. Each write handler asks for a Yes first, runs its SQL, then refreshes the lists, grids
 * or totals it touched. Conversion takes two steps: napraviFak_Click opens changeBox with a
 * proposed number, and metroButton4_Click_1 commits it.
 */
namespace serviceVehicle
{
	public partial class proFakture : global::ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		/// <summary>
		/// Replaces the selected line (selectSt) of the selected pro-forma with the values in the
		/// entry fields. The confirmation shows before any check, and a Yes with a quantity or
		/// price of zero or less does nothing and shows no message.
		/// </summary>
		private void izmeniStavku_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
			System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Question;
			string sifra = this.boxBarCode.Text.Trim();
			double kolicina = this.myVar.toDouble(this.getKolicina.Text.Trim());
			double cena = this.myVar.toDouble(this.getCena.Text.Trim());
			double rabat = this.myVar.toDouble(this.getRabat.Text.Trim());
			System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Da li se odobrava upis?", "Service 2024", buttons, icon);
			if (dr == System.Windows.Forms.DialogResult.Yes && kolicina > 0.0 && cena > 0.0)
			{
				using (MySql.Data.MySqlClient.MySqlConnection mySqlConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
				{
					// The discount percent becomes a multiplier: 15 gives (100 - 15) / 100 = 0.85,
					// while zero, negative or unparsable input gives 1.0, which means no discount.
					if (rabat > 0.0)
					{
						rabat = (100.0 - rabat) / 100.0;
					}
					else
					{
						rabat = 1.0;
					}
					double idArt = this.myVar.uniqueID(sifra);
					double[] priceTemp = this.myVar.price(cena, idArt);
					double[] stopa = this.myVar.vta(sifra);
					// Only the first two elements returned by myVar.price are used, each scaled by
					// discount and quantity; with {100, 20}, discount 10 and quantity 2 this gives
					// ukupno 180, ukupnoPDV 36 and ukupnoStavka 216.
					double ukupno = priceTemp[0] * rabat * kolicina;
					double ukupnoPDV = priceTemp[1] * rabat * kolicina;
					double ukupnoStavka = ukupno + ukupnoPDV;
					// Both statements run in one command, deleting the old row and inserting a new
					// one, so the edited line gets a new id and selectSt no longer points at a
					// row.
					string cmdText = "delete from elfakture where id = @idStavke; Insert into elfakture (idFakture, idArt, cena, kolicina, rabat, idPoreskeStope, procStope, ukupno, ukupnoPDV, ukupnoStavka ) Values (@idFakture, @idArt, @cena, @kolicina, @rabat, @idPoreskeStope, @procStope, @ukupno, @ukupnoPDV, @ukupnoStavka ); ";
					mySqlConnection.Open();
					MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(cmdText, mySqlConnection);
					mySqlCommand.Parameters.AddWithValue("@idStavke", this.selectSt);
					mySqlCommand.Parameters.AddWithValue("@idFakture", this.selectedRow);
					mySqlCommand.Parameters.AddWithValue("@idArt", idArt);
					mySqlCommand.Parameters.AddWithValue("@cena", cena);
					mySqlCommand.Parameters.AddWithValue("@kolicina", kolicina);
					// The rabat column stores the percent as typed, not the 0.85-style factor used
					// for the totals above.
					mySqlCommand.Parameters.AddWithValue("@rabat", this.getRabat.Text.Trim());
					mySqlCommand.Parameters.AddWithValue("@idPoreskeStope", stopa[0]);
					mySqlCommand.Parameters.AddWithValue("@procStope", stopa[1]);
					mySqlCommand.Parameters.AddWithValue("@ukupno", ukupno);
					mySqlCommand.Parameters.AddWithValue("@ukupnoPDV", ukupnoPDV);
					mySqlCommand.Parameters.AddWithValue("@ukupnoStavka", ukupnoStavka);
					// ExecuteReader runs the statements, and the reader is closed straight away
					// because nothing is read back.
					MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader();
					mySqlDataReader.Close();
					// After the write, the entry fields are reset through odustaniStavka_Click and
					// saberiNalog runs again for the changed pro-forma.
					this.__oldBarCode = null;
					this.odustaniStavka_Click(null, null);
					this.saberiNalog();
					this.ukupnoNalogText.Text = "";
					System.Windows.Forms.MessageBox.Show("Stavka uspešno zamenjena u profakturi.", "Service 2024", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
			}
		}

		private void obrisiStavku_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
			System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Question;
			if (this.myVar.toDouble(this.selectSt) > 0.0)
			{
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Da li sre sigurni da želite da obrišete izabranu stavku?", "Service 2024", buttons, icon);
				if (dr == System.Windows.Forms.DialogResult.Yes)
				{
					using (MySql.Data.MySqlClient.MySqlConnection mySqlConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
					{
						double idArt = this.myVar.uniqueID(this.dgStavke.SelectedCells[1].Value.ToString());
						string cmdText = "delete from elfakture where id = @id;  ";
						mySqlConnection.Open();
						MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(cmdText, mySqlConnection);
						mySqlCommand.Parameters.AddWithValue("@id", this.selectSt);
						MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader();
						mySqlDataReader.Close();
						// Uses the same refresh sequence as an edit, so the form's totals follow
						// the removed line.
						this.odustaniStavka_Click(null, null);
						this.saberiNalog();
						System.Windows.Forms.MessageBox.Show("Stavka uspešno obrisana.", "Service 2024", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					}
				}
			}
		}

		/// <summary>
		/// Deletes the selected pro-forma header only when one is selected and saberiNalog returns
		/// 0; in every other case the refusal message shows.
		/// </summary>
		private void obrisiNalog_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
			System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Question;
			if (this.selectedRow.Length > 0 && this.saberiNalog() == 0.0)
			{
				this.ukupnoNalogText.Text = "";
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Da li sre sigurni da želite da obrišete izabranu fakturu ?", "Service 2024", buttons, icon);
				if (dr == System.Windows.Forms.DialogResult.Yes)
				{
					using (MySql.Data.MySqlClient.MySqlConnection mySqlConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
					{
						// Only the fakture row is deleted here; this statement does not touch any
						// elfakture rows.
						string cmdText = "delete from fakture where id = @id;  ";
						mySqlConnection.Open();
						MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(cmdText, mySqlConnection);
						mySqlCommand.Parameters.AddWithValue("@id", this.selectedRow);
						MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader();
						mySqlDataReader.Close();
						// Both ids are cleared before the grids reload, so rnShow falls back to
						// its default list and rnStShow queries with a null id.
						this.selectedRow = null;
						this.selectSt = null;
						this.rnShow(null);
						this.rnStShow();
						System.Windows.Forms.MessageBox.Show("Profaktura uspešno obrisana.", "Service 2024", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					}
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Niste izabrali profakturu ili postoje stavke u profakturi. Brisanje otkazano.", "Service 2024", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Opens the add-make panel with an empty name box and the cursor in it.
		/// </summary>
		private void metroButton1_Click(object sender, System.EventArgs e)
		{
			this.addMarkaVozila.Visible = true;
			this.nazivMarke.Text = "";
			this.nazivMarke.Focus();
		}

		/// <summary>
		/// Inserts a new make, and the follow-up select in the same command returns the row with
		/// the highest id, whose first column becomes idMarke.
		/// </summary>
		private void dadajMarku_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
			System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Question;
			string novaMarka = this.nazivMarke.Text.Trim();
			System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Da li se odobrava upis?", "Service 2024", buttons, icon);
			if (dr == System.Windows.Forms.DialogResult.Yes && novaMarka.Length > 0)
			{
				using (MySql.Data.MySqlClient.MySqlConnection mySqlConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
				{
					string cmdText = "Insert into markevozila ( naziv) Values (@naziv); select * from markevozila order by id desc limit 1;";
					mySqlConnection.Open();
					MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(cmdText, mySqlConnection);
					mySqlCommand.Parameters.AddWithValue("@naziv", novaMarka);
					MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader();
					mySqlDataReader.Read();
					this.idMarke = mySqlDataReader.GetDouble(0).ToString();
					mySqlDataReader.Close();
					// idMarke is set before napuniMarke so the refill selects the new make; focus
					// then moves on to the type picker.
					this.napuniMarke();
					this.addMarkaVozila.Visible = false;
					this.fldTipVozila.Focus();
				}
			}
		}

		/// <summary>
		/// Rebuilds the make combo from markevozila ordered by name and fills strArrayMarke so that
		/// index i holds the id of item i; fldMarkaVozila_SelectedIndexChanged depends on this
		/// pairing.
		/// </summary>
		private void napuniMarke()
		{
			using (MySql.Data.MySqlClient.MySqlConnection mySqlConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
			{
				mySqlConnection.Open();
				MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand("SELECT * FROM markevozila  order by naziv", mySqlConnection);
				MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader();
				this.fldMarkaVozila.Items.Clear();
				this.fldMarkaVozila.ResetText();
				string id = "";
				string naziv = "";
				int i = 0;
				this.fldMarkaVozila.SelectedItem = id;
				this.fldMarkaVozila.SelectedText = naziv;
				this.fldMarkaVozila.Text = naziv;
				this.strArrayMarke = new string[99999];
				while (mySqlDataReader.Read())
				{
					id = mySqlDataReader["id"].ToString();
					naziv = mySqlDataReader["naziv"].ToString();
					this.strArrayMarke[i++] = id;
					this.fldMarkaVozila.Items.Add(naziv);
					// The match is a string comparison against idMarke, so "12" read here matches
					// an idMarke of "12" from GetDouble(0).ToString(), and the matching name
					// becomes the picker's text.
					if (id == this.idMarke)
					{
						this.fldMarkaVozila.SelectedItem = id;
						this.fldMarkaVozila.SelectedText = naziv;
						this.fldMarkaVozila.Text = naziv;
					}
				}
				mySqlConnection.Close();
			}
		}

		private void odustaniMarka_Click(object sender, System.EventArgs e)
		{
			this.addMarkaVozila.Visible = false;
			this.fldMarkaVozila.Focus();
		}

		/// <summary>
		/// The add-type panel opens only once a make is chosen, because a type row is stored under
		/// idMarke.
		/// </summary>
		private void metroButton2_Click(object sender, System.EventArgs e)
		{
			if (this.idMarke.Length > 0)
			{
				this.addTipVozila.Visible = true;
				this.nazivTip.Text = "";
				this.nazivTip.Focus();
			}
		}

		/// <summary>
		/// Inserts a type under the current idMarke, reads back the newest tipovivozila row to set
		/// idTipVozila, and refills the type list for that make.
		/// </summary>
		private void dodajTip_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
			System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Question;
			string nazivTipa = this.nazivTip.Text.Trim();
			System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Da li se odobrava upis?", "Service 2024", buttons, icon);
			if (dr == System.Windows.Forms.DialogResult.Yes && nazivTipa.Length > 0 && this.idMarke.Length > 0)
			{
				using (MySql.Data.MySqlClient.MySqlConnection mySqlConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
				{
					string cmdText = "Insert into tipovivozila ( idMarke, Naziv) Values (@idMarke, @naziv); select * from tipovivozila order by id desc limit 1;";
					mySqlConnection.Open();
					MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(cmdText, mySqlConnection);
					mySqlCommand.Parameters.AddWithValue("@idMarke", this.idMarke);
					mySqlCommand.Parameters.AddWithValue("@naziv", nazivTipa);
					MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader();
					mySqlDataReader.Read();
					this.idTipVozila = mySqlDataReader.GetDouble(0).ToString();
					mySqlDataReader.Close();
					this.napuniTipoveVozila();
					this.addTipVozila.Visible = false;
					this.fldRegistracija.Focus();
				}
			}
		}

		private void odustaniTip_Click(object sender, System.EventArgs e)
		{
			this.addTipVozila.Visible = false;
			this.fldMarkaVozila.Focus();
		}

		/// <summary>
		/// Disposing the form removes its window, and the Dispose(bool) override below releases
		/// components.
		/// </summary>
		private void closeAll_Click(object sender, System.EventArgs e)
		{
			base.Dispose();
		}

		/// <summary>
		/// Prints the selected pro-forma after a Yes; a selectedRow that is empty or not above zero
		/// is ignored.
		/// </summary>
		private void stmpaRN_Click(object sender, System.EventArgs e)
		{
			if (this.myVar.toDouble(this.selectedRow) > 0.0)
			{
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
				System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Question;
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Da li želite štampu izabrane profakture?", "Service 2024", buttons, icon);
				if (dr == System.Windows.Forms.DialogResult.Yes)
				{
					this.myVar.printFak(this.selectedRow, true, false);
				}
			}
		}

		/// <summary>
		/// Step one of conversion: shows changeBox and fills in a proposed document number.
		/// </summary>
		private void napraviFak_Click(object sender, System.EventArgs e)
		{
			if (this.myVar.toDouble(this.selectedRow) > 0.0)
			{
				this.changeBox.Visible = true;
				this.setDocNumberFak();
			}
		}

		/// <summary>
		/// Proposes the next number for the chosen kind, F. when roba is checked and G. otherwise.
		/// It counts only documents dated in the current year, so numbering starts again each year.
		/// </summary>
		private void setDocNumberFak()
		{
			using (MySql.Data.MySqlClient.MySqlConnection mySqlConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
			{
				string cmdText;
				string pref = "";
				if (this.roba.Checked)
				{
					// SQL SUBSTRING is 1-based, so position 3 drops the two-character prefix and
					// the rest sorts as a number, which puts F.10 above F.9.
					cmdText = "Select * from fakture where tip = 'F' and YEAR(datumDok) = YEAR(NOW()) order by CAST(SUBSTRING(brojDokumenta, 3) AS UNSIGNED) desc limit 1;";
					pref = "F.";
				}
				else
				{
					cmdText = "Select * from fakture where tip = 'G' and YEAR(datumDok) = YEAR(NOW()) order by CAST(SUBSTRING(brojDokumenta, 3) AS UNSIGNED) desc limit 1;";
					pref = "G.";
				}
				mySqlConnection.Open();
				MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(cmdText, mySqlConnection);
				MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader();
				mySqlDataReader.Read();
				string lastNum = "";
				// When no document of that kind exists this year, Read returns false and reading
				// the column throws, so the catch starts the count from 0.
				try
				{
					if (pref == "F.")
					{
						lastNum = mySqlDataReader["brojDokumenta"].ToString().Substring(2);
					}
					else
					{
						lastNum = mySqlDataReader["brojDokumenta"].ToString().Substring(2);
					}
				}
				catch
				{
					lastNum = "0";
				}
				mySqlDataReader.Close();
				mySqlConnection.Close();
				// A last number of F.41 gives 41 + 1 and the text F.42, and with none yet the
				// result is F.1. The number is only shown in __brojDokumenta here, not stored.
				lastNum = pref + (System.Convert.ToInt32(lastNum) + 1).ToString();
				this.__brojDokumenta.Text = lastNum;
			}
		}

		private void metroButton5_Click_1(object sender, System.EventArgs e)
		{
			this.changeBox.Visible = false;
		}

		/// <summary>
		/// Step two of conversion: writes the kind, the three dates and the number from changeBox
		/// into the header, then runs the stock calls for each line.
		/// </summary>
		private void metroButton4_Click_1(object sender, System.EventArgs e)
		{
			if (this.myVar.toDouble(this.selectedRow) > 0.0)
			{
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
				System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Question;
				System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Da li želite izabranu profakturu da pretvorite u fakturu?", "Service 2024", buttons, icon);
				if (dr == System.Windows.Forms.DialogResult.Yes)
				{
					string datumDok = this.__datumDokumenta.Text;
					string datumIzd = this.__datumIzdavanja.Text;
					string datumProm = this.__datumPrometa.Text;
					string brojDok = this.__brojDokumenta.Text;
					string tip = "F";
					if (!this.roba.Checked)
					{
						tip = "G";
					}
					using (MySql.Data.MySqlClient.MySqlConnection mySqlConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
					{
						// The dates are parsed with MySQL's EUR format, day.month.year, and the
						// second statement returns the lines of the same pro-forma after the
						// update.
						string cmdText = "update  fakture set tip = @tip, datumDok = STR_TO_DATE(@datumDok, GET_FORMAT(DATE, 'EUR')), datumIzdavanja = STR_TO_DATE(@datumIzdavanja, GET_FORMAT(DATE, 'EUR')), datumPrometa = STR_TO_DATE(@datumPrometa, GET_FORMAT(DATE, 'EUR')) , brojDokumenta = @brojDokumenta where id = @id; select * from elfakture where idFakture = @id;";
						mySqlConnection.Open();
						MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(cmdText, mySqlConnection);
						mySqlCommand.Parameters.AddWithValue("@tip", tip);
						mySqlCommand.Parameters.AddWithValue("@id", this.selectedRow);
						mySqlCommand.Parameters.AddWithValue("@datumDok", datumDok);
						mySqlCommand.Parameters.AddWithValue("@datumIzdavanja", datumIzd);
						mySqlCommand.Parameters.AddWithValue("@datumPrometa", datumProm);
						mySqlCommand.Parameters.AddWithValue("@brojDokumenta", brojDok);
						MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader();
						// Lines are buffered as idArt, kolicina and cena so the reader can be
						// closed before the per-article calls.
						double[,] stavke = new double[999, 3];
						int brojStavki = 0;
						while (mySqlDataReader.Read())
						{
							stavke[brojStavki, 0] = this.myVar.toDouble(mySqlDataReader["idArt"].ToString());
							stavke[brojStavki, 1] = this.myVar.toDouble(mySqlDataReader["kolicina"].ToString());
							stavke[brojStavki++, 2] = this.myVar.toDouble(mySqlDataReader["cena"].ToString());
						}
						mySqlDataReader.Close();
						// The loop also reaches the first empty slot, and the check below skips
						// its zero idArt, as it skips any line with no article.
						for (int i = 0; i <= brojStavki; i++)
						{
							if (stavke[i, 0] > 0.0)
							{
								this.myVar.proracunajZalihu(stavke[i, 0].ToString());
								this.myVar.checkNiv(this.selectedRow, stavke[i, 0].ToString(), stavke[i, 1], stavke[i, 2], null, 0.0);
							}
						}
						// odradiZaduzenjePP runs only after every line is processed, and changeBox
						// is hidden after that.
						this.odradiZaduzenjePP();
						this.changeBox.Visible = false;
						System.Windows.Forms.MessageBox.Show(string.Format("Profaktura uspešno prebačena u fakturu.", new object[0]), "Service 2024", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					}
				}
			}
		}

		/// <summary>
		/// Releases the components container when disposing, then disposes the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
