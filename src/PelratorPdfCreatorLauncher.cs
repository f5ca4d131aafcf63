/*
 * Starts a bundled Java desktop app with the Java runtime shipped beside the launcher, and shows
 * any startup failure in an error box. Main checks for that runtime, builds the JVM command line,
 * and starts the process without waiting for it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class PelratorPdfCreatorLauncher
{
    [STAThread]
    private static void Main()
    {
        try
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string javaw = Path.Combine(baseDirectory, "runtime", "bin", "javaw.exe");
            // This check gives a readable message naming the expected path, rather than a
            // lower-level process start error.
            if (!File.Exists(javaw))
            {
                throw new FileNotFoundException("Nerasta į programą įtraukta Java aplinka. " + javaw, javaw);
            }

            // The classpath entries are relative, so they resolve only because the working
            // directory is set to the base directory below.
            string arguments = "-Xms128m -Xmx512m -Dfile.encoding=UTF-8 -Denersa.language=LT "
                + "-cp \"pelrator-pdf-creator-v24.jar;pdfsam-2.2.0.jar;lib\\*;"
                + "plugins\\vcomposer\\pdfsam-vcomposer-0.0.8.jar\" lt.pelrator.pdfcreator.PelratorPdfCreator";

            ProcessStartInfo psi = new ProcessStartInfo(javaw, arguments);
            psi.WorkingDirectory = baseDirectory;
            psi.UseShellExecute = false;
            // The returned process is discarded, so the launcher exits right after starting Java.
            Process.Start(psi);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Pelrator PDF Creator", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
