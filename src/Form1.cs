/*
 * Runs a Windows Forms window that talks to a connected device over a serial port. It opens the
 * port named in the XML configuration, queries the device with single-character commands, and
 * fills labels, tabs and settings controls from the framed replies. Every reply goes through
 * RebrePaquet, which calls ReadPaquet to collect one frame that starts with byte 2 and whose
 * second byte names the reply type, then decodes fixed byte positions or CR LF separated fields
 * into fields and controls. The query order in Form1_Shown matters: the 'H' reply sets the
 * interface flags that decide which tabs stay and which MAC query follows, and the 'I' reply sets
 * strVersion, which later length and layout decisions parse. After setup the same handler loops on
 * the UI thread reading replies until FormClosing sets boAtura, while Retard and ReadPaquet call
 * Application.DoEvents so the window keeps handling events.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

using System.Windows.Forms;
using System.Resources;
using System.Management;

using System.Net.NetworkInformation;
using System.Diagnostics;


namespace SensorManager
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Looks up the localized texts for message boxes and labels by key, from the resources
        /// named SensorManager.Strings in this assembly.
        /// </summary>
        public ResourceManager rm = new ResourceManager("SensorManager.Strings", typeof(Form1).Assembly);
        /// <summary>
        /// Language code read from the configuration in the constructor; the Help handler picks the
        /// PDF by it, and any code other than en, es, ca, fr or pt falls back to English.
        /// </summary>
        string culture;
        string strStartupPath;
        string strAppDataPath;
        string strInterface;
        string strModel;
        /// <summary>
        /// Firmware version text from the 'I' reply. It starts empty, and every Decimal.Parse of it
        /// before an 'I' reply has been decoded throws, which is why Form1_Shown asks for 'I'
        /// before 'P'.
        /// </summary>
        string strVersion = "";
        string strSerial;
        string strAjustSensibilitat;
        /// <summary>
        /// Sensitivity adjustment parsed from bytes 22-26 of the 'I' reply with the invariant
        /// culture, so a dot is the decimal separator whatever the system language.
        /// </summary>
        decimal decAjustSensibilitat;
        /// <summary>
        /// Offset added to every level shown from an 'S' reply; while it keeps its default of 0,
        /// the level is shown as received.
        /// </summary>
        decimal decAjust;
        int intBatteryLevel;
        int intCoverageLevel;
        /// <summary>
        /// Interface and option flags rebuilt from scratch by each 'H' reply; they decide which
        /// tabs Form1_Shown removes, whether the MAC is asked with 'M' or 'W', and whether battery
        /// and coverage icons are drawn.
        /// </summary>
        bool boEthernet;
        bool boModem;
        bool boWifi;
        bool boLoop;
        bool boBat;
        bool boRAM;
        bool boNivellNormal;
        /// <summary>
        /// Set while decoding field 3 of a 'P' reply when the host name contains either of two
        /// fixed keywords, in which case the server tab is removed; cleared for each character that
        /// does not match.
        /// </summary>
        bool boSerdat;
        /// <summary>
        /// Set by the 'v', 'o' and 'O' replies to record that the device answered one of them.
        /// </summary>
        bool boBenRebut;
        /// <summary>
        /// Stop flag for the reply loop at the end of Form1_Shown; FormClosing sets it while the
        /// port is open.
        /// </summary>
        bool boAtura;
        public bool boPassword;
        /// <summary>
        /// Dotted address texts built one character at a time from fields 15-18 of the 'P' reply
        /// and then split on '.'. They are fields and are not cleared before decoding, so they
        /// start empty only for the first 'P' reply.
        /// </summary>
        string strAuxiGateway = "";
        string strAuxiIP = "";
        string strAuxiMask = "";
        string strAuxiDNS = "";
        string[] strSplitAuxiGateway;
        string[] strSplitAuxiIP;
        string[] strSplitAuxiMask;
        string[] strSplitAuxiDNS;
        /// <summary>
        /// Whole 's' reply as text, from which the WiFi scan grid is built.
        /// </summary>
        string strRespostaModulWifi;

        /// <summary>
        /// Only prepares paths, the configured culture and the image lists; no serial traffic
        /// happens until the form is shown.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            strStartupPath = Application.StartupPath;
            strAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // CreateDirectory does nothing when the folder already exists; this folder is where
            // GuardaAjustament_TXT appends its log.
            System.IO.Directory.CreateDirectory(strAppDataPath);
            culture = XmlReadConfiguration("Culture");

            // Les imatges de bateria, cobertura i wifi no hi són: es posen imatges en blanc.
            for (int i = 0; i < 19; i++)
            {
                // Adds 5 blank 16x16 bitmaps to imageList1 and 19 to imageList2. RebrePaquet picks
                // imageList2 entries 4 to 18 for battery and coverage icons, and these 19 entries
                // make those indexes exist when the list starts empty.
                if (i < 5)
                {
                    imageList1.Images.Add(new Bitmap(16, 16));
                }
                imageList2.Images.Add(new Bitmap(16, 16));
            }
        }

        /// <summary>
        /// Runs the whole device session on the UI thread: opens the port, queries hardware,
        /// identity and settings, removes the tabs for absent interfaces, then loops reading
        /// replies until boAtura is set, and finally closes the port and the form. The handler does
        /// not return until that loop ends, so the window depends on the DoEvents calls in Retard
        /// and ReadPaquet to handle input meanwhile.
        /// </summary>
        void Form1_Shown(object sender, EventArgs e)
        {
            // Runs before the port name is read from the configuration below.
            CreaXMLnou();
            try
            {
                // The port name comes from the 'COM' configuration key. If setting it or opening
                // fails, a message is shown and the method returns with the port closed, so no
                // query is sent and FormClosing lets the window close normally.
                serialConnection1.PortName = XmlReadConfiguration("COM");
                serialConnection1.Open();
            }
            catch
            {
                MessageBox.Show(rm.GetString("error de comunicacion"), rm.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // '0' is sent first, and 500 ms later the input buffer is emptied, so any bytes
            // waiting before the queries are discarded and cannot be taken as the reply to 'H'.
            EnviaReportComando('0');
            Retard(500);
            serialConnection1.DiscardInBuffer();
            // 'H' must come first: its reply sets boModem, boWifi and the other flags used just
            // below.
            EnviaReportComando('H');
            RebreDades();
            // 'I' fills strVersion; ReadPaquet and RebrePaquet parse it to size and decode the 'P'
            // reply, so asking 'P' before it would fail on an empty version.
            EnviaReportComando('I');
            RebreDades();
            EnviaReportComando('P');
            RebreDades();
            // Only one MAC query is sent; when both the modem and WiFi flags are set, the modem
            // query is the one used. With neither, labelNumMAC keeps the text from the 'I' reply.
            if (boModem)
            {
                EnviaReportComando('M');
                RebreDades();
            }
            else if (boWifi)
            {
                EnviaReportComando('W');
                RebreDades();
            }

            // Pages are removed rather than hidden, and removing a page shifts the indexes of the
            // pages after it, which matters to code that uses SelectedIndex or TabPages[0].
            if (!boModem)
            {
                tabControlTA120.TabPages.Remove(tabPageModem);
            }
            if (!boEthernet)
            {
                tabControlTA120.TabPages.Remove(tabPageEthernet);
            }
            if (!boWifi)
            {
                tabControlTA120.TabPages.Remove(tabPageWiFi);
            }
            if (!boLoop)
            {
                tabControlTA120.TabPages.Remove(tabPageLoop);
            }
            PestanyaCalibrar();

            EnviaReportComando('1');
            // After '1' the method only reads: each pass waits for one reply through RebreDades,
            // up to the timeouts inside ReadPaquet plus RebrePaquet's own 3 s retry window, then
            // pauses 1 s. The result is ignored, so a timeout just starts the next pass.
            while (!boAtura)
            {
                RebreDades();
                Retard(1000);
            }
            // Reached only once boAtura is set. Closing the port first makes the following Close
            // pass through FormClosing without being cancelled.
            serialConnection1.Close();
            Close();
        }

        /// <summary>
        /// Turns a close request during a session into a stop request: the close is cancelled,
        /// boAtura ends the loop in Form1_Shown, and '0' is sent to the device. Form1_Shown then
        /// closes the port and calls Close again, which this handler lets through. If the port
        /// never opened, the form closes at once.
        /// </summary>
        void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Amb el port obert, la finestra es tanca quan el bucle de lectura ha acabat.
            if (serialConnection1.IsOpen)
            {
                e.Cancel = true;
                boAtura = true;
                try
                {
                    EnviaReportComando('0');
                }
                catch
                {
                    // Sense sensor, el bucle s'acaba igualment.
                }
            }
        }

        /// <summary>
        /// Reads and applies one reply, passing null as RebrePaquet's parameter, and returns its
        /// received flag.
        /// </summary>
        bool RebreDades()
        {
            return RebrePaquet(null);
        }

        /// <summary>
        /// True while fewer than ms milliseconds have passed since startTicks. Ticks are 100 ns, so
        /// 3000 ms is 30,000,000 ticks; DateTime.Now is wall-clock time, so a clock change during a
        /// wait shortens or lengthens it.
        /// </summary>
        bool myTimer(long startTicks, int ms)
        {
            return DateTime.Now.Ticks - startTicks < ms * TimeSpan.TicksPerMillisecond;
        }

        /// <summary>
        /// Waits ms milliseconds without freezing the window: it polls in 10 ms sleeps and calls
        /// Application.DoEvents each time, so clicks and the close handler can run during the wait
        /// and re-enter this form's code.
        /// </summary>
        void Retard(int ms)
        {
            long LastDateTime = DateTime.Now.Ticks;
            while (myTimer(LastDateTime, ms))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Appends one line to Ajustaments.txt in the application data folder: the current date and
        /// time, a tab, 'T' followed by strSerial, a tab, then the given text. strSerial is null
        /// until an 'I' reply is decoded, and concatenating null leaves just 'T'.
        /// </summary>
        void GuardaAjustament_TXT(string strText)
        {
            System.IO.File.AppendAllText(strAppDataPath + "\\Ajustaments.txt", DateTime.Now.ToString() + "\tT" + strSerial + "\t" + strText + Environment.NewLine);
        }

        /// <summary>
        /// Reads one framed reply from the serial port and applies it to form state according to
        /// the command byte at index 1. Returns true whenever any bytes arrived, even if the
        /// command byte is unknown or the 'P' branch failed inside; returns false on timeout or
        /// when an 'H', 'I', 'S' or 's' payload fails to parse.
        /// </summary>
        private bool RebrePaquet(byte[] ByPaquet)
        {
            // A fresh 6000-byte buffer for each reply, so every byte ReadPaquet does not fill
            // reads as 0 when a decoder looks past the end of a short frame. Index 0 holds the
            // start byte 2, index 1 the reply type, and the payload starts at index 2.
            byte[] byDataRead = new byte[6000];

            string strValorTemp = "";
            string strBatTemp = "";
            string strCobTemp = "";
            string strTpsPro = "";
            string strPortTemp = "";
            string strOverRange = "";
            string strDHCP = "";
            string strProtocol = "";
            int intSeparador = 0;
            long lngBytesRead;

            // ReadPaquet returns 250 for a complete frame and 0 otherwise, never a real byte
            // count. A 0 is retried for up to 3 s from here, on top of the timeouts inside
            // ReadPaquet.
            lngBytesRead = ReadPaquet(byDataRead);
            long LastDateTime = DateTime.Now.Ticks;

            while (lngBytesRead == 0 && myTimer(LastDateTime, 3000) == true)
            {
                lngBytesRead = ReadPaquet(byDataRead);
            }

            if (lngBytesRead > 0)
            {
                // Selects the decoder by the reply type at index 1; a type with no case, such as
                // 'T', falls through and still counts as received.
                switch (byDataRead[1])
                {
                    case (byte)'H':
                        try
                        {
                            // All six flags are cleared first so each 'H' reply describes the
                            // hardware by itself, with nothing carried over from an earlier reply.
                            boEthernet = false;
                            boModem = false;
                            boWifi = false;
                            boLoop = false;
                            boBat = false;
                            boRAM = false;

                            // Bytes 3 to 6 are letter slots: byte 3 accepts E, M, W, L, B or R,
                            // and each following slot drops the first letter the previous one
                            // accepted, so Ethernet is recognised only in byte 3 and the modem
                            // only in bytes 3 or 4. For example 'M', 'B', 'R', 0 sets boModem,
                            // boBat and boRAM and leaves the rest cleared.
                            if (byDataRead[3] == (byte)'E') { boEthernet = true; }
                            if (byDataRead[3] == (byte)'M') { boModem = true; }
                            if (byDataRead[3] == (byte)'W') { boWifi = true; }
                            if (byDataRead[3] == (byte)'L') { boLoop = true; }
                            if (byDataRead[3] == (byte)'B') { boBat = true; }
                            if (byDataRead[3] == (byte)'R') { boRAM = true; }
                            if (byDataRead[4] == (byte)'M') { boModem = true; }
                            if (byDataRead[4] == (byte)'W') { boWifi = true; }
                            if (byDataRead[4] == (byte)'L') { boLoop = true; }
                            if (byDataRead[4] == (byte)'B') { boBat = true; }
                            if (byDataRead[4] == (byte)'R') { boRAM = true; }
                            if (byDataRead[5] == (byte)'W') { boWifi = true; }
                            if (byDataRead[5] == (byte)'L') { boLoop = true; }
                            if (byDataRead[5] == (byte)'B') { boBat = true; }
                            if (byDataRead[5] == (byte)'R') { boRAM = true; }
                            if (byDataRead[6] == (byte)'L') { boLoop = true; }
                            if (byDataRead[6] == (byte)'B') { boBat = true; }
                            if (byDataRead[6] == (byte)'R') { boRAM = true; }
                        }
                        catch
                        {
                            return false;
                        }
                        break;
                    case (byte)'I':
                        try
                        {
                            // Model text is bytes 3-7 with trailing spaces removed; bytes 8, 14,
                            // 21 and 27 sit between the fields and are skipped.
                            strModel = "" + (char)byDataRead[3] + (char)byDataRead[4] + (char)byDataRead[5] + (char)byDataRead[6] + (char)byDataRead[7];
                            strModel = strModel.TrimEnd();
                            labelTA120Model.Text = strModel;
                            // Version is bytes 9-13 kept untrimmed; the Decimal.Parse calls on it
                            // accept surrounding white space, so a value such as '1.20 ' still
                            // compares as 1.20.
                            strVersion = "" + (char)byDataRead[9] + (char)byDataRead[10] + (char)byDataRead[11] + (char)byDataRead[12] + (char)byDataRead[13];
                            labelFirmware.Text = strVersion;
                            // Serial is bytes 15-20 and is shown with a 'T' prefix, the same
                            // prefix GuardaAjustament_TXT writes.
                            strSerial = "" + (char)byDataRead[15] + (char)byDataRead[16] + (char)byDataRead[17] + (char)byDataRead[18] + (char)byDataRead[19] + (char)byDataRead[20];
                            labelTA120Serial.Text = "T" + strSerial;
                            strAjustSensibilitat = "" + (char)byDataRead[22] + (char)byDataRead[23] + (char)byDataRead[24] + (char)byDataRead[25] + (char)byDataRead[26];
                            // If this parse throws, model, version and serial are already set; the
                            // catch then shows both group boxes and reports failure, leaving the
                            // MAC label unchanged.
                            decAjustSensibilitat = Decimal.Parse(strAjustSensibilitat, System.Globalization.CultureInfo.InvariantCulture);
                            // MAC text from the 17 characters in bytes 28-44; the 'M' or 'W' reply
                            // may replace it later.
                            labelNumMAC.Text = "" + (char)byDataRead[28] + (char)byDataRead[29] + (char)byDataRead[30] + (char)byDataRead[31] + (char)byDataRead[32] + (char)byDataRead[33] + (char)byDataRead[34] + (char)byDataRead[35] + (char)byDataRead[36] + (char)byDataRead[37] + (char)byDataRead[38] + (char)byDataRead[39] + (char)byDataRead[40] + (char)byDataRead[41] + (char)byDataRead[42] + (char)byDataRead[43] + (char)byDataRead[44];
                        }
                        catch
                        {
                            groupBoxSensor.Visible = true;
                            groupBoxNet.Visible = true;
                            return false;
                        }
                        break;
                    case (byte)'S':
                        try
                        {
                            // Byte 2 '<' marks an abnormal level: boNivellNormal is cleared and
                            // the plus and minus buttons disabled, but only while the first tab
                            // page is enabled. Any other byte 2 counts as a normal level and
                            // re-enables those buttons.
                            if (byDataRead[2] == '<')
                            {
                                if (tabControlTA120.TabPages[0].Enabled == true)
                                {
                                    boNivellNormal = false;
                                    buttonPlus.Enabled = false;
                                    buttonLess.Enabled = false;
                                    labelSat.Text = "v";
                                    labelUnd.Visible = true;
                                }
                            }
                            else
                            {
                                boNivellNormal = true;
                                // The OK button stays disabled on firmware below 1.20. If no 'I'
                                // reply has set strVersion, Decimal.Parse throws and the catch
                                // hides the tab control. On the settings pages the Pestanya
                                // methods enable it, as the password allows.
                                if (Decimal.Parse(strVersion, System.Globalization.CultureInfo.InvariantCulture) < 1.20m)
                                {
                                    buttonOK.Enabled = false;
                                }
                                else if (tabControlTA120.SelectedIndex == 0)
                                {
                                    buttonOK.Enabled = true;
                                }
                                buttonPlus.Enabled = true;
                                buttonLess.Enabled = true;
                                labelUnd.Visible = false;
                            }
                            // labelSat's visibility is decided here alone: shown with '^' when
                            // byte 3 is '^', hidden for any other byte.
                            if (byDataRead[3] == '^')
                            {
                                labelSat.Text = "^";
                                labelSat.Visible = true;
                            }
                            else
                            {
                                labelSat.Visible = false;
                            }
                            // Level text is bytes 4-8; a leading '0' is dropped and the rest
                            // parsed with the invariant culture before decAjust is added. For
                            // example '045.3' becomes 45.3, and with decAjust 0.5 the label shows
                            // 45.8 written with the current culture's decimal separator.
                            strValorTemp = "" + (char)byDataRead[4] + (char)byDataRead[5] + (char)byDataRead[6] + (char)byDataRead[7] + (char)byDataRead[8];
                            if (strValorTemp.Substring(0, 1) == "0")
                            {
                                strValorTemp = strValorTemp.Substring(1, 4);
                            }
                            labelValors.Text = (Decimal.Parse(strValorTemp, System.Globalization.CultureInfo.InvariantCulture) + decAjust).ToString();
                            // Battery percentage is bytes 12-14, so '065' gives 65; the tooltip is
                            // set on every 'S' reply, but the icon changes only when the 'H' reply
                            // set boBat.
                            strBatTemp = "" + (char)byDataRead[12] + (char)byDataRead[13] + (char)byDataRead[14];
                            intBatteryLevel = Convert.ToInt32(strBatTemp);
                            pictureBoxBat.Visible = true;
                            toolTip1.SetToolTip(pictureBoxBat, intBatteryLevel + " %");
                            if (boBat == true)
                            {
                                // Battery icons use imageList2 entries 8 down to 4 for more than
                                // 80, 60, 40, 20 and the rest; 65 picks entry 7, and exactly 80
                                // also picks entry 7 because each test is strictly greater.
                                if (intBatteryLevel > 80)
                                {
                                    pictureBoxBat.Image = imageList2.Images[8];
                                }
                                else
                                {
                                    if (intBatteryLevel > 60)
                                    {
                                        pictureBoxBat.Image = imageList2.Images[7];
                                    }
                                    else
                                    {
                                        if (intBatteryLevel > 40)
                                        {
                                            pictureBoxBat.Image = imageList2.Images[6];
                                        }
                                        else
                                        {
                                            if (intBatteryLevel > 20)
                                            {
                                                pictureBoxBat.Image = imageList2.Images[5];
                                            }
                                            else
                                            {
                                                if (intBatteryLevel <= 20)
                                                {
                                                    pictureBoxBat.Image = imageList2.Images[4];
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Modem coverage is read only from firmware 1.20 on, from bytes 17-19,
                            // with the same 80/60/40/20 steps mapped to entries 13 down to 9. This
                            // block and the WiFi block both write pictureBoxCoverage, so with both
                            // flags set the WiFi result is the one left showing.
                            if (Decimal.Parse(strVersion, System.Globalization.CultureInfo.InvariantCulture) >= 1.20m && boModem == true)
                            {
                                strCobTemp = "" + (char)byDataRead[17] + (char)byDataRead[18] + (char)byDataRead[19];
                                intCoverageLevel = Convert.ToInt32(strCobTemp);
                                toolTip1.SetToolTip(pictureBoxCoverage, intCoverageLevel + " %");
                                if (intCoverageLevel > 80)
                                {
                                    pictureBoxCoverage.Image = imageList2.Images[13];
                                }
                                else
                                {
                                    if (intCoverageLevel > 60)
                                    {
                                        pictureBoxCoverage.Image = imageList2.Images[12];
                                    }
                                    else
                                    {
                                        if (intCoverageLevel > 40)
                                        {
                                            pictureBoxCoverage.Image = imageList2.Images[11];
                                        }
                                        else
                                        {
                                            if (intCoverageLevel > 20)
                                            {
                                                pictureBoxCoverage.Image = imageList2.Images[10];
                                            }
                                            else
                                            {
                                                if (intCoverageLevel <= 20)
                                                {
                                                    pictureBoxCoverage.Image = imageList2.Images[9];
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // WiFi coverage needs firmware 3.00 or later and reads bytes 22-24,
                            // inside the 27-byte frame ReadPaquet collects for these versions. Its
                            // steps are 80, 60 and 30, mapped to entries 18, 17, 16 and 14; entry
                            // 15 is not chosen here. For example 45 gives entry 16.
                            if (Decimal.Parse(strVersion, System.Globalization.CultureInfo.InvariantCulture) >= 3.00m && boWifi == true)
                            {
                                strCobTemp = "" + (char)byDataRead[22] + (char)byDataRead[23] + (char)byDataRead[24];
                                intCoverageLevel = Convert.ToInt32(strCobTemp);
                                toolTip1.SetToolTip(pictureBoxCoverage, intCoverageLevel + " %");
                                if (intCoverageLevel > 80)
                                {
                                    pictureBoxCoverage.Image = imageList2.Images[18];
                                }
                                else
                                {
                                    if (intCoverageLevel > 60)
                                    {
                                        pictureBoxCoverage.Image = imageList2.Images[17];
                                    }
                                    else
                                    {
                                        if (intCoverageLevel > 30)
                                        {
                                            pictureBoxCoverage.Image = imageList2.Images[16];
                                        }
                                        else
                                        {
                                            if (intCoverageLevel <= 30)
                                            {
                                                pictureBoxCoverage.Image = imageList2.Images[14];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // Any parse or index failure, including an empty strVersion, hides the
                            // whole tab control and reports failure.
                            tabControlTA120.Visible = false;
                            return false;
                        }
                        break;
                    case (byte)'P':
                        try
                        {
                            // Firmware 1.20 and later send CR LF separated fields; older firmware
                            // is handled in the else branch, which reads only the LAN host.
                            if (Decimal.Parse(strVersion, System.Globalization.CultureInfo.InvariantCulture) >= 1.20m)
                            {
                                strInterface = "";
                                // The loop reads byDataRead[k + 2], so each CR LF is counted at
                                // k while the character two bytes later is the first character of
                                // the next field. Trim drops whitespace characters, so spaces
                                // inside a value are lost.
                                for (int k = 1; k <= 535; k++) //Començo dins Protocol
                                {
                                    // Bytes before the first CR LF, including the start and type
                                    // bytes, belong to no field and are ignored; reading stops at
                                    // the end byte 3 or once field 20 is done.
                                    if (byDataRead[k] == 13 && byDataRead[k + 1] == 10)
                                    {
                                        intSeparador++;
                                    }
                                    else if (byDataRead[k] == 3)
                                    {
                                        break;
                                    }
                                    // Trace for a field 'ab' with CR LF at c and c+1: k = c raises
                                    // the count and appends byte c+2 ('a'), k = c+1 appends 'b',
                                    // the next two steps append the closing CR and LF, which Trim
                                    // turns into empty strings, and then the next CR LF raises the
                                    // count again.
                                    if (intSeparador == 1)
                                    {
                                        // The text boxes are appended to, not cleared, so a second
                                        // 'P' reply adds to the first; above 37 characters the
                                        // font is switched to size 11.
                                        textBoxLinkData.Text = textBoxLinkData.Text + ((char)byDataRead[k + 2]).ToString().Trim(); //LinkData
                                        if (textBoxLinkData.Text.Length > 37)
                                        {
                                            textBoxLinkData.Font = new Font("", 11);
                                        }
                                    }
                                    else if (intSeparador == 2)
                                    {
                                        textBoxLinkOrder.Text = textBoxLinkOrder.Text + ((char)byDataRead[k + 2]).ToString().Trim(); //LinkOrder
                                        if (textBoxLinkOrder.Text.Length > 37)
                                        {
                                            textBoxLinkOrder.Font = new Font("", 11);
                                        }
                                    }
                                    else if (intSeparador == 3)
                                    {
                                        labelTA120LANhost.Text = labelTA120LANhost.Text + ((char)byDataRead[k + 2]).ToString().Trim(); //DNS
                                        textBoxHost.Text = textBoxHost.Text + ((char)byDataRead[k + 2]).ToString().Trim(); //DNS
                                        // The host text is tested after every character,
                                        // case-insensitively, so the server tab is removed and
                                        // both labels are overwritten as soon as the partial host
                                        // contains either keyword.
                                        if (textBoxHost.Text.ToLower().Contains("serdat") || textBoxHost.Text.ToLower().Contains("cesvacloud"))
                                        {
                                            tabControlTA120.TabPages.Remove(tabPageServer);
                                            boSerdat = true;
                                            labelTA120LANhost.Text = "BRIROREX Noiseplatform";
                                            labelTA120Protocol.Text = "BRIROREX";
                                        }
                                        else
                                        {
                                            boSerdat = false;                                            
                                        }
                                    }
                                    else if (intSeparador == 4)
                                    {
                                        textBoxToken.Text = textBoxToken.Text + ((char)byDataRead[k + 2]).ToString().Trim(); //Token
                                        if (textBoxToken.Text.Length > 37)
                                        {
                                            textBoxToken.Font = new Font("", 11);
                                        }
                                    }
                                    else if (intSeparador == 5)
                                    {
                                        strTpsPro = strTpsPro + ((char)byDataRead[k + 2]).ToString().Trim(); //Period
                                    }
                                    else if (intSeparador == 6)
                                    {
                                        strInterface = strInterface + ((char)byDataRead[k + 2]).ToString().Trim(); //interface
                                    }
                                    else if (intSeparador == 7)
                                    {
                                        textBoxAPN.Text = textBoxAPN.Text + ((char)byDataRead[k + 2]).ToString().Trim(); //APN
                                    }
                                    else if (intSeparador == 8)
                                    {
                                        textBoxAPNuser.Text = textBoxAPNuser.Text + ((char)byDataRead[k + 2]).ToString().Trim(); //usuariAPN
                                    }
                                    else if (intSeparador == 9)
                                    {
                                        textBoxAPNpass.Text = textBoxAPNpass.Text + ((char)byDataRead[k + 2]).ToString().Trim(); //passwordAPN
                                    }
                                    else if (intSeparador == 10)
                                    {
                                        textBoxSIMpin.Text = textBoxSIMpin.Text + ((char)byDataRead[k + 2]).ToString().Trim(); //SIMpin
                                    }
                                    else if (intSeparador == 11)
                                    {
                                        strOverRange = strOverRange + ((char)byDataRead[k + 2]).ToString().Trim(); //OverRange
                                    }
                                    else if (intSeparador == 12)
                                    {
                                        textBoxESSID.Text = textBoxESSID.Text + ((char)byDataRead[k + 2]).ToString().Trim(); //ESSID
                                    }
                                    else if (intSeparador == 13)
                                    {
                                        TextBoxPassword.Text = TextBoxPassword.Text + ((char)byDataRead[k + 2]).ToString().Trim(); //Password
                                    }
                                    else if (intSeparador == 14)
                                    {
                                        strDHCP = strDHCP + ((char)byDataRead[k + 2]).ToString().Trim(); //DHCP
                                        // DHCP is also tested after every character: a field
                                        // reading exactly '1', since its closing CR and LF trim to
                                        // nothing, checks both DHCP boxes, and anything else such
                                        // as '0' clears them.
                                        if (strDHCP == "1")
                                        {
                                            checkBoxWiFiDHCP.Checked = true;
                                            checkBoxEthernetDHCP.Checked = true;
                                        }
                                        else
                                        {
                                            checkBoxWiFiDHCP.Checked = false;
                                            checkBoxEthernetDHCP.Checked = false;
                                        }
                                    }
                                    else if (intSeparador == 15)
                                    {
                                        strAuxiGateway = strAuxiGateway + ((char)byDataRead[k + 2]).ToString().Trim(); //Gateway
                                    }
                                    else if (intSeparador == 16)
                                    {
                                        strAuxiIP = strAuxiIP + ((char)byDataRead[k + 2]).ToString().Trim(); //IP
                                    }
                                    else if (intSeparador == 17)
                                    {
                                        strAuxiMask = strAuxiMask + ((char)byDataRead[k + 2]).ToString().Trim(); //Mask
                                    }
                                    else if (intSeparador == 18)
                                    {
                                        strAuxiDNS = strAuxiDNS + ((char)byDataRead[k + 2]).ToString().Trim(); //DNSServer
                                    }
                                    else if (intSeparador == 19)
                                    {
                                        strProtocol = strProtocol + ((char)byDataRead[k + 2]).ToString().Trim(); //Protocol
                                    }
                                    else if (intSeparador == 20)
                                    {
                                        strPortTemp = strPortTemp + ((char)byDataRead[k + 2]).ToString().Trim(); //Port
                                    }
                                    else if (intSeparador > 20)
                                    {
                                        break; //primer final protocol
                                    }
                                }
                                // Only one interface is stored even if several letters appear: E
                                // is taken before M, M before W and W before L. With none of them
                                // the label is emptied and the configuration is left as it was.
                                if (strInterface.Contains("E"))
                                {
                                    labelNomModul.Text = rm.GetString("Ethernet");
                                    XmlWriteConfiguration("Interface", "E");
                                }
                                else
                                {
                                    if (strInterface.Contains("M"))
                                    {
                                        labelNomModul.Text = rm.GetString("Modem");
                                        XmlWriteConfiguration("Interface", "M");
                                    }
                                    else
                                    {
                                        if (strInterface.Contains("W"))
                                        {
                                            labelNomModul.Text = rm.GetString("WiFi");
                                            XmlWriteConfiguration("Interface", "W");
                                        }
                                        else
                                        {
                                            if (strInterface.Contains("L"))
                                            {
                                                labelNomModul.Text = rm.GetString("Loop");
                                                XmlWriteConfiguration("Interface", "L");
                                            }
                                            else
                                            {
                                                labelNomModul.Text = "";
                                            }
                                        }
                                    }
                                }
                                // The period feeds two NumericUpDown controls; a number outside a
                                // control's Minimum-Maximum range makes the Value setter throw,
                                // and the empty catch below then skips every assignment after it.
                                numericUpDownTpsPro.Value = Convert.ToInt32(strTpsPro);
                                numericUpDownTpsProLoop.Value = Convert.ToInt32(strTpsPro);
                                // Only the first five characters of the port are parsed, so the
                                // field must have at least five; a shorter one throws into the
                                // same catch.
                                numericUpDownPort.Value = Convert.ToInt32(strPortTemp.Substring(0, 5));
                                // The check box is the inverse of the first OverRange character:
                                // '1' clears it, anything else checks it.
                                if (strOverRange.Substring(0, 1) == "1")
                                {
                                    checkBoxUnderRangeOverLoad.Checked = false;
                                }
                                else
                                {
                                    checkBoxUnderRangeOverLoad.Checked = true;
                                }
                                strSplitAuxiGateway = strAuxiGateway.Split('.');
                                numericUpDownEthernetGateway1.Value = numericUpDownWiFiGateway1.Value = Convert.ToInt32(strSplitAuxiGateway[0]);
                                numericUpDownEthernetGateway2.Value = numericUpDownWiFiGateway2.Value = Convert.ToInt32(strSplitAuxiGateway[1]);
                                numericUpDownEthernetGateway3.Value = numericUpDownWiFiGateway3.Value = Convert.ToInt32(strSplitAuxiGateway[2]);
                                numericUpDownEthernetGateway4.Value = numericUpDownWiFiGateway4.Value = Convert.ToInt32(strSplitAuxiGateway[3]);
                                strSplitAuxiIP = strAuxiIP.Split('.');
                                numericUpDownEthernetIP1.Value = numericUpDownWiFiIP1.Value = Convert.ToInt32(strSplitAuxiIP[0]);
                                numericUpDownEthernetIP2.Value = numericUpDownWiFiIP2.Value = Convert.ToInt32(strSplitAuxiIP[1]);
                                numericUpDownEthernetIP3.Value = numericUpDownWiFiIP3.Value = Convert.ToInt32(strSplitAuxiIP[2]);
                                numericUpDownEthernetIP4.Value = numericUpDownWiFiIP4.Value = Convert.ToInt32(strSplitAuxiIP[3]);
                                strSplitAuxiMask = strAuxiMask.Split('.');
                                numericUpDownEthernetSubnet1.Value = numericUpDownWiFiSubnet1.Value = Convert.ToInt32(strSplitAuxiMask[0]);
                                numericUpDownEthernetSubnet2.Value = numericUpDownWiFiSubnet2.Value = Convert.ToInt32(strSplitAuxiMask[1]);
                                numericUpDownEthernetSubnet3.Value = numericUpDownWiFiSubnet3.Value = Convert.ToInt32(strSplitAuxiMask[2]);
                                numericUpDownEthernetSubnet4.Value = numericUpDownWiFiSubnet4.Value = Convert.ToInt32(strSplitAuxiMask[3]);
                                strSplitAuxiDNS = strAuxiDNS.Split('.');
                                numericUpDownEthernetDNS1.Value = numericUpDownWiFiDNS1.Value = Convert.ToInt32(strSplitAuxiDNS[0]);
                                numericUpDownEthernetDNS2.Value = numericUpDownWiFiDNS2.Value = Convert.ToInt32(strSplitAuxiDNS[1]);
                                numericUpDownEthernetDNS3.Value = numericUpDownWiFiDNS3.Value = Convert.ToInt32(strSplitAuxiDNS[2]);
                                numericUpDownEthernetDNS4.Value = numericUpDownWiFiDNS4.Value = Convert.ToInt32(strSplitAuxiDNS[3]);
                                // Protocol 'S' shows the LinkOrder label and box; any other value,
                                // including an empty field, selects the second label text and
                                // hides them.
                                if (strProtocol == "S")
                                {
                                    labelTA120Protocol.Text = "Sentilo JSON";
                                    labelLinkOrder.Visible = true;
                                    textBoxLinkOrder.Visible = true;
                                    OmpleProtocols();
                                }
                                else
                                {
                                    labelTA120Protocol.Text = "UltraLight 2.0";
                                    labelLinkOrder.Visible = false;
                                    textBoxLinkOrder.Visible = false;
                                    OmpleProtocols();
                                }
                                // The password check box reflects whether the password field
                                // decoded to any text.
                                if (TextBoxPassword.Text != "")
                                {
                                    checkBoxPassword.Checked = true;
                                }
                                else
                                {
                                    checkBoxPassword.Checked = false;
                                }
                            }
                            else
                            {
                                // For firmware below 1.20 the interface is recorded as Ethernet,
                                // and of the separated fields only field 2 is read, into the LAN
                                // host label; the loop stops once the count passes 3 and has no
                                // end-byte test.
                                labelNomModul.Text = rm.GetString("Ethernet");
                                XmlWriteConfiguration("Interface", "E");
                                for (int k = 1; k <= 172; k++) //Començo dins Protocol
                                {
                                    if (byDataRead[k] == 13 && byDataRead[k + 1] == 10)
                                    {
                                        intSeparador++;
                                    }
                                    if (intSeparador == 2)
                                    {
                                        labelTA120LANhost.Text = labelTA120LANhost.Text + ((char)byDataRead[k + 2]).ToString().Trim(); //DNS
                                    }
                                    else if (intSeparador > 3)
                                    {
                                        break; //primer final protocol
                                    }
                                }
                            }
                        }
                        catch
                        {

                        }
                        break;
                    case (byte)'M':
                        // 'M' carries 15 MAC characters at bytes 3-17, within the 21 bytes
                        // ReadPaquet collects for it.
                        labelNumMAC.Text = "" + (char)byDataRead[3] + (char)byDataRead[4] + (char)byDataRead[5] + (char)byDataRead[6] + (char)byDataRead[7] + (char)byDataRead[8] + (char)byDataRead[9] + (char)byDataRead[10] + (char)byDataRead[11] + (char)byDataRead[12] + (char)byDataRead[13] + (char)byDataRead[14] + (char)byDataRead[15] + (char)byDataRead[16] + (char)byDataRead[17];
                        break;
                    case (byte)'W':
                        // 'W' carries 17 characters at bytes 3-19 of a 23-byte frame; either reply
                        // replaces the MAC taken from the 'I' reply.
                        labelNumMAC.Text = "" + (char)byDataRead[3] + (char)byDataRead[4] + (char)byDataRead[5] + (char)byDataRead[6] + (char)byDataRead[7] + (char)byDataRead[8] + (char)byDataRead[9] + (char)byDataRead[10] + (char)byDataRead[11] + (char)byDataRead[12] + (char)byDataRead[13] + (char)byDataRead[14] + (char)byDataRead[15] + (char)byDataRead[16] + (char)byDataRead[17] + (char)byDataRead[18] + (char)byDataRead[19];
                        break;
                    case (byte)'s':
                        try
                        {
                            // The grid is emptied first so that row k - 2 below is the row just
                            // added.
                            dataGridViewWiFi.Rows.Clear();
                            dataGridViewWiFi.Refresh();
                            strRespostaModulWifi = "";
                            // Bytes 1 to 5999 are all copied, including the zero bytes after the
                            // end of the reply, so the last '#' entry carries them.
                            for (int k = 1; k < byDataRead.Length; k++)
                            {
                                strRespostaModulWifi += (char)byDataRead[k];
                            }
                            // Entries 0 and 1 of the split, the text before the first and the
                            // second '#', are skipped.
                            String[] strXarxes = strRespostaModulWifi.Split('#');
                            for (int k = 2; k < strXarxes.Length; k++)
                            {
                                // Each entry's first five characters are skipped; the space-separated
                                // token 4, cut at CR, is the SSID, and token 2 goes into the second
                                // column, which is used for sorting. A shorter entry throws, and the
                                // catch keeps the rows added before it.
                                String[] strCamps = strXarxes[k].Substring(5).Split(' ');
                                String[] strSSID = strCamps[4].Split('\r');

                                dataGridViewWiFi.Rows.Add(strSSID[0]);
                                dataGridViewWiFi[1, k - 2].Value = strCamps[2];
                            }
                            // The second column holds strings, so the sort compares text rather
                            // than numbers.
                            dataGridViewWiFi.Sort(dataGridViewWiFi.Columns[1], ListSortDirection.Ascending);
                            dataGridViewWiFi.Refresh();
                        }
                        catch
                        {
                            return false;
                        }
                        break;
                    // These three replies carry nothing that is decoded; they only set boBenRebut.
                    // ReadPaquet sizes them at 82, 0 and 6 bytes.
                    case (byte)'v':
                        boBenRebut = true;
                        break;
                    case (byte)'o':
                        boBenRebut = true;
                        break;
                    case (byte)'O':
                        boBenRebut = true;
                        break;
                }
                // True means a frame arrived, not that it decoded: the 'P' case, whose catch is
                // empty, and unknown types also end here.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Collects one frame into Buffer byte by byte in three phases: wait up to 3 s for the
        /// start byte 2, dropping anything else; wait up to 3 s more for the type byte; then read
        /// until the length fixed for that type, an end byte 3, or 20 s. Returns 250 on success and
        /// 0 on any timeout, unknown type or exception, with a message box for all of these except
        /// a first-phase timeout with nothing received and an unknown type.
        /// </summary>
        private int ReadPaquet(byte[] Buffer)
        {

            byte[] bRecieved = new byte[1];
            byte bLastByte = 0;
            int intBytesRead;
            int intBytesInBuffer = 0;
            long LastDteTime = 0;
            bool boFinalSent = false;
            int intBytesNum = 0;

            try
            {
                //Buscar byte inicio, tabién por si falla la transmisión
                LastDteTime = DateTime.Now.Ticks;

                // Bytes other than 2 are read and dropped, so reading resumes at the next frame
                // start after a broken frame.
                while (intBytesInBuffer < 1 && myTimer(LastDteTime, 3000) == true)
                {
                    if (serialConnection1.BytesToRead > 0)
                    {
                        intBytesRead = serialConnection1.Read(bRecieved, 0, 1);

                        if (intBytesRead > 0)
                        {
                            if (bRecieved[0] == 2) //Byte Inicio
                            {
                                Buffer[intBytesInBuffer] = bRecieved[0];
                                intBytesInBuffer = intBytesInBuffer + 1;
                            }
                        }
                    }
                }
                //Byte de datos perdidos
                if (myTimer(LastDteTime, 3000) == false)
                {
                    // With the timer expired, no start byte means a silent 0; a start byte means
                    // it came at the very end of the window, which is reported as lost bytes.
                    if (intBytesInBuffer == 0)
                    {
                        return 0;
                    }
                    else
                    {
                        MessageBox.Show(rm.GetString("Bytes perdidos"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return 0;
                    }
                }


                // The timer restarts for each phase, so the type byte gets its own 3 s.
                LastDteTime = DateTime.Now.Ticks; //Segunda buqueja

                while (intBytesInBuffer < 2 && myTimer(LastDteTime, 3000) == true)
                {
                    if (serialConnection1.BytesToRead > 0)
                    {
                        intBytesRead = serialConnection1.Read(bRecieved, 0, 1);
                        if (intBytesRead > 0)
                        {
                            Buffer[intBytesInBuffer] = bRecieved[0];
                            bLastByte = bRecieved[0];
                            intBytesInBuffer = intBytesInBuffer + 1;
                        }
                    }
                    Application.DoEvents();
                }

                //Byte de datos perdidos
                if (myTimer(LastDteTime, 3000) == false)
                {
                    MessageBox.Show(rm.GetString("Bytes perdidos"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 0;
                }
                // The expected count is the total frame length including the two bytes already
                // stored, so 'H' at 8 reads six more bytes, indices 2 to 7.
                LastDteTime = DateTime.Now.Ticks;
                switch (bLastByte)
                {
                    case (byte)'H':
                        intBytesNum = 8;
                        break;
                    case (byte)'I':
                        intBytesNum = 48;
                        break;
                    case (byte)'P':
                        // 'P' and 'S' lengths depend on strVersion; before an 'I' reply it is
                        // empty, Decimal.Parse throws, and the catch below reports the error and
                        // returns 0.
                        if (Decimal.Parse(strVersion, System.Globalization.CultureInfo.InvariantCulture) >= 1.20m)
                        {
                            intBytesNum = 334; //256 fins fi mig del protocol o //535 al complet
                        }
                        else
                        { intBytesNum = 172; }
                        break;
                    case (byte)'T':
                        intBytesNum = 9;
                        break;
                    case (byte)'S':
                        if (Decimal.Parse(strVersion, System.Globalization.CultureInfo.InvariantCulture) >= 1.20m)
                        {
                            intBytesNum = 27;
                        }
                        else
                        {
                            intBytesNum = 19;
                        }
                        break;
                    case (byte)'M':
                        intBytesNum = 21;
                        break;
                    case (byte)'W':
                        intBytesNum = 23;
                        break;
                    case (byte)'s':
                        // 's' has no fixed length: it reads until the end byte 3 or until the
                        // 6000-byte buffer is full.
                        intBytesNum = Buffer.Length;
                        break;
                    case (byte)'v':
                        intBytesNum = 82;
                        break;
                    case (byte)'o':
                        // 'o' is 0, below the two bytes already held, so no more bytes are read
                        // for it.
                        intBytesNum = 0;
                        break;
                    case (byte)'O':
                        intBytesNum = 6;
                        break;

                    // An unknown type returns 0 without a message; RebrePaquet then keeps retrying
                    // within its 3 s window.
                    default:
                        return 0;
                }

                //Resta de bytes SERDAT
                while (intBytesInBuffer < intBytesNum && myTimer(LastDteTime, 20000) == true && boFinalSent == false)
                {
                    // The end byte 3 is stored before the loop stops, so Buffer holds it at the
                    // frame's last index; the 20 s limit covers the whole rest of the frame, not
                    // each byte.
                    if (serialConnection1.BytesToRead > 0)
                    {
                        intBytesRead = serialConnection1.Read(bRecieved, 0, 1);
                        if (intBytesRead > 0)
                        {
                            Buffer[intBytesInBuffer] = bRecieved[0];
                            if (bRecieved[0] == 3)
                            {
                                boFinalSent = true;
                            }
                            intBytesInBuffer = intBytesInBuffer + 1;
                        }
                    }
                    Application.DoEvents();
                }

                //Byte de datos perdidos
                if (myTimer(LastDteTime, 20000) == false)
                {
                    MessageBox.Show(rm.GetString("Bytes perdidos"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 0;
                }

                // 250 is a fixed success value, not the number of bytes read.
                return 250;
 
            }
            catch (Exception myError)
            {
                // Error.
                MessageBox.Show(myError.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Any exception, such as a read on a closed port or an unparsable strVersion, is
                // shown by its message and turned into 0.
                return 0;
            }
        }

        /// <summary>
        /// Opens the help PDF for the configured culture from the program folder, English when the
        /// culture is not one of the five listed. ViewPDF reports its own start failures, so this
        /// catch only sees errors raised before that call.
        /// </summary>
        private void toolStripMenuItemHelpHelp_Click(object sender, EventArgs e)
        {
            string sPdf;
            try
            {
                switch (culture)
                {
                    case "en":
                        sPdf = strStartupPath + "\\CSM_en_a.pdf";
                        break;
                    case "es":
                        sPdf = strStartupPath + "\\CSM_es_a.pdf";
                        break;
                    case "ca":
                        sPdf = strStartupPath + "\\CSM_ca_a.pdf";
                        break;
                    case "fr":
                        sPdf = strStartupPath + "\\CSM_fr_a.pdf";
                        break;
                    case "pt":
                        sPdf = strStartupPath + "\\CSM_pt_a.pdf";
                        break;
                    default:
                        sPdf = strStartupPath + "\\CSM_en_a.pdf";
                        break;
                }

                ViewPDF(sPdf);
            }
            catch
            {
                MessageBox.Show(rm.GetString("No existe fichero de ayuda"), rm.GetString("Atencion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Starts the file through the shell so the system's associated viewer opens it; a missing
        /// file or no associated program ends in the warning message.
        /// </summary>
        private void ViewPDF(String filename)
        {
            try
            {
                Process Proc = new Process();
                Proc.StartInfo.FileName = filename;
                Proc.StartInfo.UseShellExecute = true;
                Proc.Start();
            }
            catch
            {
                MessageBox.Show(rm.GetString("Imposible mostrar el fichero de ayuda"), rm.GetString("Atencion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void toolStripMenuItemHelpAbout_Click(object sender, EventArgs e)
        {
            // Menu clicks during the reply loop run from inside its DoEvents calls, so while this
            // modal dialog is open the loop does not continue.
            FormAbout ShowAboutform = new FormAbout();
            ShowAboutform.MyParentForm = this;
            ShowAboutform.ShowDialog();
        }
    }
}
