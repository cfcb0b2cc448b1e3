/*
 * Checks two things reached from the help menu. The first is that each of the five language PDFs
 * sits in the folder the program's assembly was loaded from. The second is that the About dialog
 * shows the program's name and version and closes on OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static SensorManager.Tests.Ui;

namespace SensorManager.Tests
{
    public class HelpTests
    {
        [Fact]
        public void EveryHelpFileTheHelpMenuNamesStandsBesideTheProgram()
        {
            // CodeBase is a file URI, so LocalPath turns it into a plain path before the folder is
            // taken from it.
            string folder = Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath);
            foreach (string language in new[] { "en", "es", "ca", "fr", "pt" })
            {
                string pdf = Path.Combine(folder, "CSM_" + language + "_a.pdf");
                Assert.True(File.Exists(pdf), pdf);
                // Only the leading %PDF header is checked, so an empty file or a file of another
                // kind under the right name fails.
                Assert.StartsWith("%PDF", File.ReadAllText(pdf));
            }
        }

        [Fact]
        public void AboutShowsTheProgramNameAndVersion()
        {
            using (var sensor = new Sensor())
            {
                Run(sensor,
                    Until(f => Text(f, "labelValors") != ""),
                    Post(f => Click(f, "toolStripMenuItemHelpAbout")),
                    Until(f => Dialog<FormAbout>() != null),
                    Act(f =>
                    {
                        Assert.Equal("SensorManager", Get<Label>(Dialog<FormAbout>(), "labelNom").Text);
                        Assert.StartsWith("1.0.0", Get<Label>(Dialog<FormAbout>(), "labelVersio").Text);
                    }),
                    Act(f => Click(Dialog<FormAbout>(), "buttonOK")),
                    Until(f => Dialog<FormAbout>() == null));
            }
        }
    }
}
