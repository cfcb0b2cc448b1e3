/*
 * Drives the settings pages of the main form against a simulated sensor. Through the sensor's list
 * of received commands, it checks which C-prefixed setting commands each save sends and in what
 * order. Most tests follow one path: wait for the first reading, unlock, pick a tab, fill its
 * controls, press OK and wait for the saved text. The helpers below build these steps and set
 * NumericUpDown values by control name. Other tests cover a wrong password, a line lost mid-save,
 * the WiFi scan list, the interface menu and the OK button's look on each page.
 */
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SensorManager.Tests.Ui;

namespace SensorManager.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Waits until labelValors holds any text, which these tests take as the form having read
        /// the sensor.
        /// </summary>
        static Step Started() { return Until(f => Text(f, "labelValors") != ""); }

        static Step Save() { return Post(f => Click(f, "buttonOK")); }

        /// <summary>
        /// Matches the exact English confirmation text, so a save that ends with any other text
        /// never satisfies it.
        /// </summary>
        static Step Saved() { return Until(f => Text(f, "labelSaved") == "Saved ok"); }

        /// <summary>
        /// Setting Value outside the control's Minimum and Maximum throws
        /// ArgumentOutOfRangeException, so every value passed here must fit the named control's
        /// range.
        /// </summary>
        static void Number(Form1 form, string name, decimal value) { Get<NumericUpDown>(form, name).Value = value; }

        /// <summary>
        /// Fills the four controls named prefix1 to prefix4. For example, prefix
        /// numericUpDownEthernetIP with 10, 0, 0, 7 sets numericUpDownEthernetIP1 to 10 and
        /// numericUpDownEthernetIP4 to 7. Fewer than four parts throws IndexOutOfRangeException,
        /// and any parts beyond four are ignored.
        /// </summary>
        static void Address(Form1 form, string prefix, params int[] parts)
        {
            for (int i = 0; i < 4; i++)
            {
                Number(form, prefix + (i + 1), parts[i]);
            }
        }

        [Fact]
        public void PasswordUnlocksTheSettingsAndAWrongOneDoesNot()
        {
            using (var sensor = new Sensor())
            {
                // The wrong password is tried first and its dialog is closed by hand before Unlock
                // runs. Leaving the server page for Calibration and coming back shows it again
                // after the unlock.
                Run(sensor,
                    Started(),
                    Act(f => SelectTab(f, "tabPageServer")),
                    Wait(1500),
                    Act(f =>
                    {
                        // Before unlocking, the server page is reachable but its panel is hidden
                        // and OK is disabled.
                        Assert.False(Get<Panel>(f, "panelServer").Visible);
                        Assert.False(Get<Button>(f, "buttonOK").Enabled);
                    }),
                    Post(f => Click(f, "ToolStripMenuItemPassword")),
                    Until(f => Dialog<FormPass>() != null),
                    Act(f => Get<TextBox>(Dialog<FormPass>(), "textBoxPassword").Text = "wrong"),
                    Post(f => Click(Dialog<FormPass>(), "buttonOK")),
                    Box("password incorrecto"),
                    Act(f => Assert.False(f.boPassword)),
                    Act(f => Dialog<FormPass>().Close()),
                    Unlock(),
                    Act(f => SelectTab(f, "tabPageCalibration")),
                    Act(f => SelectTab(f, "tabPageServer")),
                    Wait(1500),
                    Act(f =>
                    {
                        // After unlocking, the same page shows its panel and enables OK.
                        Assert.True(f.panelServer.Visible);
                        Assert.True(Get<Button>(f, "buttonOK").Enabled);
                    }));
                // No C command is sent by the wrong password, the right one or the page switches,
                // since nothing is saved here.
                Assert.DoesNotContain(sensor.Received, command => command.StartsWith("C"));
            }
        }

        [Fact]
        public void ServerSettingsAreSentAndShownAgainOnTheNextStart()
        {
            using (var sensor = new Sensor())
            {
                // Both runs use the same sensor, so the second start reads back what the first
                // save sent.
                Run(sensor,
                    Started(),
                    Unlock(),
                    Act(f => SelectTab(f, "tabPageServer")),
                    Act(f =>
                    {
                        Get<TextBox>(f, "textBoxLinkData").Text = "link02";
                        Get<TextBox>(f, "textBoxLinkOrder").Text = "order02";
                        Get<TextBox>(f, "textBoxHost").Text = "host.example.net";
                        Get<TextBox>(f, "textBoxToken").Text = "token02";
                        Number(f, "numericUpDownTpsPro", 300);
                        Number(f, "numericUpDownPort", 1883);
                        Get<ComboBox>(f, "comboBoxProtocol").SelectedIndex = 1;
                        Get<CheckBox>(f, "checkBoxUnderRangeOverLoad").Checked = false;
                    }),
                    Save(),
                    Saved());
                // Commands come out in ascending code order, each being the code followed by its
                // value. Port 1883 goes out as C20 plus 01883. Protocol index 1 goes out as C111.
                // The cleared under-range and overload box goes out as C19U.
                Assert.Equal(new[] { "C01link02", "C02order02", "C03host.example.net", "C04token02", "C05300", "C111", "C19U", "C2001883" },
                    sensor.Received.Where(command => command.StartsWith("C")));
                Run(sensor,
                    Started(),
                    Act(f =>
                    {
                        // The host comes back on the status label rather than in the text box it
                        // was typed into, and protocol index 1 is shown as UltraLight 2.0.
                        Assert.Equal("host.example.net", Text(f, "labelTA120LANhost"));
                        Assert.Equal("token02", Text(f, "textBoxToken"));
                        Assert.Equal(300, Get<NumericUpDown>(f, "numericUpDownTpsPro").Value);
                        Assert.Equal(1883, Get<NumericUpDown>(f, "numericUpDownPort").Value);
                        Assert.Equal("UltraLight 2.0", Text(f, "labelTA120Protocol"));
                        Assert.False(Get<CheckBox>(f, "checkBoxUnderRangeOverLoad").Checked);
                    }));
            }
        }

        [Fact]
        public void ASaveCutOffByALostLineIsNotShownAsSaved()
        {
            using (var sensor = new Sensor())
            {
                // Declared outside the lambdas so the later step can reopen the same port that the
                // TextChanged handler closed.
                SerialPort port = null;
                Run(sensor,
                    Started(),
                    Unlock(),
                    Act(f => SelectTab(f, "tabPageServer")),
                    // The line is lost as the save begins, and is back once the error is shown.
                    Act(f => Get<Label>(f, "labelSaved").TextChanged += (s, e) =>
                    {
                        // Compares against the resource string rather than a literal, so the port
                        // closes at the moment the save-in-progress text appears, whichever
                        // language the form uses.
                        if (Text(f, "labelSaved") == f.rm.GetString("Guardando servidor"))
                        {
                            (port = Get<SerialPort>(f, "serialConnection1")).Close();
                        }
                    }),
                    Save(),
                    Box("error de comunicacion"),
                    Act(f => port.Open()),
                    Until(f => new[] { "Guardado ok", "Guardado ko" }.Any(key => Text(f, "labelSaved") == f.rm.GetString(key))),
                    Act(f => Assert.Equal(f.rm.GetString("Guardado ko"), Text(f, "labelSaved"))));
                // The cut-off save ends with the ko text and no C command reaches the sensor, so a
                // half-sent save is reported as failed.
                Assert.DoesNotContain(sensor.Received, command => command.StartsWith("C"));
            }
        }

        [Fact]
        public void ModemSettingsAreSentAndALongPinBecomes0000()
        {
            // The module option picks the pages under test. Here it is MB for the modem page, and
            // the tests below use EB, WB and LB in the same way.
            using (var sensor = new Sensor("--modules", "MB"))
            {
                Run(sensor,
                    Started(),
                    Unlock(),
                    Act(f => SelectTab(f, "tabPageModem")),
                    Act(f =>
                    {
                        Get<TextBox>(f, "textBoxAPN").Text = "apn2";
                        Get<TextBox>(f, "textBoxAPNuser").Text = "user2";
                        Get<TextBox>(f, "textBoxAPNpass").Text = "pass2";
                    }),
                    Post(f =>
                    {
                        // A five-digit PIN is typed, then focus enters and leaves the field. That
                        // focus change alone brings the replacement with 0000, before any save.
                        Get<TextBox>(f, "textBoxSIMpin").Text = "12345";
                        Get<TextBox>(f, "textBoxSIMpin").Focus();
                        Get<TextBox>(f, "textBoxAPN").Focus();
                    }),
                    Box("numero pin"),
                    Until(f => Text(f, "textBoxSIMpin") == "0000"),
                    Act(f => Assert.DoesNotContain(sensor.Received, command => command.StartsWith("C"))),
                    Save(),
                    Saved());
                // The three APN fields go out as C07 to C09, followed by the PIN as C10 carrying
                // the replacement 0000.
                Assert.Equal(new[] { "C07apn2", "C08user2", "C09pass2", "C100000" }, sensor.Received.Where(command => command.StartsWith("C")));
            }
        }

        [Fact]
        public void EthernetDhcpBoxSwitchesTheManualAddressAndOkSendsIt()
        {
            using (var sensor = new Sensor("--modules", "EB"))
            {
                Run(sensor,
                    Started(),
                    Unlock(),
                    Act(f => SelectTab(f, "tabPageEthernet")),
                    Act(f => Assert.False(Get<Panel>(f, "panelEthernetIPmanual").Enabled)),
                    Act(f => Get<CheckBox>(f, "checkBoxEthernetDHCP").Checked = false),
                    Act(f =>
                    {
                        // The manual address panel starts disabled and is enabled once the DHCP
                        // box is cleared.
                        Assert.True(Get<Panel>(f, "panelEthernetIPmanual").Enabled);
                        Address(f, "numericUpDownEthernetIP", 10, 0, 0, 7);
                        Address(f, "numericUpDownEthernetSubnet", 255, 255, 0, 0);
                        Address(f, "numericUpDownEthernetGateway", 10, 0, 0, 1);
                        Address(f, "numericUpDownEthernetDNS", 10, 0, 0, 2);
                    }),
                    Save(),
                    Saved());
                // The DHCP flag goes first as C140, followed by gateway C15, address C16, subnet
                // C17 and DNS C18. The gateway goes out before the address, although the address
                // was entered first.
                Assert.Equal(new[] { "C140", "C1510.0.0.1", "C1610.0.0.7", "C17255.255.0.0", "C1810.0.0.2" },
                    sensor.Received.Where(command => command.StartsWith("C")));
            }
        }

        [Fact]
        public void WiFiScanListsTheNetworksAndOkSendsTheChosenOne()
        {
            // Each network value has the form name:number:number, and the grid below orders the
            // three scanned networks by the first number.
            using (var sensor = new Sensor("--modules", "WB", "--network", "office:65:45", "--network", "lab:9:80", "--network", "guest:40:60"))
            {
                // Kept from the Until step so the following Act reads the same grid.
                DataGridView grid = null;
                Run(sensor,
                    Started(),
                    Unlock(),
                    Act(f => SelectTab(f, "tabPageWiFi")),
                    Post(f => Click(f, "buttonReloadWiFi")),
                    Until(f => (grid = Get<DataGridView>(f, "dataGridViewWiFi")).Rows.Count == 3),
                    Act(f =>
                    {
                        Assert.Equal(new[] { "lab", "guest", "office" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                        // The second column shows the first number padded to two digits: lab's 9
                        // becomes 09, which sorts before guest's 40 and office's 65.
                        Assert.Equal(new[] { "09", "40", "65" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                        // OnCellClick is protected, so reflection raises the click. The arguments
                        // are column 0 and row 1, which is guest in the sorted list, and the name
                        // box takes that value.
                        typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 1) });
                        Assert.Equal("guest", Text(f, "textBoxESSID"));
                        Get<CheckBox>(f, "checkBoxPassword").Checked = true;
                        Get<TextBox>(f, "TextBoxPassword").Text = "pw123";
                    }),
                    Save(),
                    Until(f => sensor.Received.Contains("C13pw123")),
                    Act(f => Get<CheckBox>(f, "checkBoxPassword").Checked = false),
                    Save(),
                    Until(f => sensor.Received.Count(command => command.StartsWith("C12")) == 2),
                    Saved());
                var sent = sensor.Received.Where(command => command.StartsWith("C")).ToArray();
                // The first save sends the chosen name, then C141 and address values the test
                // never entered, and the password last as C13pw123.
                Assert.Equal(new[] { "C12guest", "C141", "C15192.168.1.1", "C16192.168.1.50", "C17255.255.255.0", "C18192.168.1.1", "C13pw123" }, sent.Take(7));
                // The second save, made with the password box cleared, sends no C13 command at
                // all.
                Assert.DoesNotContain("C13", sent.Skip(7).Select(command => command.Substring(0, 3)));
            }
        }

        [Fact]
        public void AScanEntryThatCannotBeReadEndsTheListWithoutStoppingTheProgram()
        {
            // The middle entry's name contains #. The wait for two rows and the check that row 0
            // is office show that the list stops there while the form keeps running.
            using (var sensor = new Sensor("--modules", "WB", "--network", "office:65:45", "--network", "cafe#1:40:60", "--network", "lab:9:80"))
            {
                Run(sensor,
                    Started(),
                    Unlock(),
                    Act(f => SelectTab(f, "tabPageWiFi")),
                    Post(f => Click(f, "buttonReloadWiFi")),
                    Until(f => Get<DataGridView>(f, "dataGridViewWiFi").Rows.Count == 2),
                    Act(f => Assert.Equal("office", Get<DataGridView>(f, "dataGridViewWiFi")[0, 0].Value)));
            }
        }

        [Fact]
        public void LoopPeriodIsSent()
        {
            using (var sensor = new Sensor("--modules", "LB"))
            {
                Run(sensor,
                    Started(),
                    Unlock(),
                    Act(f => SelectTab(f, "tabPageLoop")),
                    Act(f => Number(f, "numericUpDownTpsProLoop", 900)),
                    Save(),
                    Saved());
                // The loop page's period goes out under the same code as the server page's period:
                // 900 becomes C05900.
                Assert.Equal(new[] { "C05900" }, sensor.Received.Where(command => command.StartsWith("C")));
            }
        }

        [Fact]
        public void InterfaceMenuWritesTheConfigurationAndTellsTheSensor()
        {
            using (var sensor = new Sensor())
            {
                // Unlike the settings pages, the menu choice needs no unlock or OK. Picking the
                // modem item alone sends C06M.
                Run(sensor,
                    Started(),
                    Act(f => Click(f, "ToolStripMenuItemModem")),
                    Until(f => sensor.Received.Contains("C06M")));
                // The choice is also written to CSM.xml in the sensor's configuration folder, as
                // an Interface element holding M.
                Assert.Contains("<Interface>M</Interface>", File.ReadAllText(Path.Combine(sensor.Config, "CSM.xml")));
            }
        }

        [Fact]
        public void SwitchingPagesSetsTheOKButton()
        {
            using (var sensor = new Sensor("--modules", "EB"))
            {
                Run(sensor,
                    Started(),
                    Act(f => SelectTab(f, "tabPageEthernet")),
                    Act(f =>
                    {
                        Assert.Equal("Save Ethernet", Text(f, "buttonOK"));
                        // Each page gives OK its own caption and colour, and the Ethernet page
                        // uses RGB 150, 153, 255.
                        Assert.Equal(Color.FromArgb(150, 153, 255), Get<Button>(f, "buttonOK").BackColor);
                    }),
                    Act(f => SelectTab(f, "tabPageServer")),
                    Act(f => Assert.Equal("Save server", Text(f, "buttonOK"))),
                    Act(f => SelectTab(f, "tabPageCalibration")),
                    Act(f =>
                    {
                        Assert.Equal("Save adjustment", Text(f, "buttonOK"));
                        Assert.Equal(Color.FromArgb(51, 153, 255), Get<Button>(f, "buttonOK").BackColor);
                        // Calibration's OK is enabled without any password, unlike the server
                        // page's OK.
                        Assert.True(Get<Button>(f, "buttonOK").Enabled);
                    }));
            }
        }
    }
}
