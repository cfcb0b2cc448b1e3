/*
 * Starts the form against simulated sensors set up with module, level, battery and firmware
 * options. The tests check what the window shows, which commands open and close the session, and
 * how a missing sensor is reported. Each test waits for the level to appear, or for the error when
 * there is no sensor, before asserting.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SensorManager.Tests.Ui;

namespace SensorManager.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsWhatTheSensorReportsAndClosingStopsIt()
        {
            using (var sensor = new Sensor("--modules", "EB", "--level", "45.3", "--battery", "75"))
            {
                Run(sensor,
                    Until(f => Text(f, "labelValors") == "45.3"),
                    Act(f =>
                    {
                        Assert.Equal("SL100", Text(f, "labelTA120Model"));
                        // The firmware label keeps a trailing space after the version digits.
                        Assert.Equal("3.00 ", Text(f, "labelFirmware"));
                        Assert.Equal("T000123", Text(f, "labelTA120Serial"));
                        Assert.Equal("00:1A:2B:3C:4D:5E", Text(f, "labelNumMAC"));
                        Assert.Equal("Ethernet", Text(f, "labelNomModul"));
                        Assert.Equal("data.example.org", Text(f, "labelTA120LANhost"));
                        Assert.Equal("Sentilo JSON", Text(f, "labelTA120Protocol"));
                        // Battery level 75 appears only in the tooltip of the battery picture,
                        // shown as 75 %.
                        Assert.Equal("75 %", Get<ToolTip>(f, "toolTip1").GetToolTip(Get<Control>(f, "pictureBoxBat")));
                        // With modules EB, only the Calibration, Server and Ethernet pages are
                        // present, in that order.
                        Assert.Equal(new[] { "tabPageCalibration", "tabPageServer", "tabPageEthernet" },
                            Get<TabControl>(f, "tabControlTA120").TabPages.Cast<TabPage>().Select(p => p.Name));
                    }));
                // The session opens with these five commands, and after the form closes the last
                // command received is 0 again.
                Assert.Equal(new[] { "0", "H", "I", "P", "1" }, sensor.Received.Take(5));
                Assert.Equal("0", sensor.Received.Last());
            }
        }

        [Fact]
        public void LiveReadingMarksUnderRangeAndOverload()
        {
            using (var sensor = new Sensor("--level", "25.0"))
            {
                Run(sensor,
                    Until(f => Text(f, "labelValors") == "25.0"),
                    Act(f =>
                    {
                        // A level of 25.0 counts as under range: labelUnd is shown and buttonPlus
                        // is disabled.
                        Assert.True(Get<Label>(f, "labelUnd").Visible);
                        Assert.False(Get<Button>(f, "buttonPlus").Enabled);
                        Assert.False(Get<Label>(f, "labelSat").Visible);
                    }));
            }
            using (var sensor = new Sensor("--level", "125.0"))
            {
                Run(sensor,
                    Until(f => Text(f, "labelValors") == "125.0"),
                    Act(f =>
                    {
                        Assert.False(Get<Label>(f, "labelUnd").Visible);
                        // A level of 125.0 counts as overload, shown as ^ in labelSat, with the
                        // under-range label hidden.
                        Assert.True(Get<Label>(f, "labelSat").Visible);
                        Assert.Equal("^", Text(f, "labelSat"));
                    }));
            }
        }

        [Fact]
        public void FirmwareBelow120ReadsTheShortRepliesAndKeepsOKDisabled()
        {
            using (var sensor = new Sensor("--firmware", "1.10", "--level", "50.5"))
            {
                Run(sensor,
                    Until(f => Text(f, "labelValors") == "50.5"),
                    Act(f =>
                    {
                        // With firmware 1.10 the host is still read, and OK stays disabled because
                        // nothing was unlocked.
                        Assert.Equal("data.example.org", Text(f, "labelTA120LANhost"));
                        Assert.False(Get<Button>(f, "buttonOK").Enabled);
                    }));
            }
        }

        [Fact]
        public void WithoutSensorTheWindowShowsTheCommunicationErrorOnce()
        {
            // A null argument means no sensor answers, yet the window must still be visible two
            // seconds after the error.
            using (var sensor = new Sensor(null))
            {
                Run(sensor,
                    Box("error de comunicacion"),
                    Wait(2000),
                    Act(f => Assert.True(f.Visible)));
            }
        }
    }
}
