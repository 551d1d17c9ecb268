/*
 * Updates the PozadiZWebky program by ending its running processes, backing up its executable, and
 * downloading either a new executable or an installer while showing progress. The constructor
 * makes the choice from the second line of verze.txt in the user's application data folder and
 * stores it in CoStahnout. SouborStahnut reads that choice when the WebClient finishes. On success
 * it launches the downloaded file, and on error or cancel it restores the backup. Zavirani turns a
 * close during a download into a cancel, so the form closes only after the completion handler
 * runs.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using System.IO;

namespace Aktualizace
{
    public partial class Aktualizace : Form
    {
        /// <summary>
        /// Zavirani uses IsBusy to tell whether a download is still running.
        /// </summary>
        WebClient klient = new WebClient();
        /// <summary>
        /// An empty value means only the executable is downloaded, and "all" means the installer is
        /// downloaded.
        /// </summary>
        String CoStahnout = "";

        public Aktualizace()
        {
            Boolean pozadi_ubyto = false;
            // Each PozadiZWebky process is killed, with a two-second wait after each one, before
            // the executable is copied.
            foreach (Process P in Process.GetProcesses())
            {
                if (P.ProcessName == "PozadiZWebky"){
                    pozadi_ubyto = true;
                    P.Kill();
                    System.Threading.Thread.Sleep(2000);
                    pozadi_ubyto = false;
                }
            }
            InitializeComponent();
            if (!pozadi_ubyto)
            {
                try
                {
                    String cesta = Path.GetDirectoryName(Application.ExecutablePath);
                    klient.DownloadFileCompleted += new AsyncCompletedEventHandler(SouborStahnut);
                    klient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ZmenaStazeni);

                    // Any earlier .bak is overwritten. If the executable or verze.txt is missing,
                    // the outer catch shows the error and no download starts.
                    File.Copy(cesta + "\\PozadiZWebky.exe", cesta + "\\PozadiZWebky.exe.bak", true);

                    String slozka = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    slozka = System.IO.Path.Combine(slozka, "Pozadi z webky");
                    StreamReader sr = new StreamReader(slozka + "\\verze.txt");
                    // The first line is skipped. At end of file ReadLine returns null, which is
                    // not "all", so CoStahnout stays empty.
                    sr.ReadLine();
                    try
                    {
                        if (sr.ReadLine() == "all")
                            CoStahnout = "all";
                    }
                    catch (Exception)
                    {
                        CoStahnout = "";
                    }
                    sr.Close();

                    // For example, a second line of "all" fetches SetupPZW.exe, and any other
                    // value fetches PozadiZWebky.exe.
                    if (CoStahnout == "all")
                        klient.DownloadFileAsync(new Uri("http://www.updates.example/SetupPZW.exe"), "SetupPZW.exe");
                    else if (CoStahnout == "")
                        klient.DownloadFileAsync(new Uri("http://www.updates.example/PozadiZWebky.exe"), "PozadiZWebky.exe");
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
                MessageBox.Show("Aktualizace se nepodařila, pokuste se o aktualizaci znovu.");
        }

        public int PrubehStahovani
        {
            // ProgressPercentage runs from 0 to 100, which matches the ProgressBar's default
            // range.
            set
            { progressBar1.Value = value; }
        }

        public Boolean Stazeno
        {
            set
            { label_stazeno.Visible = value; }
        }

        private void SouborStahnut(Object sender, AsyncCompletedEventArgs e)
        {
            // A failed or cancelled download puts the backed-up program back in place.
            if (e.Error != null || e.Cancelled)
            {
                // The backup stays on disk here. Zavirani deletes it during Close, because the
                // client is no longer busy.
                File.Copy(Path.GetDirectoryName(Application.ExecutablePath) + "\\PozadiZWebky.exe.bak", Path.GetDirectoryName(Application.ExecutablePath) + "\\PozadiZWebky.exe", true);
                MessageBox.Show("Aktualizace se nepodařila, pokuste se o aktualizaci znovu.");
                Close();
                return;
            }
            Stazeno = true;
            // After a download of the executable, the backup is removed and the new program is
            // started. In the "all" case, the .bak is left for Zavirani to delete.
            if (CoStahnout == "")
            {
                File.Delete(Path.GetDirectoryName(Application.ExecutablePath) + "\\PozadiZWebky.exe.bak");
                Process.Start(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "PozadiZWebky.exe"));
            }
            else if (CoStahnout == "all")
                Process.Start(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "SetupPZW.exe"));

            String slozka = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            slozka = System.IO.Path.Combine(slozka, "Pozadi z webky");
            File.Delete(slozka + "\\verze.txt");

            Close();
        }

        private void ZmenaStazeni(Object sender, DownloadProgressChangedEventArgs e)
        {
            PrubehStahovani = e.ProgressPercentage;
        }

        private void Zavirani(object sender, FormClosingEventArgs e)
        {
            // While the download runs, closing cancels it; the window closes once the backup is back.
            if (klient.IsBusy)
            {
                // CancelAsync makes DownloadFileCompleted fire with Cancelled set, and its handler
                // calls Close again once the client is idle.
                e.Cancel = true;
                klient.CancelAsync();
            }
            else if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\PozadiZWebky.exe.bak"))
                File.Delete(Path.GetDirectoryName(Application.ExecutablePath) + "\\PozadiZWebky.exe.bak");
        }
    }
}
