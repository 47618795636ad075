/*
 * Checks start-up in two ways. With the right password, the main window opens in-process and shows
 * its default company, year, dates and filter. With a wrong password, the program runs as its own
 * Mono process, xdotool types into it, and it must exit with code 1.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Janus.Windows.EditControls;
using Xunit;

namespace JalteRio.Tests
{
    public class AvvioTests
    {
        [Fact]
        public void ConLaPasswordGiustaSiApreLaFinestraDellaDitta()
        {
            Ui.Azzera();
            Ui.ConForm(form =>
            {
                string ditta = Ui.Impostazione<string>("CodiceDitta");
                // Controls are read on the UI thread.
                Ui.Esegui(() =>
                {
                    Assert.True(form.Visible);
                    Assert.EndsWith(" -- " + ditta + " --", form.Text);
                    Assert.Equal(ditta, Ui.Campo<LabelControl>(form, "lblDITTA").Text);
                    // Two-digit current year, e.g. 2024 gives "24".
                    Assert.Equal(DateTime.Now.ToString("yy"), Ui.Campo<TextBox>(form, "txtAnno").Text);
                    DateTime fine = Ui.Campo<DateEdit>(form, "dtFine").DateTime;
                    // Only the dates are compared; AddMonths clamps the day, so 31 March 2024
                    // expects 29 February.
                    Assert.Equal(fine.AddMonths(-1).Date, Ui.Campo<DateEdit>(form, "dtInizio").DateTime.Date);
                    Assert.True(Ui.Campo<UICheckBox>(form, "cmbFatturati").Checked);
                });
            });
        }

        [Fact]
        public void ConLaPasswordErrataIlProgrammaFinisceConCodice1()
        {
            string exe = typeof(FrmEvleTra).Assembly.Location;
            // Runs as its own process, so the exit the test expects ends only that process.
            var programma = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(exe)
            });
            try
            {
                // The user types a wrong password, then confirms it and the message with Enter.
                Tastiera("search --sync --name \"EvleTra - Password\" windowfocus --sync type sbagliata");
                // Each turn waits up to 500 ms for the exit and presses Return if the program
                // still runs, so at most 60 presses over about 30 s: the first confirms the
                // password, the next the message.
                for (int i = 0; i < 60 && !programma.WaitForExit(500); i++)
                    Tastiera("key Return");
                Assert.True(programma.HasExited);
                Assert.Equal(1, programma.ExitCode);
            }
            finally
            {
                // A program that never exits is killed so that it does not outlive the test.
                if (!programma.HasExited)
                    programma.Kill();
            }
        }

        static void Tastiera(string comandi)
        {
            // Waits up to 30 s for xdotool; the --sync options make it wait until the window
            // exists and has focus.
            using (var x = Process.Start(new ProcessStartInfo("xdotool", comandi) { UseShellExecute = false }))
                x.WaitForExit(30000);
        }
    }
}
