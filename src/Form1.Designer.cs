using System.Drawing;
using System.Windows.Forms;

namespace SensorManager
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            menuStrip1 = new MenuStrip();
            toolStripMenuItemInterface = new ToolStripMenuItem();
            ToolStripMenuItemEthernet = new ToolStripMenuItem();
            ToolStripMenuItemModem = new ToolStripMenuItem();
            ToolStripMenuItemWiFi = new ToolStripMenuItem();
            loopToolStripMenuItem = new ToolStripMenuItem();
            ToolStripMenuItemPassword = new ToolStripMenuItem();
            toolStripMenuItemHelp = new ToolStripMenuItem();
            toolStripMenuItemHelpHelp = new ToolStripMenuItem();
            toolStripMenuItemHelpAbout = new ToolStripMenuItem();
            groupBoxSensor = new GroupBox();
            labelTitolModel = new Label();
            labelTA120Model = new Label();
            labelTitolFirmware = new Label();
            labelFirmware = new Label();
            labelTitolSerial = new Label();
            labelTA120Serial = new Label();
            labelTitolMAC = new Label();
            labelNumMAC = new Label();
            pictureBoxBat = new PictureBox();
            pictureBoxCoverage = new PictureBox();
            groupBoxNet = new GroupBox();
            labelTitolModul = new Label();
            labelNomModul = new Label();
            labelTitolHost = new Label();
            labelTA120LANhost = new Label();
            labelTitolProtocol = new Label();
            labelTA120Protocol = new Label();
            tabControlTA120 = new TabControl();
            tabPageCalibration = new TabPage();
            tabPageServer = new TabPage();
            tabPageModem = new TabPage();
            tabPageEthernet = new TabPage();
            tabPageWiFi = new TabPage();
            tabPageLoop = new TabPage();
            labelValors = new Label();
            labelSat = new Label();
            labelUnd = new Label();
            labelAjust = new Label();
            buttonPlus = new Button();
            buttonLess = new Button();
            panelServer = new Panel();
            labelServerLinkData = new Label();
            textBoxLinkData = new TextBox();
            labelLinkOrder = new Label();
            textBoxLinkOrder = new TextBox();
            labelServerHost = new Label();
            textBoxHost = new TextBox();
            labelServerToken = new Label();
            textBoxToken = new TextBox();
            labelServerPeriod = new Label();
            numericUpDownTpsPro = new NumericUpDown();
            labelServerPort = new Label();
            numericUpDownPort = new NumericUpDown();
            labelServerProtocol = new Label();
            comboBoxProtocol = new ComboBox();
            checkBoxUnderRangeOverLoad = new CheckBox();
            panelModem = new Panel();
            labelModemAPN = new Label();
            textBoxAPN = new TextBox();
            labelModemAPNuser = new Label();
            textBoxAPNuser = new TextBox();
            labelModemAPNpass = new Label();
            textBoxAPNpass = new TextBox();
            labelModemSIMpin = new Label();
            textBoxSIMpin = new TextBox();
            panelEthernet = new Panel();
            checkBoxEthernetDHCP = new CheckBox();
            panelEthernetIPmanual = new Panel();
            labelEthernetIP = new Label();
            numericUpDownEthernetIP1 = new NumericUpDown();
            numericUpDownEthernetIP2 = new NumericUpDown();
            numericUpDownEthernetIP3 = new NumericUpDown();
            numericUpDownEthernetIP4 = new NumericUpDown();
            labelEthernetSubnet = new Label();
            numericUpDownEthernetSubnet1 = new NumericUpDown();
            numericUpDownEthernetSubnet2 = new NumericUpDown();
            numericUpDownEthernetSubnet3 = new NumericUpDown();
            numericUpDownEthernetSubnet4 = new NumericUpDown();
            labelEthernetGateway = new Label();
            numericUpDownEthernetGateway1 = new NumericUpDown();
            numericUpDownEthernetGateway2 = new NumericUpDown();
            numericUpDownEthernetGateway3 = new NumericUpDown();
            numericUpDownEthernetGateway4 = new NumericUpDown();
            labelEthernetDNS = new Label();
            numericUpDownEthernetDNS1 = new NumericUpDown();
            numericUpDownEthernetDNS2 = new NumericUpDown();
            numericUpDownEthernetDNS3 = new NumericUpDown();
            numericUpDownEthernetDNS4 = new NumericUpDown();
            panelWifi = new Panel();
            dataGridViewWiFi = new DataGridView();
            buttonReloadWiFi = new Button();
            labelSearching = new Label();
            labelWiFiESSID = new Label();
            textBoxESSID = new TextBox();
            checkBoxPassword = new CheckBox();
            TextBoxPassword = new TextBox();
            checkBoxWiFiDHCP = new CheckBox();
            panelWiFiIPmanual = new Panel();
            labelWiFiIP = new Label();
            numericUpDownWiFiIP1 = new NumericUpDown();
            numericUpDownWiFiIP2 = new NumericUpDown();
            numericUpDownWiFiIP3 = new NumericUpDown();
            numericUpDownWiFiIP4 = new NumericUpDown();
            labelWiFiSubnet = new Label();
            numericUpDownWiFiSubnet1 = new NumericUpDown();
            numericUpDownWiFiSubnet2 = new NumericUpDown();
            numericUpDownWiFiSubnet3 = new NumericUpDown();
            numericUpDownWiFiSubnet4 = new NumericUpDown();
            labelWiFiGateway = new Label();
            numericUpDownWiFiGateway1 = new NumericUpDown();
            numericUpDownWiFiGateway2 = new NumericUpDown();
            numericUpDownWiFiGateway3 = new NumericUpDown();
            numericUpDownWiFiGateway4 = new NumericUpDown();
            labelWiFiDNS = new Label();
            numericUpDownWiFiDNS1 = new NumericUpDown();
            numericUpDownWiFiDNS2 = new NumericUpDown();
            numericUpDownWiFiDNS3 = new NumericUpDown();
            numericUpDownWiFiDNS4 = new NumericUpDown();
            panelLoop = new Panel();
            labelLoopPeriod = new Label();
            numericUpDownTpsProLoop = new NumericUpDown();
            buttonOK = new Button();
            labelSaved = new Label();
            ColumnESSID = new DataGridViewTextBoxColumn();
            ColumnQuality = new DataGridViewTextBoxColumn();
            ColumnSignal = new DataGridViewImageColumn();
            serialConnection1 = new System.IO.Ports.SerialPort();
            imageList1 = new ImageList(components);
            imageList2 = new ImageList(components);
            toolTip1 = new ToolTip(components);
            timer1 = new Timer(components);

            menuStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripMenuItemInterface,
            ToolStripMenuItemPassword,
            toolStripMenuItemHelp});
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(760, 24);

            toolStripMenuItemInterface.DropDownItems.AddRange(new ToolStripItem[] {
            ToolStripMenuItemEthernet,
            ToolStripMenuItemModem,
            ToolStripMenuItemWiFi,
            loopToolStripMenuItem});
            toolStripMenuItemInterface.Name = "toolStripMenuItemInterface";
            toolStripMenuItemInterface.Text = "Interface";

            ToolStripMenuItemEthernet.Name = "ToolStripMenuItemEthernet";
            ToolStripMenuItemEthernet.Text = "Ethernet";
            ToolStripMenuItemEthernet.Click += new System.EventHandler(ToolStripMenuItemEthernet_Click);

            ToolStripMenuItemModem.Name = "ToolStripMenuItemModem";
            ToolStripMenuItemModem.Text = "Modem";
            ToolStripMenuItemModem.Click += new System.EventHandler(ToolStripMenuItemModem_Click);

            ToolStripMenuItemWiFi.Name = "ToolStripMenuItemWiFi";
            ToolStripMenuItemWiFi.Text = "WiFi";
            ToolStripMenuItemWiFi.Click += new System.EventHandler(ToolStripMenuItemWiFi_Click);

            loopToolStripMenuItem.Name = "loopToolStripMenuItem";
            loopToolStripMenuItem.Text = "Loop";
            loopToolStripMenuItem.Click += new System.EventHandler(loopToolStripMenuItem_Click);

            ToolStripMenuItemPassword.Name = "ToolStripMenuItemPassword";
            ToolStripMenuItemPassword.Text = "Password";
            ToolStripMenuItemPassword.Click += new System.EventHandler(ToolStripMenuItemPassword_Click);

            toolStripMenuItemHelp.DropDownItems.AddRange(new ToolStripItem[] {
            toolStripMenuItemHelpHelp,
            toolStripMenuItemHelpAbout});
            toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            toolStripMenuItemHelp.Text = "Help";

            toolStripMenuItemHelpHelp.Name = "toolStripMenuItemHelpHelp";
            toolStripMenuItemHelpHelp.Text = "Help";
            toolStripMenuItemHelpHelp.Click += new System.EventHandler(toolStripMenuItemHelpHelp_Click);

            toolStripMenuItemHelpAbout.Name = "toolStripMenuItemHelpAbout";
            toolStripMenuItemHelpAbout.Text = "About";
            toolStripMenuItemHelpAbout.Click += new System.EventHandler(toolStripMenuItemHelpAbout_Click);

            groupBoxSensor.Controls.Add(labelTitolModel);
            groupBoxSensor.Controls.Add(labelTA120Model);
            groupBoxSensor.Controls.Add(labelTitolFirmware);
            groupBoxSensor.Controls.Add(labelFirmware);
            groupBoxSensor.Controls.Add(labelTitolSerial);
            groupBoxSensor.Controls.Add(labelTA120Serial);
            groupBoxSensor.Controls.Add(labelTitolMAC);
            groupBoxSensor.Controls.Add(labelNumMAC);
            groupBoxSensor.Controls.Add(pictureBoxBat);
            groupBoxSensor.Controls.Add(pictureBoxCoverage);
            groupBoxSensor.Location = new Point(12, 32);
            groupBoxSensor.Name = "groupBoxSensor";
            groupBoxSensor.Size = new Size(364, 130);
            groupBoxSensor.TabIndex = 0;
            groupBoxSensor.Text = "Sensor";

            labelTitolModel.Location = new Point(10, 22);
            labelTitolModel.Name = "labelTitolModel";
            labelTitolModel.Size = new Size(80, 20);
            labelTitolModel.TabIndex = 0;
            labelTitolModel.Text = "Model";

            labelTA120Model.Location = new Point(95, 22);
            labelTA120Model.Name = "labelTA120Model";
            labelTA120Model.Size = new Size(190, 20);
            labelTA120Model.TabIndex = 1;

            labelTitolFirmware.Location = new Point(10, 47);
            labelTitolFirmware.Name = "labelTitolFirmware";
            labelTitolFirmware.Size = new Size(80, 20);
            labelTitolFirmware.TabIndex = 2;
            labelTitolFirmware.Text = "Firmware";

            labelFirmware.Location = new Point(95, 47);
            labelFirmware.Name = "labelFirmware";
            labelFirmware.Size = new Size(190, 20);
            labelFirmware.TabIndex = 3;

            labelTitolSerial.Location = new Point(10, 72);
            labelTitolSerial.Name = "labelTitolSerial";
            labelTitolSerial.Size = new Size(80, 20);
            labelTitolSerial.TabIndex = 4;
            labelTitolSerial.Text = "Serial";

            labelTA120Serial.Location = new Point(95, 72);
            labelTA120Serial.Name = "labelTA120Serial";
            labelTA120Serial.Size = new Size(190, 20);
            labelTA120Serial.TabIndex = 5;

            labelTitolMAC.Location = new Point(10, 97);
            labelTitolMAC.Name = "labelTitolMAC";
            labelTitolMAC.Size = new Size(80, 20);
            labelTitolMAC.TabIndex = 6;
            labelTitolMAC.Text = "MAC";

            labelNumMAC.Location = new Point(95, 97);
            labelNumMAC.Name = "labelNumMAC";
            labelNumMAC.Size = new Size(190, 20);
            labelNumMAC.TabIndex = 7;

            pictureBoxBat.Location = new Point(300, 20);
            pictureBoxBat.Name = "pictureBoxBat";
            pictureBoxBat.Size = new Size(48, 48);
            pictureBoxBat.TabIndex = 8;

            pictureBoxCoverage.Location = new Point(300, 74);
            pictureBoxCoverage.Name = "pictureBoxCoverage";
            pictureBoxCoverage.Size = new Size(48, 48);
            pictureBoxCoverage.TabIndex = 9;

            groupBoxNet.Controls.Add(labelTitolModul);
            groupBoxNet.Controls.Add(labelNomModul);
            groupBoxNet.Controls.Add(labelTitolHost);
            groupBoxNet.Controls.Add(labelTA120LANhost);
            groupBoxNet.Controls.Add(labelTitolProtocol);
            groupBoxNet.Controls.Add(labelTA120Protocol);
            groupBoxNet.Location = new Point(388, 32);
            groupBoxNet.Name = "groupBoxNet";
            groupBoxNet.Size = new Size(360, 130);
            groupBoxNet.TabIndex = 1;
            groupBoxNet.Text = "Network";

            labelTitolModul.Location = new Point(10, 22);
            labelTitolModul.Name = "labelTitolModul";
            labelTitolModul.Size = new Size(80, 20);
            labelTitolModul.TabIndex = 0;
            labelTitolModul.Text = "Module";

            labelNomModul.Location = new Point(95, 22);
            labelNomModul.Name = "labelNomModul";
            labelNomModul.Size = new Size(255, 20);
            labelNomModul.TabIndex = 1;

            labelTitolHost.Location = new Point(10, 47);
            labelTitolHost.Name = "labelTitolHost";
            labelTitolHost.Size = new Size(80, 20);
            labelTitolHost.TabIndex = 2;
            labelTitolHost.Text = "Host";

            labelTA120LANhost.Location = new Point(95, 47);
            labelTA120LANhost.Name = "labelTA120LANhost";
            labelTA120LANhost.Size = new Size(255, 20);
            labelTA120LANhost.TabIndex = 3;

            labelTitolProtocol.Location = new Point(10, 72);
            labelTitolProtocol.Name = "labelTitolProtocol";
            labelTitolProtocol.Size = new Size(80, 20);
            labelTitolProtocol.TabIndex = 4;
            labelTitolProtocol.Text = "Protocol";

            labelTA120Protocol.Location = new Point(95, 72);
            labelTA120Protocol.Name = "labelTA120Protocol";
            labelTA120Protocol.Size = new Size(255, 20);
            labelTA120Protocol.TabIndex = 5;

            tabControlTA120.Controls.Add(tabPageCalibration);
            tabControlTA120.Controls.Add(tabPageServer);
            tabControlTA120.Controls.Add(tabPageModem);
            tabControlTA120.Controls.Add(tabPageEthernet);
            tabControlTA120.Controls.Add(tabPageWiFi);
            tabControlTA120.Controls.Add(tabPageLoop);
            tabControlTA120.Location = new Point(12, 170);
            tabControlTA120.Name = "tabControlTA120";
            tabControlTA120.Size = new Size(736, 310);
            tabControlTA120.TabIndex = 2;
            tabControlTA120.SelectedIndexChanged += new System.EventHandler(tabControlTA120_SelectedIndexChanged);

            tabPageCalibration.Controls.Add(labelValors);
            tabPageCalibration.Controls.Add(labelSat);
            tabPageCalibration.Controls.Add(labelUnd);
            tabPageCalibration.Controls.Add(labelAjust);
            tabPageCalibration.Controls.Add(buttonPlus);
            tabPageCalibration.Controls.Add(buttonLess);
            tabPageCalibration.Location = new Point(4, 22);
            tabPageCalibration.Name = "tabPageCalibration";
            tabPageCalibration.Size = new Size(728, 284);
            tabPageCalibration.Text = "Calibration";

            tabPageServer.Controls.Add(panelServer);
            tabPageServer.Location = new Point(4, 22);
            tabPageServer.Name = "tabPageServer";
            tabPageServer.Size = new Size(728, 284);
            tabPageServer.Text = "Server";

            tabPageModem.Controls.Add(panelModem);
            tabPageModem.Location = new Point(4, 22);
            tabPageModem.Name = "tabPageModem";
            tabPageModem.Size = new Size(728, 284);
            tabPageModem.Text = "Modem";

            tabPageEthernet.Controls.Add(panelEthernet);
            tabPageEthernet.Location = new Point(4, 22);
            tabPageEthernet.Name = "tabPageEthernet";
            tabPageEthernet.Size = new Size(728, 284);
            tabPageEthernet.Text = "Ethernet";

            tabPageWiFi.Controls.Add(panelWifi);
            tabPageWiFi.Location = new Point(4, 22);
            tabPageWiFi.Name = "tabPageWiFi";
            tabPageWiFi.Size = new Size(728, 284);
            tabPageWiFi.Text = "WiFi";

            tabPageLoop.Controls.Add(panelLoop);
            tabPageLoop.Location = new Point(4, 22);
            tabPageLoop.Name = "tabPageLoop";
            tabPageLoop.Size = new Size(728, 284);
            tabPageLoop.Text = "Loop";

            labelValors.Location = new Point(20, 30);
            labelValors.Name = "labelValors";
            labelValors.Size = new Size(120, 23);
            labelValors.TabIndex = 0;

            labelSat.Location = new Point(145, 30);
            labelSat.Name = "labelSat";
            labelSat.Size = new Size(30, 23);
            labelSat.TabIndex = 1;

            labelUnd.Location = new Point(180, 30);
            labelUnd.Name = "labelUnd";
            labelUnd.Size = new Size(150, 23);
            labelUnd.Visible = false;
            labelUnd.TabIndex = 2;
            labelUnd.Text = "Under range";

            labelAjust.Location = new Point(20, 70);
            labelAjust.Name = "labelAjust";
            labelAjust.Size = new Size(120, 23);
            labelAjust.TabIndex = 3;

            buttonPlus.Location = new Point(20, 110);
            buttonPlus.Name = "buttonPlus";
            buttonPlus.Size = new Size(40, 30);
            buttonPlus.TabIndex = 4;
            buttonPlus.Text = "+";
            buttonPlus.Click += new System.EventHandler(buttonPlus_Click);

            buttonLess.Location = new Point(70, 110);
            buttonLess.Name = "buttonLess";
            buttonLess.Size = new Size(40, 30);
            buttonLess.TabIndex = 5;
            buttonLess.Text = "-";
            buttonLess.Click += new System.EventHandler(buttonLess_Click);

            panelServer.Controls.Add(labelServerLinkData);
            panelServer.Controls.Add(textBoxLinkData);
            panelServer.Controls.Add(labelLinkOrder);
            panelServer.Controls.Add(textBoxLinkOrder);
            panelServer.Controls.Add(labelServerHost);
            panelServer.Controls.Add(textBoxHost);
            panelServer.Controls.Add(labelServerToken);
            panelServer.Controls.Add(textBoxToken);
            panelServer.Controls.Add(labelServerPeriod);
            panelServer.Controls.Add(numericUpDownTpsPro);
            panelServer.Controls.Add(labelServerPort);
            panelServer.Controls.Add(numericUpDownPort);
            panelServer.Controls.Add(labelServerProtocol);
            panelServer.Controls.Add(comboBoxProtocol);
            panelServer.Controls.Add(checkBoxUnderRangeOverLoad);
            panelServer.Location = new Point(0, 0);
            panelServer.Name = "panelServer";
            panelServer.Size = new Size(728, 284);
            panelServer.Visible = false;
            panelServer.TabIndex = 0;

            labelServerLinkData.Location = new Point(10, 15);
            labelServerLinkData.Name = "labelServerLinkData";
            labelServerLinkData.Size = new Size(110, 20);
            labelServerLinkData.TabIndex = 0;
            labelServerLinkData.Text = "Link data";

            textBoxLinkData.Location = new Point(130, 12);
            textBoxLinkData.Name = "textBoxLinkData";
            textBoxLinkData.Size = new Size(400, 20);
            textBoxLinkData.TabIndex = 1;

            labelLinkOrder.Location = new Point(10, 45);
            labelLinkOrder.Name = "labelLinkOrder";
            labelLinkOrder.Size = new Size(110, 20);
            labelLinkOrder.TabIndex = 2;
            labelLinkOrder.Text = "Link order";

            textBoxLinkOrder.Location = new Point(130, 42);
            textBoxLinkOrder.Name = "textBoxLinkOrder";
            textBoxLinkOrder.Size = new Size(400, 20);
            textBoxLinkOrder.TabIndex = 3;

            labelServerHost.Location = new Point(10, 75);
            labelServerHost.Name = "labelServerHost";
            labelServerHost.Size = new Size(110, 20);
            labelServerHost.TabIndex = 4;
            labelServerHost.Text = "Host";

            textBoxHost.Location = new Point(130, 72);
            textBoxHost.Name = "textBoxHost";
            textBoxHost.Size = new Size(400, 20);
            textBoxHost.TabIndex = 5;

            labelServerToken.Location = new Point(10, 105);
            labelServerToken.Name = "labelServerToken";
            labelServerToken.Size = new Size(110, 20);
            labelServerToken.TabIndex = 6;
            labelServerToken.Text = "Token";

            textBoxToken.Location = new Point(130, 102);
            textBoxToken.Name = "textBoxToken";
            textBoxToken.Size = new Size(400, 20);
            textBoxToken.TabIndex = 7;

            labelServerPeriod.Location = new Point(10, 135);
            labelServerPeriod.Name = "labelServerPeriod";
            labelServerPeriod.Size = new Size(110, 20);
            labelServerPeriod.TabIndex = 8;
            labelServerPeriod.Text = "Period (s)";

            numericUpDownTpsPro.Location = new Point(130, 132);
            numericUpDownTpsPro.Name = "numericUpDownTpsPro";
            numericUpDownTpsPro.Size = new Size(100, 20);
            numericUpDownTpsPro.Maximum = 3600;
            numericUpDownTpsPro.TabIndex = 9;

            labelServerPort.Location = new Point(10, 165);
            labelServerPort.Name = "labelServerPort";
            labelServerPort.Size = new Size(110, 20);
            labelServerPort.TabIndex = 10;
            labelServerPort.Text = "Port";

            numericUpDownPort.Location = new Point(130, 162);
            numericUpDownPort.Name = "numericUpDownPort";
            numericUpDownPort.Size = new Size(100, 20);
            numericUpDownPort.Maximum = 65535;
            numericUpDownPort.TabIndex = 11;

            labelServerProtocol.Location = new Point(10, 195);
            labelServerProtocol.Name = "labelServerProtocol";
            labelServerProtocol.Size = new Size(110, 20);
            labelServerProtocol.TabIndex = 12;
            labelServerProtocol.Text = "Protocol";

            comboBoxProtocol.Location = new Point(130, 192);
            comboBoxProtocol.Name = "comboBoxProtocol";
            comboBoxProtocol.Size = new Size(400, 20);
            comboBoxProtocol.TabIndex = 13;

            checkBoxUnderRangeOverLoad.Location = new Point(130, 225);
            checkBoxUnderRangeOverLoad.Name = "checkBoxUnderRangeOverLoad";
            checkBoxUnderRangeOverLoad.Size = new Size(300, 24);
            checkBoxUnderRangeOverLoad.TabIndex = 14;
            checkBoxUnderRangeOverLoad.Text = "Under range / overload";

            panelModem.Controls.Add(labelModemAPN);
            panelModem.Controls.Add(textBoxAPN);
            panelModem.Controls.Add(labelModemAPNuser);
            panelModem.Controls.Add(textBoxAPNuser);
            panelModem.Controls.Add(labelModemAPNpass);
            panelModem.Controls.Add(textBoxAPNpass);
            panelModem.Controls.Add(labelModemSIMpin);
            panelModem.Controls.Add(textBoxSIMpin);
            panelModem.Location = new Point(0, 0);
            panelModem.Name = "panelModem";
            panelModem.Size = new Size(728, 284);
            panelModem.Visible = false;
            panelModem.TabIndex = 0;

            labelModemAPN.Location = new Point(10, 15);
            labelModemAPN.Name = "labelModemAPN";
            labelModemAPN.Size = new Size(110, 20);
            labelModemAPN.TabIndex = 0;
            labelModemAPN.Text = "APN";

            textBoxAPN.Location = new Point(130, 12);
            textBoxAPN.Name = "textBoxAPN";
            textBoxAPN.Size = new Size(300, 20);
            textBoxAPN.TabIndex = 1;

            labelModemAPNuser.Location = new Point(10, 45);
            labelModemAPNuser.Name = "labelModemAPNuser";
            labelModemAPNuser.Size = new Size(110, 20);
            labelModemAPNuser.TabIndex = 2;
            labelModemAPNuser.Text = "APN user";

            textBoxAPNuser.Location = new Point(130, 42);
            textBoxAPNuser.Name = "textBoxAPNuser";
            textBoxAPNuser.Size = new Size(300, 20);
            textBoxAPNuser.TabIndex = 3;

            labelModemAPNpass.Location = new Point(10, 75);
            labelModemAPNpass.Name = "labelModemAPNpass";
            labelModemAPNpass.Size = new Size(110, 20);
            labelModemAPNpass.TabIndex = 4;
            labelModemAPNpass.Text = "APN password";

            textBoxAPNpass.Location = new Point(130, 72);
            textBoxAPNpass.Name = "textBoxAPNpass";
            textBoxAPNpass.Size = new Size(300, 20);
            textBoxAPNpass.TabIndex = 5;

            labelModemSIMpin.Location = new Point(10, 105);
            labelModemSIMpin.Name = "labelModemSIMpin";
            labelModemSIMpin.Size = new Size(110, 20);
            labelModemSIMpin.TabIndex = 6;
            labelModemSIMpin.Text = "SIM PIN";

            textBoxSIMpin.Location = new Point(130, 102);
            textBoxSIMpin.Name = "textBoxSIMpin";
            textBoxSIMpin.Size = new Size(300, 20);
            textBoxSIMpin.TabIndex = 7;
            textBoxSIMpin.Leave += new System.EventHandler(textBoxSIMpin_Leave);

            panelEthernet.Controls.Add(checkBoxEthernetDHCP);
            panelEthernet.Controls.Add(panelEthernetIPmanual);
            panelEthernet.Location = new Point(0, 0);
            panelEthernet.Name = "panelEthernet";
            panelEthernet.Size = new Size(728, 284);
            panelEthernet.Visible = false;
            panelEthernet.TabIndex = 0;

            checkBoxEthernetDHCP.Location = new Point(10, 12);
            checkBoxEthernetDHCP.Name = "checkBoxEthernetDHCP";
            checkBoxEthernetDHCP.Size = new Size(100, 24);
            checkBoxEthernetDHCP.TabIndex = 0;
            checkBoxEthernetDHCP.Text = "DHCP";
            checkBoxEthernetDHCP.CheckedChanged += new System.EventHandler(checkBoxEthernetDHCP_CheckedChanged);

            panelEthernetIPmanual.Controls.Add(labelEthernetIP);
            panelEthernetIPmanual.Controls.Add(numericUpDownEthernetIP1);
            panelEthernetIPmanual.Controls.Add(numericUpDownEthernetIP2);
            panelEthernetIPmanual.Controls.Add(numericUpDownEthernetIP3);
            panelEthernetIPmanual.Controls.Add(numericUpDownEthernetIP4);
            panelEthernetIPmanual.Controls.Add(labelEthernetSubnet);
            panelEthernetIPmanual.Controls.Add(numericUpDownEthernetSubnet1);
            panelEthernetIPmanual.Controls.Add(numericUpDownEthernetSubnet2);
            panelEthernetIPmanual.Controls.Add(numericUpDownEthernetSubnet3);
            panelEthernetIPmanual.Controls.Add(numericUpDownEthernetSubnet4);
            panelEthernetIPmanual.Controls.Add(labelEthernetGateway);
            panelEthernetIPmanual.Controls.Add(numericUpDownEthernetGateway1);
            panelEthernetIPmanual.Controls.Add(numericUpDownEthernetGateway2);
            panelEthernetIPmanual.Controls.Add(numericUpDownEthernetGateway3);
            panelEthernetIPmanual.Controls.Add(numericUpDownEthernetGateway4);
            panelEthernetIPmanual.Controls.Add(labelEthernetDNS);
            panelEthernetIPmanual.Controls.Add(numericUpDownEthernetDNS1);
            panelEthernetIPmanual.Controls.Add(numericUpDownEthernetDNS2);
            panelEthernetIPmanual.Controls.Add(numericUpDownEthernetDNS3);
            panelEthernetIPmanual.Controls.Add(numericUpDownEthernetDNS4);
            panelEthernetIPmanual.Location = new Point(10, 45);
            panelEthernetIPmanual.Name = "panelEthernetIPmanual";
            panelEthernetIPmanual.Size = new Size(360, 125);
            panelEthernetIPmanual.TabIndex = 1;

            labelEthernetIP.Location = new Point(0, 8);
            labelEthernetIP.Name = "labelEthernetIP";
            labelEthernetIP.Size = new Size(100, 20);
            labelEthernetIP.TabIndex = 0;
            labelEthernetIP.Text = "IP";

            numericUpDownEthernetIP1.Location = new Point(105, 5);
            numericUpDownEthernetIP1.Name = "numericUpDownEthernetIP1";
            numericUpDownEthernetIP1.Size = new Size(55, 20);
            numericUpDownEthernetIP1.Maximum = 255;
            numericUpDownEthernetIP1.TabIndex = 1;

            numericUpDownEthernetIP2.Location = new Point(165, 5);
            numericUpDownEthernetIP2.Name = "numericUpDownEthernetIP2";
            numericUpDownEthernetIP2.Size = new Size(55, 20);
            numericUpDownEthernetIP2.Maximum = 255;
            numericUpDownEthernetIP2.TabIndex = 2;

            numericUpDownEthernetIP3.Location = new Point(225, 5);
            numericUpDownEthernetIP3.Name = "numericUpDownEthernetIP3";
            numericUpDownEthernetIP3.Size = new Size(55, 20);
            numericUpDownEthernetIP3.Maximum = 255;
            numericUpDownEthernetIP3.TabIndex = 3;

            numericUpDownEthernetIP4.Location = new Point(285, 5);
            numericUpDownEthernetIP4.Name = "numericUpDownEthernetIP4";
            numericUpDownEthernetIP4.Size = new Size(55, 20);
            numericUpDownEthernetIP4.Maximum = 255;
            numericUpDownEthernetIP4.TabIndex = 4;

            labelEthernetSubnet.Location = new Point(0, 38);
            labelEthernetSubnet.Name = "labelEthernetSubnet";
            labelEthernetSubnet.Size = new Size(100, 20);
            labelEthernetSubnet.TabIndex = 5;
            labelEthernetSubnet.Text = "Subnet mask";

            numericUpDownEthernetSubnet1.Location = new Point(105, 35);
            numericUpDownEthernetSubnet1.Name = "numericUpDownEthernetSubnet1";
            numericUpDownEthernetSubnet1.Size = new Size(55, 20);
            numericUpDownEthernetSubnet1.Maximum = 255;
            numericUpDownEthernetSubnet1.TabIndex = 6;

            numericUpDownEthernetSubnet2.Location = new Point(165, 35);
            numericUpDownEthernetSubnet2.Name = "numericUpDownEthernetSubnet2";
            numericUpDownEthernetSubnet2.Size = new Size(55, 20);
            numericUpDownEthernetSubnet2.Maximum = 255;
            numericUpDownEthernetSubnet2.TabIndex = 7;

            numericUpDownEthernetSubnet3.Location = new Point(225, 35);
            numericUpDownEthernetSubnet3.Name = "numericUpDownEthernetSubnet3";
            numericUpDownEthernetSubnet3.Size = new Size(55, 20);
            numericUpDownEthernetSubnet3.Maximum = 255;
            numericUpDownEthernetSubnet3.TabIndex = 8;

            numericUpDownEthernetSubnet4.Location = new Point(285, 35);
            numericUpDownEthernetSubnet4.Name = "numericUpDownEthernetSubnet4";
            numericUpDownEthernetSubnet4.Size = new Size(55, 20);
            numericUpDownEthernetSubnet4.Maximum = 255;
            numericUpDownEthernetSubnet4.TabIndex = 9;

            labelEthernetGateway.Location = new Point(0, 68);
            labelEthernetGateway.Name = "labelEthernetGateway";
            labelEthernetGateway.Size = new Size(100, 20);
            labelEthernetGateway.TabIndex = 10;
            labelEthernetGateway.Text = "Gateway";

            numericUpDownEthernetGateway1.Location = new Point(105, 65);
            numericUpDownEthernetGateway1.Name = "numericUpDownEthernetGateway1";
            numericUpDownEthernetGateway1.Size = new Size(55, 20);
            numericUpDownEthernetGateway1.Maximum = 255;
            numericUpDownEthernetGateway1.TabIndex = 11;

            numericUpDownEthernetGateway2.Location = new Point(165, 65);
            numericUpDownEthernetGateway2.Name = "numericUpDownEthernetGateway2";
            numericUpDownEthernetGateway2.Size = new Size(55, 20);
            numericUpDownEthernetGateway2.Maximum = 255;
            numericUpDownEthernetGateway2.TabIndex = 12;

            numericUpDownEthernetGateway3.Location = new Point(225, 65);
            numericUpDownEthernetGateway3.Name = "numericUpDownEthernetGateway3";
            numericUpDownEthernetGateway3.Size = new Size(55, 20);
            numericUpDownEthernetGateway3.Maximum = 255;
            numericUpDownEthernetGateway3.TabIndex = 13;

            numericUpDownEthernetGateway4.Location = new Point(285, 65);
            numericUpDownEthernetGateway4.Name = "numericUpDownEthernetGateway4";
            numericUpDownEthernetGateway4.Size = new Size(55, 20);
            numericUpDownEthernetGateway4.Maximum = 255;
            numericUpDownEthernetGateway4.TabIndex = 14;

            labelEthernetDNS.Location = new Point(0, 98);
            labelEthernetDNS.Name = "labelEthernetDNS";
            labelEthernetDNS.Size = new Size(100, 20);
            labelEthernetDNS.TabIndex = 15;
            labelEthernetDNS.Text = "DNS";

            numericUpDownEthernetDNS1.Location = new Point(105, 95);
            numericUpDownEthernetDNS1.Name = "numericUpDownEthernetDNS1";
            numericUpDownEthernetDNS1.Size = new Size(55, 20);
            numericUpDownEthernetDNS1.Maximum = 255;
            numericUpDownEthernetDNS1.TabIndex = 16;

            numericUpDownEthernetDNS2.Location = new Point(165, 95);
            numericUpDownEthernetDNS2.Name = "numericUpDownEthernetDNS2";
            numericUpDownEthernetDNS2.Size = new Size(55, 20);
            numericUpDownEthernetDNS2.Maximum = 255;
            numericUpDownEthernetDNS2.TabIndex = 17;

            numericUpDownEthernetDNS3.Location = new Point(225, 95);
            numericUpDownEthernetDNS3.Name = "numericUpDownEthernetDNS3";
            numericUpDownEthernetDNS3.Size = new Size(55, 20);
            numericUpDownEthernetDNS3.Maximum = 255;
            numericUpDownEthernetDNS3.TabIndex = 18;

            numericUpDownEthernetDNS4.Location = new Point(285, 95);
            numericUpDownEthernetDNS4.Name = "numericUpDownEthernetDNS4";
            numericUpDownEthernetDNS4.Size = new Size(55, 20);
            numericUpDownEthernetDNS4.Maximum = 255;
            numericUpDownEthernetDNS4.TabIndex = 19;

            panelWifi.Controls.Add(dataGridViewWiFi);
            panelWifi.Controls.Add(buttonReloadWiFi);
            panelWifi.Controls.Add(labelSearching);
            panelWifi.Controls.Add(labelWiFiESSID);
            panelWifi.Controls.Add(textBoxESSID);
            panelWifi.Controls.Add(checkBoxPassword);
            panelWifi.Controls.Add(TextBoxPassword);
            panelWifi.Controls.Add(checkBoxWiFiDHCP);
            panelWifi.Controls.Add(panelWiFiIPmanual);
            panelWifi.Location = new Point(0, 0);
            panelWifi.Name = "panelWifi";
            panelWifi.Size = new Size(728, 284);
            panelWifi.Visible = false;
            panelWifi.TabIndex = 0;

            dataGridViewWiFi.Location = new Point(10, 10);
            dataGridViewWiFi.Name = "dataGridViewWiFi";
            dataGridViewWiFi.Size = new Size(330, 210);
            dataGridViewWiFi.AllowUserToAddRows = false;
            dataGridViewWiFi.Columns.AddRange(new DataGridViewColumn[] {
            ColumnESSID,
            ColumnQuality,
            ColumnSignal});
            dataGridViewWiFi.TabIndex = 0;
            dataGridViewWiFi.CellClick += new DataGridViewCellEventHandler(dataGridViewWiFi_CellClick);
            dataGridViewWiFi.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridViewWiFi_CellFormatting);

            buttonReloadWiFi.Location = new Point(10, 228);
            buttonReloadWiFi.Name = "buttonReloadWiFi";
            buttonReloadWiFi.Size = new Size(100, 30);
            buttonReloadWiFi.TabIndex = 1;
            buttonReloadWiFi.Text = "Reload";
            buttonReloadWiFi.Click += new System.EventHandler(buttonReloadWiFi_Click);

            labelSearching.Location = new Point(120, 235);
            labelSearching.Name = "labelSearching";
            labelSearching.Size = new Size(200, 20);
            labelSearching.Visible = false;
            labelSearching.TabIndex = 2;

            labelWiFiESSID.Location = new Point(360, 15);
            labelWiFiESSID.Name = "labelWiFiESSID";
            labelWiFiESSID.Size = new Size(80, 20);
            labelWiFiESSID.TabIndex = 3;
            labelWiFiESSID.Text = "ESSID";

            textBoxESSID.Location = new Point(445, 12);
            textBoxESSID.Name = "textBoxESSID";
            textBoxESSID.Size = new Size(270, 20);
            textBoxESSID.TabIndex = 4;

            checkBoxPassword.Location = new Point(360, 40);
            checkBoxPassword.Name = "checkBoxPassword";
            checkBoxPassword.Size = new Size(80, 24);
            checkBoxPassword.TabIndex = 5;
            checkBoxPassword.Text = "Password";

            TextBoxPassword.Location = new Point(445, 42);
            TextBoxPassword.Name = "TextBoxPassword";
            TextBoxPassword.Size = new Size(270, 20);
            TextBoxPassword.TabIndex = 6;

            checkBoxWiFiDHCP.Location = new Point(360, 70);
            checkBoxWiFiDHCP.Name = "checkBoxWiFiDHCP";
            checkBoxWiFiDHCP.Size = new Size(100, 24);
            checkBoxWiFiDHCP.TabIndex = 7;
            checkBoxWiFiDHCP.Text = "DHCP";
            checkBoxWiFiDHCP.CheckedChanged += new System.EventHandler(checkBoxWiFiDHCP_CheckedChanged);

            panelWiFiIPmanual.Controls.Add(labelWiFiIP);
            panelWiFiIPmanual.Controls.Add(numericUpDownWiFiIP1);
            panelWiFiIPmanual.Controls.Add(numericUpDownWiFiIP2);
            panelWiFiIPmanual.Controls.Add(numericUpDownWiFiIP3);
            panelWiFiIPmanual.Controls.Add(numericUpDownWiFiIP4);
            panelWiFiIPmanual.Controls.Add(labelWiFiSubnet);
            panelWiFiIPmanual.Controls.Add(numericUpDownWiFiSubnet1);
            panelWiFiIPmanual.Controls.Add(numericUpDownWiFiSubnet2);
            panelWiFiIPmanual.Controls.Add(numericUpDownWiFiSubnet3);
            panelWiFiIPmanual.Controls.Add(numericUpDownWiFiSubnet4);
            panelWiFiIPmanual.Controls.Add(labelWiFiGateway);
            panelWiFiIPmanual.Controls.Add(numericUpDownWiFiGateway1);
            panelWiFiIPmanual.Controls.Add(numericUpDownWiFiGateway2);
            panelWiFiIPmanual.Controls.Add(numericUpDownWiFiGateway3);
            panelWiFiIPmanual.Controls.Add(numericUpDownWiFiGateway4);
            panelWiFiIPmanual.Controls.Add(labelWiFiDNS);
            panelWiFiIPmanual.Controls.Add(numericUpDownWiFiDNS1);
            panelWiFiIPmanual.Controls.Add(numericUpDownWiFiDNS2);
            panelWiFiIPmanual.Controls.Add(numericUpDownWiFiDNS3);
            panelWiFiIPmanual.Controls.Add(numericUpDownWiFiDNS4);
            panelWiFiIPmanual.Location = new Point(360, 100);
            panelWiFiIPmanual.Name = "panelWiFiIPmanual";
            panelWiFiIPmanual.Size = new Size(360, 125);
            panelWiFiIPmanual.TabIndex = 8;

            labelWiFiIP.Location = new Point(0, 8);
            labelWiFiIP.Name = "labelWiFiIP";
            labelWiFiIP.Size = new Size(100, 20);
            labelWiFiIP.TabIndex = 0;
            labelWiFiIP.Text = "IP";

            numericUpDownWiFiIP1.Location = new Point(105, 5);
            numericUpDownWiFiIP1.Name = "numericUpDownWiFiIP1";
            numericUpDownWiFiIP1.Size = new Size(55, 20);
            numericUpDownWiFiIP1.Maximum = 255;
            numericUpDownWiFiIP1.TabIndex = 1;

            numericUpDownWiFiIP2.Location = new Point(165, 5);
            numericUpDownWiFiIP2.Name = "numericUpDownWiFiIP2";
            numericUpDownWiFiIP2.Size = new Size(55, 20);
            numericUpDownWiFiIP2.Maximum = 255;
            numericUpDownWiFiIP2.TabIndex = 2;

            numericUpDownWiFiIP3.Location = new Point(225, 5);
            numericUpDownWiFiIP3.Name = "numericUpDownWiFiIP3";
            numericUpDownWiFiIP3.Size = new Size(55, 20);
            numericUpDownWiFiIP3.Maximum = 255;
            numericUpDownWiFiIP3.TabIndex = 3;

            numericUpDownWiFiIP4.Location = new Point(285, 5);
            numericUpDownWiFiIP4.Name = "numericUpDownWiFiIP4";
            numericUpDownWiFiIP4.Size = new Size(55, 20);
            numericUpDownWiFiIP4.Maximum = 255;
            numericUpDownWiFiIP4.TabIndex = 4;

            labelWiFiSubnet.Location = new Point(0, 38);
            labelWiFiSubnet.Name = "labelWiFiSubnet";
            labelWiFiSubnet.Size = new Size(100, 20);
            labelWiFiSubnet.TabIndex = 5;
            labelWiFiSubnet.Text = "Subnet mask";

            numericUpDownWiFiSubnet1.Location = new Point(105, 35);
            numericUpDownWiFiSubnet1.Name = "numericUpDownWiFiSubnet1";
            numericUpDownWiFiSubnet1.Size = new Size(55, 20);
            numericUpDownWiFiSubnet1.Maximum = 255;
            numericUpDownWiFiSubnet1.TabIndex = 6;

            numericUpDownWiFiSubnet2.Location = new Point(165, 35);
            numericUpDownWiFiSubnet2.Name = "numericUpDownWiFiSubnet2";
            numericUpDownWiFiSubnet2.Size = new Size(55, 20);
            numericUpDownWiFiSubnet2.Maximum = 255;
            numericUpDownWiFiSubnet2.TabIndex = 7;

            numericUpDownWiFiSubnet3.Location = new Point(225, 35);
            numericUpDownWiFiSubnet3.Name = "numericUpDownWiFiSubnet3";
            numericUpDownWiFiSubnet3.Size = new Size(55, 20);
            numericUpDownWiFiSubnet3.Maximum = 255;
            numericUpDownWiFiSubnet3.TabIndex = 8;

            numericUpDownWiFiSubnet4.Location = new Point(285, 35);
            numericUpDownWiFiSubnet4.Name = "numericUpDownWiFiSubnet4";
            numericUpDownWiFiSubnet4.Size = new Size(55, 20);
            numericUpDownWiFiSubnet4.Maximum = 255;
            numericUpDownWiFiSubnet4.TabIndex = 9;

            labelWiFiGateway.Location = new Point(0, 68);
            labelWiFiGateway.Name = "labelWiFiGateway";
            labelWiFiGateway.Size = new Size(100, 20);
            labelWiFiGateway.TabIndex = 10;
            labelWiFiGateway.Text = "Gateway";

            numericUpDownWiFiGateway1.Location = new Point(105, 65);
            numericUpDownWiFiGateway1.Name = "numericUpDownWiFiGateway1";
            numericUpDownWiFiGateway1.Size = new Size(55, 20);
            numericUpDownWiFiGateway1.Maximum = 255;
            numericUpDownWiFiGateway1.TabIndex = 11;

            numericUpDownWiFiGateway2.Location = new Point(165, 65);
            numericUpDownWiFiGateway2.Name = "numericUpDownWiFiGateway2";
            numericUpDownWiFiGateway2.Size = new Size(55, 20);
            numericUpDownWiFiGateway2.Maximum = 255;
            numericUpDownWiFiGateway2.TabIndex = 12;

            numericUpDownWiFiGateway3.Location = new Point(225, 65);
            numericUpDownWiFiGateway3.Name = "numericUpDownWiFiGateway3";
            numericUpDownWiFiGateway3.Size = new Size(55, 20);
            numericUpDownWiFiGateway3.Maximum = 255;
            numericUpDownWiFiGateway3.TabIndex = 13;

            numericUpDownWiFiGateway4.Location = new Point(285, 65);
            numericUpDownWiFiGateway4.Name = "numericUpDownWiFiGateway4";
            numericUpDownWiFiGateway4.Size = new Size(55, 20);
            numericUpDownWiFiGateway4.Maximum = 255;
            numericUpDownWiFiGateway4.TabIndex = 14;

            labelWiFiDNS.Location = new Point(0, 98);
            labelWiFiDNS.Name = "labelWiFiDNS";
            labelWiFiDNS.Size = new Size(100, 20);
            labelWiFiDNS.TabIndex = 15;
            labelWiFiDNS.Text = "DNS";

            numericUpDownWiFiDNS1.Location = new Point(105, 95);
            numericUpDownWiFiDNS1.Name = "numericUpDownWiFiDNS1";
            numericUpDownWiFiDNS1.Size = new Size(55, 20);
            numericUpDownWiFiDNS1.Maximum = 255;
            numericUpDownWiFiDNS1.TabIndex = 16;

            numericUpDownWiFiDNS2.Location = new Point(165, 95);
            numericUpDownWiFiDNS2.Name = "numericUpDownWiFiDNS2";
            numericUpDownWiFiDNS2.Size = new Size(55, 20);
            numericUpDownWiFiDNS2.Maximum = 255;
            numericUpDownWiFiDNS2.TabIndex = 17;

            numericUpDownWiFiDNS3.Location = new Point(225, 95);
            numericUpDownWiFiDNS3.Name = "numericUpDownWiFiDNS3";
            numericUpDownWiFiDNS3.Size = new Size(55, 20);
            numericUpDownWiFiDNS3.Maximum = 255;
            numericUpDownWiFiDNS3.TabIndex = 18;

            numericUpDownWiFiDNS4.Location = new Point(285, 95);
            numericUpDownWiFiDNS4.Name = "numericUpDownWiFiDNS4";
            numericUpDownWiFiDNS4.Size = new Size(55, 20);
            numericUpDownWiFiDNS4.Maximum = 255;
            numericUpDownWiFiDNS4.TabIndex = 19;

            panelLoop.Controls.Add(labelLoopPeriod);
            panelLoop.Controls.Add(numericUpDownTpsProLoop);
            panelLoop.Location = new Point(0, 0);
            panelLoop.Name = "panelLoop";
            panelLoop.Size = new Size(728, 284);
            panelLoop.Visible = false;
            panelLoop.TabIndex = 0;

            labelLoopPeriod.Location = new Point(10, 15);
            labelLoopPeriod.Name = "labelLoopPeriod";
            labelLoopPeriod.Size = new Size(110, 20);
            labelLoopPeriod.TabIndex = 0;
            labelLoopPeriod.Text = "Period (s)";

            numericUpDownTpsProLoop.Location = new Point(130, 12);
            numericUpDownTpsProLoop.Name = "numericUpDownTpsProLoop";
            numericUpDownTpsProLoop.Size = new Size(100, 20);
            numericUpDownTpsProLoop.Maximum = 3600;
            numericUpDownTpsProLoop.TabIndex = 1;

            buttonOK.Location = new Point(12, 490);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(150, 35);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "OK";
            buttonOK.Click += new System.EventHandler(buttonOK_Click);

            labelSaved.Location = new Point(175, 498);
            labelSaved.Name = "labelSaved";
            labelSaved.Size = new Size(400, 20);
            labelSaved.TabIndex = 4;

            ColumnESSID.HeaderText = "Network";
            ColumnESSID.Name = "ColumnESSID";

            ColumnQuality.HeaderText = "Quality";
            ColumnQuality.Name = "ColumnQuality";

            ColumnSignal.HeaderText = "Signal";
            ColumnSignal.Name = "ColumnSignal";

            ClientSize = new Size(760, 540);
            Controls.Add(menuStrip1);
            Controls.Add(groupBoxSensor);
            Controls.Add(groupBoxNet);
            Controls.Add(tabControlTA120);
            Controls.Add(buttonOK);
            Controls.Add(labelSaved);
            MainMenuStrip = menuStrip1;
            Name = "Form1";
            Text = "SensorManager";
            FormClosing += new FormClosingEventHandler(Form1_FormClosing);
            Shown += new System.EventHandler(Form1_Shown);
        }

        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItemInterface;
        private ToolStripMenuItem ToolStripMenuItemEthernet;
        private ToolStripMenuItem ToolStripMenuItemModem;
        private ToolStripMenuItem ToolStripMenuItemWiFi;
        private ToolStripMenuItem loopToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItemPassword;
        private ToolStripMenuItem toolStripMenuItemHelp;
        private ToolStripMenuItem toolStripMenuItemHelpHelp;
        private ToolStripMenuItem toolStripMenuItemHelpAbout;
        private GroupBox groupBoxSensor;
        private Label labelTitolModel;
        private Label labelTA120Model;
        private Label labelTitolFirmware;
        private Label labelFirmware;
        private Label labelTitolSerial;
        private Label labelTA120Serial;
        private Label labelTitolMAC;
        private Label labelNumMAC;
        private PictureBox pictureBoxBat;
        private PictureBox pictureBoxCoverage;
        private GroupBox groupBoxNet;
        private Label labelTitolModul;
        private Label labelNomModul;
        private Label labelTitolHost;
        private Label labelTA120LANhost;
        private Label labelTitolProtocol;
        private Label labelTA120Protocol;
        private TabControl tabControlTA120;
        private TabPage tabPageCalibration;
        private TabPage tabPageServer;
        private TabPage tabPageModem;
        private TabPage tabPageEthernet;
        private TabPage tabPageWiFi;
        private TabPage tabPageLoop;
        private Label labelValors;
        private Label labelSat;
        private Label labelUnd;
        private Label labelAjust;
        private Button buttonPlus;
        private Button buttonLess;
        public Panel panelServer;
        private Label labelServerLinkData;
        private TextBox textBoxLinkData;
        private Label labelLinkOrder;
        private TextBox textBoxLinkOrder;
        private Label labelServerHost;
        private TextBox textBoxHost;
        private Label labelServerToken;
        private TextBox textBoxToken;
        private Label labelServerPeriod;
        private NumericUpDown numericUpDownTpsPro;
        private Label labelServerPort;
        private NumericUpDown numericUpDownPort;
        private Label labelServerProtocol;
        private ComboBox comboBoxProtocol;
        private CheckBox checkBoxUnderRangeOverLoad;
        public Panel panelModem;
        private Label labelModemAPN;
        private TextBox textBoxAPN;
        private Label labelModemAPNuser;
        private TextBox textBoxAPNuser;
        private Label labelModemAPNpass;
        private TextBox textBoxAPNpass;
        private Label labelModemSIMpin;
        private TextBox textBoxSIMpin;
        public Panel panelEthernet;
        private CheckBox checkBoxEthernetDHCP;
        private Panel panelEthernetIPmanual;
        private Label labelEthernetIP;
        private NumericUpDown numericUpDownEthernetIP1;
        private NumericUpDown numericUpDownEthernetIP2;
        private NumericUpDown numericUpDownEthernetIP3;
        private NumericUpDown numericUpDownEthernetIP4;
        private Label labelEthernetSubnet;
        private NumericUpDown numericUpDownEthernetSubnet1;
        private NumericUpDown numericUpDownEthernetSubnet2;
        private NumericUpDown numericUpDownEthernetSubnet3;
        private NumericUpDown numericUpDownEthernetSubnet4;
        private Label labelEthernetGateway;
        private NumericUpDown numericUpDownEthernetGateway1;
        private NumericUpDown numericUpDownEthernetGateway2;
        private NumericUpDown numericUpDownEthernetGateway3;
        private NumericUpDown numericUpDownEthernetGateway4;
        private Label labelEthernetDNS;
        private NumericUpDown numericUpDownEthernetDNS1;
        private NumericUpDown numericUpDownEthernetDNS2;
        private NumericUpDown numericUpDownEthernetDNS3;
        private NumericUpDown numericUpDownEthernetDNS4;
        public Panel panelWifi;
        private DataGridView dataGridViewWiFi;
        private Button buttonReloadWiFi;
        private Label labelSearching;
        private Label labelWiFiESSID;
        private TextBox textBoxESSID;
        private CheckBox checkBoxPassword;
        private TextBox TextBoxPassword;
        private CheckBox checkBoxWiFiDHCP;
        private Panel panelWiFiIPmanual;
        private Label labelWiFiIP;
        private NumericUpDown numericUpDownWiFiIP1;
        private NumericUpDown numericUpDownWiFiIP2;
        private NumericUpDown numericUpDownWiFiIP3;
        private NumericUpDown numericUpDownWiFiIP4;
        private Label labelWiFiSubnet;
        private NumericUpDown numericUpDownWiFiSubnet1;
        private NumericUpDown numericUpDownWiFiSubnet2;
        private NumericUpDown numericUpDownWiFiSubnet3;
        private NumericUpDown numericUpDownWiFiSubnet4;
        private Label labelWiFiGateway;
        private NumericUpDown numericUpDownWiFiGateway1;
        private NumericUpDown numericUpDownWiFiGateway2;
        private NumericUpDown numericUpDownWiFiGateway3;
        private NumericUpDown numericUpDownWiFiGateway4;
        private Label labelWiFiDNS;
        private NumericUpDown numericUpDownWiFiDNS1;
        private NumericUpDown numericUpDownWiFiDNS2;
        private NumericUpDown numericUpDownWiFiDNS3;
        private NumericUpDown numericUpDownWiFiDNS4;
        public Panel panelLoop;
        private Label labelLoopPeriod;
        private NumericUpDown numericUpDownTpsProLoop;
        private Button buttonOK;
        private Label labelSaved;
        private DataGridViewTextBoxColumn ColumnESSID;
        private DataGridViewTextBoxColumn ColumnQuality;
        private DataGridViewImageColumn ColumnSignal;
        private System.IO.Ports.SerialPort serialConnection1;
        private ImageList imageList1;
        private ImageList imageList2;
        private ToolTip toolTip1;
        private Timer timer1;
    }
}
