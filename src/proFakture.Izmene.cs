namespace serviceVehicle
{
	public partial class proFakture : global::ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		private void izmeniStavku_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
			System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Question;
			string text = this.boxBarCode.Text.Trim();
			double num = this.myVar.toDouble(this.getKolicina.Text.Trim());
			double num2 = this.myVar.toDouble(this.getCena.Text.Trim());
			double num3 = this.myVar.toDouble(this.getRabat.Text.Trim());
			System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Da li se odobrava upis?", "Service 2024", buttons, icon);
			if (dialogResult == System.Windows.Forms.DialogResult.Yes && num > 0.0 && num2 > 0.0)
			{
				using (MySql.Data.MySqlClient.MySqlConnection mySqlConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
				{
					if (num3 > 0.0)
					{
						num3 = (100.0 - num3) / 100.0;
					}
					else
					{
						num3 = 1.0;
					}
					double[] priceTemp = new double[2];
					double[] array = new double[2];
					double num4 = this.myVar.uniqueID(text);
					priceTemp = this.myVar.price(num2, num4);
					array = this.myVar.vta(text);
					double num5 = priceTemp[0] * num3 * num;
					double num6 = priceTemp[1] * num3 * num;
					double num7 = num5 + num6;
					string cmdText = "delete from elfakture where id = @idStavke; Insert into elfakture (idFakture, idArt, cena, kolicina, rabat, idPoreskeStope, procStope, ukupno, ukupnoPDV, ukupnoStavka ) Values (@idFakture, @idArt, @cena, @kolicina, @rabat, @idPoreskeStope, @procStope, @ukupno, @ukupnoPDV, @ukupnoStavka ); ";
					mySqlConnection.Open();
					MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(cmdText, mySqlConnection);
					mySqlCommand.Parameters.AddWithValue("@idStavke", this.selectSt);
					mySqlCommand.Parameters.AddWithValue("@idFakture", this.selectedRow);
					mySqlCommand.Parameters.AddWithValue("@idArt", num4);
					mySqlCommand.Parameters.AddWithValue("@cena", num2);
					mySqlCommand.Parameters.AddWithValue("@kolicina", num);
					mySqlCommand.Parameters.AddWithValue("@rabat", this.getRabat.Text.Trim());
					mySqlCommand.Parameters.AddWithValue("@idPoreskeStope", array[0]);
					mySqlCommand.Parameters.AddWithValue("@procStope", array[1]);
					mySqlCommand.Parameters.AddWithValue("@ukupno", num5);
					mySqlCommand.Parameters.AddWithValue("@ukupnoPDV", num6);
					mySqlCommand.Parameters.AddWithValue("@ukupnoStavka", num7);
					MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = null;
					mySqlDataReader = mySqlCommand.ExecuteReader();
					mySqlCommand = null;
					mySqlDataReader.Close();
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
				System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Da li sre sigurni da želite da obrišete izabranu stavku?", "Service 2024", buttons, icon);
				if (dialogResult == System.Windows.Forms.DialogResult.Yes)
				{
					using (MySql.Data.MySqlClient.MySqlConnection mySqlConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
					{
						double num = this.myVar.uniqueID(this.dgStavke.SelectedCells[1].Value.ToString());
						string cmdText = "delete from elfakture where id = @id;  ";
						mySqlConnection.Open();
						MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(cmdText, mySqlConnection);
						mySqlCommand.Parameters.AddWithValue("@id", this.selectSt);
						MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = null;
						mySqlDataReader = mySqlCommand.ExecuteReader();
						mySqlCommand = null;
						mySqlDataReader.Close();
						this.odustaniStavka_Click(null, null);
						this.saberiNalog();
						System.Windows.Forms.MessageBox.Show("Stavka uspešno obrisana.", "Service 2024", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					}
				}
			}
		}

		private void obrisiNalog_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
			System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Question;
			if (this.selectedRow.Length > 0 && this.saberiNalog() == 0.0)
			{
				this.ukupnoNalogText.Text = "";
				System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Da li sre sigurni da želite da obrišete izabranu fakturu ?", "Service 2024", buttons, icon);
				if (dialogResult == System.Windows.Forms.DialogResult.Yes)
				{
					using (MySql.Data.MySqlClient.MySqlConnection mySqlConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
					{
						string cmdText = "delete from fakture where id = @id;  ";
						mySqlConnection.Open();
						MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(cmdText, mySqlConnection);
						mySqlCommand.Parameters.AddWithValue("@id", this.selectedRow);
						MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = null;
						mySqlDataReader = mySqlCommand.ExecuteReader();
						mySqlCommand = null;
						mySqlDataReader.Close();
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

		private void metroButton1_Click(object sender, System.EventArgs e)
		{
			this.addMarkaVozila.Visible = true;
			this.nazivMarke.Text = "";
			this.nazivMarke.Focus();
		}

		private void dadajMarku_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
			System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Question;
			string text = this.nazivMarke.Text.Trim();
			System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Da li se odobrava upis?", "Service 2024", buttons, icon);
			if (dialogResult == System.Windows.Forms.DialogResult.Yes && text.Length > 0)
			{
				using (MySql.Data.MySqlClient.MySqlConnection mySqlConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
				{
					string cmdText = "Insert into markevozila ( naziv) Values (@naziv); select * from markevozila order by id desc limit 1;";
					mySqlConnection.Open();
					MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(cmdText, mySqlConnection);
					mySqlCommand.Parameters.AddWithValue("@naziv", text);
					MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = null;
					mySqlDataReader = mySqlCommand.ExecuteReader();
					mySqlDataReader.Read();
					this.idMarke = mySqlDataReader.GetDouble(0).ToString();
					mySqlCommand = null;
					mySqlDataReader.Close();
					this.napuniMarke();
					this.addMarkaVozila.Visible = false;
					this.fldTipVozila.Focus();
				}
			}
		}

		private void napuniMarke()
		{
			using (MySql.Data.MySqlClient.MySqlConnection mySqlConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
			{
				mySqlConnection.Open();
				MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand("SELECT * FROM markevozila  order by naziv", mySqlConnection);
				MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = null;
				mySqlDataReader = mySqlCommand.ExecuteReader();
				this.fldMarkaVozila.Items.Clear();
				this.fldMarkaVozila.ResetText();
				string text = "";
				string text2 = "";
				int num = 0;
				this.fldMarkaVozila.SelectedItem = text;
				this.fldMarkaVozila.SelectedText = text2;
				this.fldMarkaVozila.Text = text2;
				this.strArrayMarke = new string[99999];
				while (mySqlDataReader.Read())
				{
					text = mySqlDataReader["id"].ToString();
					text2 = mySqlDataReader["naziv"].ToString();
					this.strArrayMarke[num++] = text;
					this.fldMarkaVozila.Items.Add(text2);
					if (text == this.idMarke)
					{
						this.fldMarkaVozila.SelectedItem = text;
						this.fldMarkaVozila.SelectedText = text2;
						this.fldMarkaVozila.Text = text2;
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

		private void metroButton2_Click(object sender, System.EventArgs e)
		{
			if (this.idMarke.Length > 0)
			{
				this.addTipVozila.Visible = true;
				this.nazivTip.Text = "";
				this.nazivTip.Focus();
			}
		}

		private void dodajTip_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
			System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Question;
			string text = this.nazivTip.Text.Trim();
			System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Da li se odobrava upis?", "Service 2024", buttons, icon);
			if (dialogResult == System.Windows.Forms.DialogResult.Yes && text.Length > 0 && this.idMarke.Length > 0)
			{
				using (MySql.Data.MySqlClient.MySqlConnection mySqlConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
				{
					string cmdText = "Insert into tipovivozila ( idMarke, Naziv) Values (@idMarke, @naziv); select * from tipovivozila order by id desc limit 1;";
					mySqlConnection.Open();
					MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(cmdText, mySqlConnection);
					mySqlCommand.Parameters.AddWithValue("@idMarke", this.idMarke);
					mySqlCommand.Parameters.AddWithValue("@naziv", text);
					MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = null;
					mySqlDataReader = mySqlCommand.ExecuteReader();
					mySqlDataReader.Read();
					this.idTipVozila = mySqlDataReader.GetDouble(0).ToString();
					mySqlCommand = null;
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

		private void closeAll_Click(object sender, System.EventArgs e)
		{
			base.Dispose();
		}

		private void stmpaRN_Click(object sender, System.EventArgs e)
		{
			if (this.myVar.toDouble(this.selectedRow) > 0.0)
			{
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
				System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Question;
				System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Da li želite štampu izabrane profakture?", "Service 2024", buttons, icon);
				if (dialogResult == System.Windows.Forms.DialogResult.Yes)
				{
					this.myVar.printFak(this.selectedRow, true, false);
				}
			}
		}

		private void napraviFak_Click(object sender, System.EventArgs e)
		{
			if (this.myVar.toDouble(this.selectedRow) > 0.0)
			{
				this.changeBox.Visible = true;
				this.setDocNumberFak();
			}
		}

		private void setDocNumberFak()
		{
			using (MySql.Data.MySqlClient.MySqlConnection mySqlConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
			{
				string cmdText;
				string text = "";
				if (this.roba.Checked)
				{
					cmdText = "Select * from fakture where tip = 'F' and YEAR(datumDok) = YEAR(NOW()) order by CAST(SUBSTRING(brojDokumenta, 3) AS UNSIGNED) desc limit 1;";
					text = "F.";
				}
				else
				{
					cmdText = "Select * from fakture where tip = 'G' and YEAR(datumDok) = YEAR(NOW()) order by CAST(SUBSTRING(brojDokumenta, 3) AS UNSIGNED) desc limit 1;";
					text = "G.";
				}
				mySqlConnection.Open();
				MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(cmdText, mySqlConnection);
				MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = null;
				mySqlDataReader = mySqlCommand.ExecuteReader();
				mySqlDataReader.Read();
				string text2 = "";
				try
				{
					if (text == "F.")
					{
						text2 = mySqlDataReader["brojDokumenta"].ToString().Substring(2);
					}
					else
					{
						text2 = mySqlDataReader["brojDokumenta"].ToString().Substring(2);
					}
				}
				catch
				{
					text2 = "0";
				}
				mySqlDataReader.Close();
				mySqlConnection.Close();
				text2 = text + (System.Convert.ToInt32(text2) + 1).ToString();
				this.__brojDokumenta.Text = text2;
			}
		}

		private void metroButton5_Click_1(object sender, System.EventArgs e)
		{
			this.changeBox.Visible = false;
		}

		private void metroButton4_Click_1(object sender, System.EventArgs e)
		{
			if (this.myVar.toDouble(this.selectedRow) > 0.0)
			{
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.YesNo;
				System.Windows.Forms.MessageBoxIcon icon = System.Windows.Forms.MessageBoxIcon.Question;
				System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Da li želite izabranu profakturu da pretvorite u fakturu?", "Service 2024", buttons, icon);
				if (dialogResult == System.Windows.Forms.DialogResult.Yes)
				{
					string text = this.__datumDokumenta.Text;
					string text2 = this.__datumIzdavanja.Text;
					string text3 = this.__datumPrometa.Text;
					string text4 = this.__brojDokumenta.Text;
					string text5 = "F";
					if (!this.roba.Checked)
					{
						text5 = "G";
					}
					using (MySql.Data.MySqlClient.MySqlConnection mySqlConnection = new MySql.Data.MySqlClient.MySqlConnection(variable.connStr))
					{
						string cmdText = "update  fakture set tip = @tip, datumDok = STR_TO_DATE(@datumDok, GET_FORMAT(DATE, 'EUR')), datumIzdavanja = STR_TO_DATE(@datumIzdavanja, GET_FORMAT(DATE, 'EUR')), datumPrometa = STR_TO_DATE(@datumPrometa, GET_FORMAT(DATE, 'EUR')) , brojDokumenta = @brojDokumenta where id = @id; select * from elfakture where idFakture = @id;";
						mySqlConnection.Open();
						MySql.Data.MySqlClient.MySqlCommand mySqlCommand = new MySql.Data.MySqlClient.MySqlCommand(cmdText, mySqlConnection);
						mySqlCommand.Parameters.AddWithValue("@tip", text5);
						mySqlCommand.Parameters.AddWithValue("@id", this.selectedRow);
						mySqlCommand.Parameters.AddWithValue("@datumDok", text);
						mySqlCommand.Parameters.AddWithValue("@datumIzdavanja", text2);
						mySqlCommand.Parameters.AddWithValue("@datumPrometa", text3);
						mySqlCommand.Parameters.AddWithValue("@brojDokumenta", text4);
						MySql.Data.MySqlClient.MySqlDataReader mySqlDataReader = null;
						mySqlDataReader = mySqlCommand.ExecuteReader();
						double[,] array = new double[999, 3];
						int num = 0;
						while (mySqlDataReader.Read())
						{
							array[num, 0] = this.myVar.toDouble(mySqlDataReader["idArt"].ToString());
							array[num, 1] = this.myVar.toDouble(mySqlDataReader["kolicina"].ToString());
							array[num++, 2] = this.myVar.toDouble(mySqlDataReader["cena"].ToString());
						}
						mySqlDataReader.Close();
						for (int i = 0; i <= num; i++)
						{
							if (array[i, 0] > 0.0)
							{
								this.myVar.proracunajZalihu(array[i, 0].ToString());
								this.myVar.checkNiv(this.selectedRow, array[i, 0].ToString(), array[i, 1], array[i, 2], null, 0.0);
							}
						}
						this.odradiZaduzenjePP();
						this.changeBox.Visible = false;
						System.Windows.Forms.MessageBox.Show(string.Format("Profaktura uspešno prebačena u fakturu.", new object[0]), "Service 2024", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					}
				}
			}
		}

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
