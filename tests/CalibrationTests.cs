using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SensorManager.Tests.Ui;

namespace SensorManager.Tests
{
    public class CalibrationTests
    {
        [Fact]
        public void AdjustmentIsSavedToTheSensorAndLogged()
        {
            using (var sensor = new Sensor("--level", "45.3"))
            {
                Run(sensor,
                    Until(f => Text(f, "labelValors") == "45.3"),
                    Act(f => Click(f, "buttonPlus")),
                    Act(f => Click(f, "buttonPlus")),
                    Act(f => Assert.Equal("0.2", Text(f, "labelAjust"))),
                    Until(f => Text(f, "labelValors") == "45.5"),
                    Post(f => Click(f, "buttonOK")),
                    Until(f => Text(f, "labelSaved") == "Saved ok"),
                    Act(f => Assert.Equal("", Text(f, "labelAjust"))),
                    Wait(2500),
                    Act(f => Assert.Equal("45.5", Text(f, "labelValors"))));
                Assert.Contains("A0.2", sensor.Received);
                // Only trailing line breaks are trimmed, so any other newline means the log holds
                // more than this one entry.
                string line = sensor.Log.TrimEnd('\r', '\n');
                Assert.DoesNotContain("\n", line);
                Assert.EndsWith("\tT000123\t45.5\t0.2", line);
            }
        }

        [Fact]
        public void SensitivityLimitRefusesTheStep()
        {
            using (var sensor = new Sensor("--level", "45.3", "--sensitivity", "11.9"))
            {
                Run(sensor,
                    Until(f => Text(f, "labelValors") == "45.3"),
                    Post(f => Click(f, "buttonPlus")),
                    Box("ajuste sensibilidad"),
                    Until(f => Get<decimal>(f, "decAjust") == 0m),
                    Act(f => Assert.Equal("0.0", Text(f, "labelAjust"))));
                // No command starting with A may reach the sensor, so the refused step was never
                // sent.
                Assert.DoesNotContain(sensor.Received, command => command.StartsWith("A"));
            }
        }
    }
}
