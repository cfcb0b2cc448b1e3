/*
 * Handles the form's buttons, menus, tabs and Wi-Fi list for a sensor on the serial port
 * serialConnection1, and keeps a small XML settings file. Every setting goes out through
 * EnviaReport as one framed command. buttonOK_Click sends the frames of the selected tab one at a
 * time, checks RebreDades and boBenRebut after each, and stops at the first exchange where
 * RebreDades fails. Tab changes call the Pestanya methods, which relabel buttonOK and enable it
 * according to the tab, the version in strVersion and whether the panel is visible. Interface
 * choices are written to CSM.xml under strAppDataPath and also sent to the sensor, and the Wi-Fi
 * scan text is parsed into dataGridViewWiFi.
 */
using System;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using System.Resources;
using System.Globalization;
using System.Security.Cryptography;
using System.Media;
using System.IO.Ports;

namespace SensorManager
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Saves the settings of the selected tab to the sensor and then returns to polling. It
		/// sends command '0', clears the serial input buffer and sends the tab's frames. It shows
		/// "Guardado ok" or "Guardado ko" from boReport, then sends command '1' and loops on
		/// RebreDades until boAtura becomes true again.
		/// </summary>
		void buttonOK_Click(object sender, EventArgs e)
		{
			// Starts false, so the default case, a version below 1.20 and any failed exchange all
			// end in "Guardado ko".
			bool boReport = false;

			try
			{
				Cursor = Cursors.WaitCursor;

				// boAtura stays true while the save runs. The polling loop at the end of this
				// method only exits once boAtura is true.
				boAtura = true;
				EnviaReportComando('0');
				Retard(2000);
				// Drops bytes already waiting in the port, so they are not read as replies to the
				// frames sent below.
				serialConnection1.DiscardInBuffer();

				// The tab is matched by control name, so renaming a tab page in the designer
				// silently sends it to the default case.
				switch (tabControlTA120.SelectedTab.Name)
				{
					case "tabPageCalibration":
						// For calibration the result depends only on the single 'A' frame and its
						// reply.
						boReport = true;

						labelSaved.Text = rm.GetString("Guardando ajuste");
						EnviaReportAjust();

						if (RebreDades())
						{
							boReport = boBenRebut;
							// The adjustment is logged only after a reply arrives, as the measured
							// value and the adjustment joined by a tab. For example, "54.2" and
							// "-0.3" are written as "54.2\t-0.3".
							GuardaAjustament_TXT(labelValors.Text + "\t" + labelAjust.Text);
						}
						else
						{
							boReport = false;
							MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
						break;

					case "tabPageServer":
						// Compared as a decimal parsed with invariant culture. "1.3" passes
						// because 1.3 ≥ 1.20, while "1.15" fails and leaves boReport false with no
						// message. A string that does not parse throws into the outer catch.
						if (Decimal.Parse(strVersion, CultureInfo.InvariantCulture) >= 1.20m)
						{
							boReport = true;
							// Without boPassword no frame is sent and the user is told a password
							// is needed.
							if (boPassword)
							{
								labelSaved.Text = rm.GetString("Guardando servidor");

								try
								{
									// Frames go in a fixed order: 01, 02, 03, 04, 05, 11, 19, 20.
									// Each is followed by RebreDades before the next is sent.
									EnviaReportServer1();
									if (RebreDades())
									{
										// A reply with boBenRebut false only marks the save as
										// failed, and the remaining frames are still sent. Only a
										// failed RebreDades stops the sequence.
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										// This break leaves the switch rather than the try, so the
										// later frames are skipped and the code jumps to the
										// result label.
										break;
									}
									
									Retard(10);
									EnviaReportServer2();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}
									
									Retard(10);
									EnviaReportServer3();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}
									
									Retard(10);
									EnviaReportServer4();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}
									
									Retard(10);
									EnviaReportServer5();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}

									Retard(10);
									EnviaReportServer6();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}

									Retard(10);
									EnviaReportServer7();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}

									Retard(10);
									EnviaReportServer8();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}
									
								}
								catch
								{
									// Any exception while building or writing a frame ends the
									// sequence. labelSaved is then overwritten with "Guardado ko"
									// after the switch.
									MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									boReport = false;
									labelSaved.Text = "";
									break;
								}
							}
							else
							{
								MessageBox.Show(rm.GetString("se necesita password"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								boReport = false;
							}
						}
						break;

					case "tabPageModem":
						if (Decimal.Parse(strVersion, CultureInfo.InvariantCulture) >= 1.20m)
						{
							boReport = true;
							if (boPassword)
							{
								labelSaved.Text = rm.GetString("Guardando modem");

								try
								{
									// Modem frames 07 to 10 carry the APN, its user, its password
									// and the SIM PIN, in that order.
									EnviaReportModem1();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}
									
									Retard(10);
									EnviaReportModem2();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}
									
									Retard(10);
									EnviaReportModem3();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}
									
									Retard(10);
									EnviaReportModem4();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}
								}
								catch
								{
									MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									boReport = false;
									labelSaved.Text = "";
									break;
								}
							}
							else
							{
								MessageBox.Show(rm.GetString("se necesita password"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								boReport = false;
							}
						}
						break;

					case "tabPageEthernet":
						if (Decimal.Parse(strVersion, CultureInfo.InvariantCulture) >= 1.20m)
						{
							boReport = true;
							if (boPassword)
							{
								labelSaved.Text = rm.GetString("Guardando ethernet");

								try
								{
									// Ethernet sends the DHCP flag (14) and then gateway (15), IP
									// (16), subnet (17) and DNS (18). The address frames are sent
									// even when DHCP is on.
									EnviaReportEthernet1();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}

									Retard(10);
									EnviaReportEthernet2();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}
									
									Retard(10);
									EnviaReportEthernet3();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}
									
									Retard(10);
									EnviaReportEthernet4();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}
									
									Retard(10);
									EnviaReportEthernet5();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}
									
									Retard(10);
								}
								catch
								{
									MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									boReport = false;
									labelSaved.Text = "";
									break;
								}
							}
							else
							{
								MessageBox.Show(rm.GetString("se necesita password"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								boReport = false;
							}
						}
						break;

					case "tabPageWiFi":
						if (Decimal.Parse(strVersion, CultureInfo.InvariantCulture) >= 1.20m)
						{
							boReport = true;
							if (boPassword)
							{
								labelSaved.Text = rm.GetString("Guardando wifi");

								try
								{
									// Wi-Fi sends the ESSID (12), then the same DHCP and address
									// codes 14 to 18 that Ethernet uses.
									EnviaReportWiFi1();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}

									Retard(10);
									EnviaReportWiFi2();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}

									Retard(10);
									EnviaReportWiFi3();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}

									Retard(10);
									EnviaReportWiFi4();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}

									Retard(10);
									EnviaReportWiFi5();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}

									Retard(10);
									EnviaReportWiFi6();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}

									Retard(10);
									// The Wi-Fi password frame 13 is sent only when
									// checkBoxPassword is ticked. Otherwise the sequence ends
									// after frame 18.
									if (checkBoxPassword.Checked)
									{
										EnviaReportWiFi7();
										if (RebreDades())
										{
											boReport = boReport && boBenRebut;
										}
										else
										{
											boReport = false;
											MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
											break;
										}

										Retard(10);
									}
								}
								catch
								{
									MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									boReport = false;
									labelSaved.Text = "";
									break;
								}
							}
							else
							{
								MessageBox.Show(rm.GetString("se necesita password"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								boReport = false;
							}
						}
						break;

					case "tabPageLoop":
						if (Decimal.Parse(strVersion, CultureInfo.InvariantCulture) >= 1.20m)
						{
							boReport = true;
							if (boPassword)
							{
								labelSaved.Text = rm.GetString("Guardando loop");

								try
								{
									// Loop has a single frame, code 05, taken from
									// numericUpDownTpsProLoop. Code 05 is the same code the server
									// tab sends from numericUpDownTpsPro.
									EnviaReportLoop1();
									if (RebreDades())
									{
										boReport = boReport && boBenRebut;
									}
									else
									{
										boReport = false;
										MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}
								}
								catch
								{
									MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									boReport = false;
									labelSaved.Text = "";
									break;
								}
							}
							else
							{
								MessageBox.Show(rm.GetString("se necesita password"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								boReport = false;
							}
						}
						break;

					default:
						break;
				}

				// Reached after every case, including default, so the label always shows ok or ko
				// unless an exception went to the outer catch.
				labelSaved.Visible = true;
				if (boReport)
				{
					labelSaved.Text = rm.GetString("Guardado ok");
				}
				else
				{
					labelSaved.Text = rm.GetString("Guardado ko");
				}
			}
			catch
			{
				MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			Cursor = Cursors.Default;
			tabControlTA120.Focus();
			// The pending calibration adjustment is cleared whether or not the save succeeded.
			decAjust = 0;
			labelAjust.Visible = false;
			labelAjust.Text = "";
			// Cleared before command '1' so the loop below runs.
			boAtura = false;
			try
			{
				EnviaReportComando('1');
			}
			catch
			{
				// Sense sensor: les lectures del bucle ja en mostren l'error.
			}

			// Polls the sensor until boAtura becomes true. In this file only the start of
			// buttonOK_Click sets it.
			while (!boAtura)
			{
				RebreDades();
				Retard(1000);
			}
		}

		/// <summary>
		/// Raises the calibration adjustment by 0.1. The sum of decAjustSensibilitat and decAjust
		/// must stay strictly between -12 and 12. For example, with 11.5 and 0.4, the step to 0.5
		/// gives 12.0, so decAjust goes back to 0.4 and buttonOK is disabled until a later press
		/// lands inside the range.
		/// </summary>
		void buttonPlus_Click(object sender, EventArgs e)
		{
			decAjust = decAjust + 0.1m;

			labelAjust.Visible = true;
			labelAjust.Text = decAjust.ToString();
			labelSaved.Visible = false;

			if(decAjustSensibilitat + decAjust >= 12 || decAjustSensibilitat + decAjust <= -12)
			{
				MessageBox.Show(rm.GetString("ajuste sensibilidad"), rm.GetString("Atencion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				decAjust = decAjust - 0.1m;
				labelAjust.Text = decAjust.ToString();
				buttonOK.Enabled = false;
			}
			else
			{
				buttonOK.Enabled = true;
			}
		}

		/// <summary>
		/// Mirror of buttonPlus_Click, stepping down by 0.1 against the same limits of -12 and 12.
		/// </summary>
		void buttonLess_Click(object sender, EventArgs e)
		{
			decAjust = decAjust - 0.1m;

			labelAjust.Visible = true;
			labelAjust.Text = decAjust.ToString();
			labelSaved.Visible = false;

			if(decAjustSensibilitat + decAjust >= 12 || decAjustSensibilitat + decAjust <= -12)
			{
				MessageBox.Show(rm.GetString("ajuste sensibilidad"), rm.GetString("Atencion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				decAjust = decAjust + 0.1m;
				labelAjust.Text = decAjust.ToString();
				buttonOK.Enabled = false;
			}
			else
			{
				buttonOK.Enabled = true;
			}
		}

		/// <summary>
		/// Stores the interface letter in CSM.xml, keeps it in strInterface and sends frame "06E".
		/// XmlWriteConfiguration catches nothing, so a missing file or element throws here before
		/// the frame is sent.
		/// </summary>
		void ToolStripMenuItemEthernet_Click(object sender, EventArgs e)
		{
			XmlWriteConfiguration("Interface", "E");
			strInterface = "E";
			EnviaReportIterface("E");
		}

		void ToolStripMenuItemModem_Click(object sender, EventArgs e)
		{
			XmlWriteConfiguration("Interface", "M");
			strInterface = "M";
			EnviaReportIterface("M");
		}

		void ToolStripMenuItemWiFi_Click(object sender, EventArgs e)
		{
			XmlWriteConfiguration("Interface", "W");
			strInterface = "W";
			EnviaReportIterface("W");
		}

		void loopToolStripMenuItem_Click(object sender, EventArgs e)
		{
			XmlWriteConfiguration("Interface", "L");
			strInterface = "L";
			EnviaReportIterface("L");
		}

		/// <summary>
		/// PINs longer than four characters are refused and reset to "0000". Shorter or empty text
		/// is kept and later sent as is in frame 10.
		/// </summary>
		void textBoxSIMpin_Leave(object sender, EventArgs e)
		{
			if(textBoxSIMpin.Text.Length > 4)
			{
				MessageBox.Show(rm.GetString("numero pin"),rm.GetString("Atencion"),MessageBoxButtons.OK,MessageBoxIcon.Information);
				textBoxSIMpin.Focus();
				textBoxSIMpin.Text = "0000";
			}
		}
	
		/// <summary>
		/// Chooses which Pestanya method sets up buttonOK for the new tab. Index 0 is always
		/// calibration. Index 1 is the server tab unless boSerdat is set. Indices 2 and 3 are the
		/// interface tab in every case.
		/// </summary>
		void tabControlTA120_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (tabControlTA120.SelectedIndex)
			{
				case 0:
					PestanyaCalibrar();
					break;

				case 1:
					if (boSerdat)
					{
						// Ethernet is chosen only when no other interface flag is set. After that
						// the order is modem, Wi-Fi, loop. For example, boEthernet and boModem
						// both true picks modem. With no flag set, nothing is called and buttonOK
						// keeps its previous state.
						if (boEthernet && !boModem && !boWifi && !boLoop)
						{
							PestanyaEthernet();
						}
						else
						{
							if (boModem)
							{
								PestanyaModem();
							}
							else
							{
								if (boWifi)
								{
									PestanyaWifi();
								}
								else
								{
									if (boLoop)
									{
										PestanyaLoop();
									}
								}
							}
						}
					}
					else
					{
						PestanyaServer();
					}
					break;

				case 2:
					if (boSerdat)
					{
						if (boEthernet && !boModem && !boWifi && !boLoop)
						{
							PestanyaEthernet();
						}
						else
						{
							if (boModem)
							{
								PestanyaModem();
							}
							else
							{
								if (boWifi)
								{
									PestanyaWifi();
								}
								else
								{
									if (boLoop)
									{
										PestanyaLoop();
									}
								}
							}
						}
					}
					else
					{
						// Same choice as the boSerdat branch above, so index 2 behaves the same
						// whatever boSerdat is.
						if (boEthernet && !boModem && !boWifi && !boLoop)
						{
							PestanyaEthernet();
						}
						else
						{
							if (boModem)
							{
								PestanyaModem();
							}
							else
							{
								if (boWifi)
								{
									PestanyaWifi();
								}
								else
								{
									if (boLoop)
									{
										PestanyaLoop();
									}
								}
							}
						}
					}
					break;

				case 3:
					if (boEthernet && !boModem && !boWifi && !boLoop)
					{
						PestanyaEthernet();
					}
					else
					{
						if (boModem)
						{
							PestanyaModem();
						}
						else
						{
							if (boWifi)
							{
								PestanyaWifi();
							}
							else
							{
								if (boLoop)
								{
									PestanyaLoop();
								}
							}
						}
					}
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Prepares buttonOK for calibration. Saving is allowed only while boNivellNormal is set.
		/// </summary>
		void PestanyaCalibrar()
		{
			buttonOK.Text = rm.GetString("Guardar ajuste");
			buttonOK.BackColor = Color.FromArgb(51,153,255);
			if (boNivellNormal)
			{
				buttonOK.Enabled = true;
			}
			else
			{
				buttonOK.Enabled = false;
			}
			labelSaved.Text = "";
		}

		/// <summary>
		/// Refills the protocol list, then enables buttonOK only when the version is at least 1.20
		/// and panelServer is visible. The second test ANDs visibility onto the result of the
		/// version test.
		/// </summary>
		void PestanyaServer()
		{
			buttonOK.Text = rm.GetString("Guardar servidor");
			buttonOK.BackColor = Color.FromArgb(100, 153, 255);
			labelSaved.Text = "";
			OmpleProtocols();
			if (Decimal.Parse(strVersion, CultureInfo.InvariantCulture) < 1.20m)
			{
				buttonOK.Enabled = false;
			}
			else
			{
				buttonOK.Enabled = true;
			}
			if (!panelServer.Visible || !buttonOK.Enabled)
			{
				buttonOK.Enabled = false;
			}
			else
			{
				buttonOK.Enabled = true;
			}
		}

		/// <summary>
		/// Same rule as PestanyaServer, using panelEthernet.
		/// </summary>
		void PestanyaEthernet()
		{
			buttonOK.Text = rm.GetString("Guardar ethernet");
			buttonOK.BackColor = Color.FromArgb(150, 153, 255);
			labelSaved.Text = "";
			if (Decimal.Parse(strVersion, CultureInfo.InvariantCulture) < 1.20m)
			{
				buttonOK.Enabled = false;
			}
			else
			{
				buttonOK.Enabled = true;
			}
			if (!panelEthernet.Visible || !buttonOK.Enabled)
			{
				buttonOK.Enabled = false;
			}
			else
			{
				buttonOK.Enabled = true;
			}
		}

		/// <summary>
		/// Same rule as PestanyaServer, using panelModem.
		/// </summary>
		void PestanyaModem()
		{
			buttonOK.Text = rm.GetString("Guardar modem");
			buttonOK.BackColor = Color.FromArgb(200, 153, 255);
			labelSaved.Text = "";
			if (Decimal.Parse(strVersion, CultureInfo.InvariantCulture) < 1.20m)
			{
				buttonOK.Enabled = false;
			}
			else
			{
				buttonOK.Enabled = true;
			}
			if (!panelModem.Visible || !buttonOK.Enabled)
			{
				buttonOK.Enabled = false;
			}
			else
			{
				buttonOK.Enabled = true;
			}
		}

		/// <summary>
		/// Same rule as PestanyaServer, using panelWifi.
		/// </summary>
		void PestanyaWifi()
		{
			buttonOK.Text = rm.GetString("Guardar wifi");
			buttonOK.BackColor = Color.FromArgb(220, 153, 255);
			labelSaved.Text = "";
			if (Decimal.Parse(strVersion, CultureInfo.InvariantCulture) < 1.20m)
			{
				buttonOK.Enabled = false;
			}
			else
			{
				buttonOK.Enabled = true;
			}
			if (!panelWifi.Visible || !buttonOK.Enabled)
			{
				buttonOK.Enabled = false;
			}
			else
			{
				buttonOK.Enabled = true;
			}
		}

		/// <summary>
		/// Unlike the other interface tabs, Loop checks only panelLoop visibility and not the
		/// version.
		/// </summary>
		void PestanyaLoop()
		{
			buttonOK.Text = rm.GetString("Guardar Loop");
			buttonOK.BackColor = Color.FromArgb(150, 153, 255);
			if (!panelLoop.Visible)
			{
				buttonOK.Enabled = false;
			}
			else
			{
				buttonOK.Enabled = true;
			}
			labelSaved.Text = "";
		}

		/// <summary>
		/// Rebuilds the two protocol choices and puts the protocol shown in labelTA120Protocol into
		/// the edit text. EnviaReportServer7 sends "S" only if that text is exactly "Sentilo JSON",
		/// and "U" for anything else.
		/// </summary>
		void OmpleProtocols()
		{
			comboBoxProtocol.Items.Clear();
			comboBoxProtocol.Items.Add("Sentilo JSON");
			comboBoxProtocol.Items.Add("UltraLight 2.0");

			// Text is cleared first so that SelectedText replaces an empty edit text rather than
			// being inserted into the old one.
			comboBoxProtocol.Text = "";
			comboBoxProtocol.SelectedText = labelTA120Protocol.Text;
		}

		void ToolStripMenuItemPassword_Click(object sender, EventArgs e)
		{
			FormPass dlg = new FormPass();

			dlg.MyParentForm = this;    // el this indica l'instancia del formuario
			// ShowDialog blocks until the password dialog is closed.
			dlg.ShowDialog();

		}


		/// <summary>
		/// Rewrites CSM.xml with the keys Culture, COM, Interface and Hash in that order. The
		/// current values are read first, because creating the XmlTextWriter replaces the file.
		/// Keys that were missing or unreadable are written as empty elements.
		/// </summary>
		public void CreaXMLnou()
		{
			string strLand = "";
			string strCOM = "";
			// This local hides the strInterface field, so the field is neither read nor changed
			// here.
			string strInterface = "";
			string strHash = "";
			
			string XMLfitxer = strAppDataPath + "\\CSM.xml";

			strLand = XmlReadConfiguration("Culture");
			strCOM = XmlReadConfiguration("COM");
			strInterface = XmlReadConfiguration("Interface");
			strHash = XmlReadConfiguration("Hash");

			XmlTextWriter textWriter = new XmlTextWriter(XMLfitxer, null);
			textWriter.Formatting = Formatting.Indented;
			textWriter.WriteStartDocument();
			textWriter.WriteStartElement("configuration");
			try
			{
				textWriter.WriteElementString("Culture", strLand);
				textWriter.WriteElementString("COM", strCOM);
				textWriter.WriteElementString("Interface", strInterface);
				textWriter.WriteElementString("Hash", strHash);

				textWriter.WriteEndElement();
				textWriter.WriteEndDocument();
				textWriter.Flush();
				textWriter.Close();
			}
			catch
			{
			}

		}

		/// <summary>
		/// Returns the MD5 of the ASCII bytes of text as 32 lowercase hex digits. Characters
		/// outside ASCII are encoded as '?', so different non-ASCII inputs can give the same hash.
		/// </summary>
		public static string MD5Hash(string text)
		{
			MD5 md5 = new MD5CryptoServiceProvider();

			//compute hash from the bytes of text  
			md5.ComputeHash(ASCIIEncoding.ASCII.GetBytes(text));

			//get hash result after compute it  
			byte[] result = md5.Hash;

			StringBuilder strBuilder = new StringBuilder();
			for (int i = 0; i < result.Length; i++)
			{
				//change it into 2 hexadecimal digits  
				//for each byte  
				strBuilder.Append(result[i].ToString("x2"));
			}

			return strBuilder.ToString();
		}
		
		void dataGridViewWiFi_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Row index -1 is the header row, so clicking a header does not change the ESSID.
			if (e.RowIndex >= 0)
			{
				// Picking a row copies its ESSID (column 0) into textBoxESSID, which
				// EnviaReportWiFi1 sends as frame 12.
				textBoxESSID.Text = dataGridViewWiFi[0,e.RowIndex].Value.ToString();
			}
		}

		void dataGridViewWiFi_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Paints green the row whose ESSID equals the text in textBoxESSID.
			if(dataGridViewWiFi[0, e.RowIndex].Value.Equals(textBoxESSID.Text)) 
			{
			   e.CellStyle.BackColor = Color.Green;
			   e.CellStyle.SelectionBackColor = Color.Green;
			   // Tornar a seleccionar la fila la torna a pintar, i sense fi.
			   if (!dataGridViewWiFi.Rows[e.RowIndex].Selected)
			   {
			       dataGridViewWiFi.Rows[e.RowIndex].Selected = true;
			   }
			}
		}

		void checkBoxWiFiDHCP_CheckedChanged(object sender, EventArgs e)
		{
		    // With DHCP on, the manual IP fields are locked. Their values are still sent in frames
		    // 15 to 18.
		    if (checkBoxWiFiDHCP.Checked)
		    {
		        panelWiFiIPmanual.Enabled = false;
		    }
		    else
		    {
		        panelWiFiIPmanual.Enabled = true;
		    }

		}

		void checkBoxEthernetDHCP_CheckedChanged(object sender, EventArgs e)
		{
		    if (checkBoxEthernetDHCP.Checked)
		    {
		        panelEthernetIPmanual.Enabled = false;
		    }
		    else
		    {
		        panelEthernetIPmanual.Enabled = true;
		    }
		}

		/// <summary>
		/// Clears the list and shows the searching label while the scan request is sent and
		/// RebreDades runs once.
		/// </summary>
		void buttonReloadWiFi_Click(object sender, EventArgs e)
		{
			dataGridViewWiFi.Rows.Clear();
			dataGridViewWiFi.Refresh();
			Cursor = Cursors.WaitCursor;
			labelSearching.Text = rm.GetString("Buscando");
			labelSearching.Visible = true;
			DemanaScanWifi();
			labelSearching.Visible = false;
			Cursor = Cursors.Default;
		}
		
		/// <summary>
		/// Fills the Wi-Fi grid from scan text. ESSIDs are the quoted strings, and each "Quality:"
		/// value is paired by position with the ESSID of the same order. Any parse error shows the
		/// error label and leaves timer1 running.
		/// </summary>
		void Llista_les_wifis(string strStringCapturat)
		{
			string[] strFields = null;
			string[] strQuality;
			int i = 0;
			int QualitatInt = 0;

			labelSaved.Text = "";
			
			try
			{
				// netejar la taula
				dataGridViewWiFi.Rows.Clear();

				// Omplir columna "ESSID"
				strFields = strStringCapturat.Split(new char[] { '"' });
				// After splitting on '"', the odd indexes are the quoted texts. For example,
				// ESSID:"A" x ESSID:"B" gives pieces 1 and 3, which are A and B.
				for (i = 1; i < strFields.Length; i += 2)
				{
					dataGridViewWiFi.Rows.Add(strFields[i]);
				}
				
	            // Omplir columna "Quality"
				string[] strSplit = Regex.Split(strStringCapturat, "Quality:");
				for (i = 1; i < strSplit.Length; i++)
				{
					// Takes the first seven characters after "Quality:" and keeps the part before
					// '/'. For example, "45/70  " gives 45. A piece shorter than seven characters
					// throws into the catch.
					strQuality = (strSplit[i].Substring(0, 7)).Split(new char[] { '/' });
					QualitatInt = Convert.ToInt16(strQuality[0]);
					// Row i-1 is the row added for the i-th quoted string. More quality values
					// than ESSIDs throws into the catch.
					dataGridViewWiFi[1, i-1].Value = QualitatInt;
					
					// omplir columna imatges
					if (QualitatInt < 20)
					{
						dataGridViewWiFi[2, i-1].Value = imageList1.Images[0];
					}
					else
					{
						if (QualitatInt < 40)
						{
							dataGridViewWiFi[2, i-1].Value = imageList1.Images[1];
						}
						else
						{
							if (QualitatInt < 60)
							{
								dataGridViewWiFi[2, i-1].Value = imageList1.Images[2];
							}
							else
							{
								if (QualitatInt < 80)
								{
									dataGridViewWiFi[2, i-1].Value = imageList1.Images[3];
								}
								else
								{
									dataGridViewWiFi[2, i-1].Value = imageList1.Images[4];
								}							
							}
						}
					}
				}
				
				// fer sort 
				dataGridViewWiFi.Sort(dataGridViewWiFi.Columns[1], ListSortDirection.Ascending);
				
				timer1.Stop();
			}
			catch
			{
				labelSaved.Text = rm.GetString("Error en el listado de wifis").ToUpper();
			}
		}

		/// <summary>
		/// Returns the inner text of the named child of the root of CSM.xml. It returns "" if the
		/// file cannot be loaded or the element does not exist.
		/// </summary>
		public string XmlReadConfiguration(string strClau)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(strAppDataPath + "\\CSM.xml");
				return doc.DocumentElement[strClau].InnerText;
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Loads, edits and saves CSM.xml. The element must already exist, so CreaXMLnou or an
		/// existing file has to supply every key.
		/// </summary>
		public void XmlWriteConfiguration(string strClau, string strValor)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(strAppDataPath + "\\CSM.xml");
			doc.DocumentElement[strClau].InnerText = strValor;
			doc.Save(strAppDataPath + "\\CSM.xml");
		}

		void DemanaScanWifi()
		{
			EnviaReportComando('s');
			RebreDades();
		}

		// Cada trama: byte 2, la lletra de la comanda, el text i byte 3. Només la resposta
		// a aquesta comanda torna a posar boBenRebut.
		void EnviaReport(char chComanda, string strText)
		{
			boBenRebut = false;
			// For example, EnviaReport('C', "06E") writes 6 bytes: 2, 'C', '0', '6', 'E', 3.
			// Non-ASCII characters in strText go out as '?'.
			byte[] byTrama = Encoding.ASCII.GetBytes((char)2 + chComanda.ToString() + strText + (char)3);
			serialConnection1.Write(byTrama, 0, byTrama.Length);
		}

		void EnviaReportComando(char chComanda)
		{
			EnviaReport(chComanda, "");
		}

		void EnviaReportAjust()
		{
			// Invariant culture keeps '.' as the decimal separator. For example, -0.3 is sent as
			// "-0.3".
			EnviaReport('A', decAjust.ToString(CultureInfo.InvariantCulture));
		}

		void EnviaReportServer1()
		{
			EnviaReport('C', "01" + textBoxLinkData.Text);
		}

		void EnviaReportServer2()
		{
			EnviaReport('C', "02" + textBoxLinkOrder.Text);
		}

		void EnviaReportServer3()
		{
			EnviaReport('C', "03" + textBoxHost.Text);
		}

		void EnviaReportServer4()
		{
			EnviaReport('C', "04" + textBoxToken.Text);
		}

		void EnviaReportServer5()
		{
			// The period value is sent as an integer with no padding. For example, 60 gives
			// "0560".
			EnviaReport('C', "05" + Convert.ToInt32(numericUpDownTpsPro.Value));
		}

		void EnviaReportServer6()
		{
			// The flag is inverted: ticked sends "110" and unticked sends "111".
			EnviaReport('C', "11" + (checkBoxUnderRangeOverLoad.Checked ? "0" : "1"));
		}

		void EnviaReportServer7()
		{
			EnviaReport('C', "19" + (comboBoxProtocol.Text == "Sentilo JSON" ? "S" : "U"));
		}

		void EnviaReportServer8()
		{
			// The port is padded to five digits. For example, 80 gives "2000080".
			EnviaReport('C', "20" + Convert.ToInt32(numericUpDownPort.Value).ToString("00000"));
		}

		void EnviaReportModem1()
		{
			EnviaReport('C', "07" + textBoxAPN.Text);
		}

		void EnviaReportModem2()
		{
			EnviaReport('C', "08" + textBoxAPNuser.Text);
		}

		void EnviaReportModem3()
		{
			EnviaReport('C', "09" + textBoxAPNpass.Text);
		}

		void EnviaReportModem4()
		{
			EnviaReport('C', "10" + textBoxSIMpin.Text);
		}

		static string Adreca(NumericUpDown nud1, NumericUpDown nud2, NumericUpDown nud3, NumericUpDown nud4)
		{
			return nud1.Value + "." + nud2.Value + "." + nud3.Value + "." + nud4.Value;
		}

		void EnviaReportEthernet1()
		{
			EnviaReport('C', "14" + (checkBoxEthernetDHCP.Checked ? "1" : "0"));
		}

		void EnviaReportEthernet2()
		{
			EnviaReport('C', "15" + Adreca(numericUpDownEthernetGateway1, numericUpDownEthernetGateway2, numericUpDownEthernetGateway3, numericUpDownEthernetGateway4));
		}

		void EnviaReportEthernet3()
		{
			EnviaReport('C', "16" + Adreca(numericUpDownEthernetIP1, numericUpDownEthernetIP2, numericUpDownEthernetIP3, numericUpDownEthernetIP4));
		}

		void EnviaReportEthernet4()
		{
			EnviaReport('C', "17" + Adreca(numericUpDownEthernetSubnet1, numericUpDownEthernetSubnet2, numericUpDownEthernetSubnet3, numericUpDownEthernetSubnet4));
		}

		void EnviaReportEthernet5()
		{
			EnviaReport('C', "18" + Adreca(numericUpDownEthernetDNS1, numericUpDownEthernetDNS2, numericUpDownEthernetDNS3, numericUpDownEthernetDNS4));
		}

		void EnviaReportWiFi1()
		{
			EnviaReport('C', "12" + textBoxESSID.Text);
		}

		void EnviaReportWiFi2()
		{
			// Uses the same code 14 as EnviaReportEthernet1, with the Wi-Fi DHCP checkbox.
			EnviaReport('C', "14" + (checkBoxWiFiDHCP.Checked ? "1" : "0"));
		}

		void EnviaReportWiFi3()
		{
			EnviaReport('C', "15" + Adreca(numericUpDownWiFiGateway1, numericUpDownWiFiGateway2, numericUpDownWiFiGateway3, numericUpDownWiFiGateway4));
		}

		void EnviaReportWiFi4()
		{
			EnviaReport('C', "16" + Adreca(numericUpDownWiFiIP1, numericUpDownWiFiIP2, numericUpDownWiFiIP3, numericUpDownWiFiIP4));
		}

		void EnviaReportWiFi5()
		{
			EnviaReport('C', "17" + Adreca(numericUpDownWiFiSubnet1, numericUpDownWiFiSubnet2, numericUpDownWiFiSubnet3, numericUpDownWiFiSubnet4));
		}

		void EnviaReportWiFi6()
		{
			EnviaReport('C', "18" + Adreca(numericUpDownWiFiDNS1, numericUpDownWiFiDNS2, numericUpDownWiFiDNS3, numericUpDownWiFiDNS4));
		}

		void EnviaReportWiFi7()
		{
			EnviaReport('C', "13" + TextBoxPassword.Text);
		}

		void EnviaReportLoop1()
		{
			EnviaReport('C', "05" + Convert.ToInt32(numericUpDownTpsProLoop.Value));
		}

		void EnviaReportIterface(string strInterficie)
		{
			// Frame 06 carries the interface letter: E, M, W or L from the menu items.
			EnviaReport('C', "06" + strInterficie);
		}

	}

}
