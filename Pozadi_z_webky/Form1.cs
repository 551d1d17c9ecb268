/*
 * Main window that keeps a catalog of camera descriptions and a panel of camera tiles, and asks
 * tiles to set the desktop background. The constructor loads both from kamery.dat, or only the
 * catalog from kamery.txt on a first start, then restores the active camera and the rotation
 * setting and starts the banner worker and an asynchronous update check. A timer calls DalsiKamera
 * to pass the background to the next ticked tile, and ResetStridani restarts its countdown. On
 * closing, Zavirani writes the catalog and the tiles back to kamery.dat in the order NacistKamery
 * reads them, then saves the settings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using Pozadi_z_webky.Properties;

namespace Pozadi_z_webky
{
    /// <summary>
    /// Hlavní okno: dlaždice kamer ve flowLayoutPanel1, přidání kamer, střídání kamer a vypnutí
    /// automatické změny pozadí.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// "load" při spouštění, "normal" po spuštění, "Zavirani" při zavírání.
        /// </summary>
        public static string Stav = "load";
        /// <summary>
        /// Shared through this static field; NacistKamery replaces the whole list rather than
        /// filling it.
        /// </summary>
        public static List<KameraInfo> PoleKamer = new List<KameraInfo>();
        /// <summary>
        /// Ve stejném pořadí jako SpolecnostiKamer; vlastní kamera je celá adresa obrázku, tu bere OstatniKamery.
        /// </summary>
        public static Type[] TypyKamer = { typeof(Humlnet_kamera), typeof(CHMU_kamera), typeof(HydronetKamera), typeof(OstatniKamery), typeof(OstatniKamery) };
        /// <summary>
        /// Filled once in the constructor, before any tile is loaded.
        /// </summary>
        public static IntPtr desktopHandle, shellHandle;

        public Form1()
        {
            // Set again because the field is static, so a window created after another one would
            // otherwise see "normal" or "Zavirani" while loading.
            Stav = "load";
            // Mono ukládá nezměněná nastavení jako prázdná, proto se všechna označí jako změněná
            foreach (System.Configuration.SettingsProperty vlastnost in Settings.Default.Properties)
            {
                Settings.Default[vlastnost.Name] = Settings.Default[vlastnost.Name];
            }
            // The controls must exist before NacistKamery adds tiles to the panel and before
            // Stridani touches the timer and the button.
            InitializeComponent();
            desktopHandle = Fullscreen.GetDesktopWindow();
            shellHandle = Fullscreen.GetShellWindow();
            NacistKamery();
            // obnova aktivní kamery pokračuje i po restartu
            Kamera.aktivni = Settings.Default.AktivniKamera;
            // Runs after the tiles are loaded so each of them gets ZobrazitStridani; it also saves
            // the settings and starts the timer when rotation was on.
            Stridani(Settings.Default.StridatKamery);
            // An empty active camera or an ObnovaPozadi of 0 leaves both buttons disabled, even if
            // the line above has already switched rotation on.
            button_stridani.Enabled = button_VypnutiPozadi.Enabled = Kamera.aktivni != "" && Settings.Default.ObnovaPozadi > 0;
            // Started only here, once per window.
            dravimex1.backgroundWorker.RunWorkerAsync();
            // Returns at once; the answer arrives later in VerzeStazena.
            KontrolaAktualizace();
            // Switched last, so everything run above still sees "load".
            Stav = "normal";
        }

        /// <summary>
        /// Složka programu v AppData, vytvoří ji, když chybí.
        /// </summary>
        private static string Slozka
        {
            // CreateDirectory returns an existing folder without error, so every read also
            // recreates a deleted folder under the user's roaming AppData.
            get { return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Pozadi z webky")).FullName; }
        }

        /// <summary>
        /// Vrátí adresu zadanou uživatelem jako úplnou adresu: bez mezer okolo a s "http://", když chybí.
        /// </summary>
        public static string RegularniAdresa(string adresa)
        {
            // A null argument throws here. Any string that contains "://" anywhere is kept as it
            // is, so a scheme other than http is left unchanged.
            adresa = adresa.Trim();
            if (!adresa.Contains("://"))
            {
                adresa = "http://" + adresa;
            }
            return adresa;
        }

        #region ulozeni a nacteni kamer
        /// <summary>
        /// Načte seznam kamer a dlaždice uložené při posledním zavření, jinak seznam ze souboru kamery.txt.
        /// </summary>
        private void NacistKamery()
        {
            try
            {
                List<Kamera> kamery = new List<Kamera>();
                string soubor = Path.Combine(Slozka, "kamery.dat");
                if (File.Exists(soubor))
                {
                    using (FileStream proud = File.OpenRead(soubor))
                    {
                        BinaryFormatter formatter = new BinaryFormatter();
                        // The file holds two serialized objects one after another, the catalog
                        // first and then the tile list, so reads must follow the order Zavirani
                        // writes in.
                        PoleKamer = (List<KameraInfo>)formatter.Deserialize(proud);
                        // If this second read fails, PoleKamer already holds the new catalog while
                        // no tiles are shown.
                        kamery = (List<Kamera>)formatter.Deserialize(proud);
                    }
                }
                else
                {
                    // společnost;lokalita;název;adresa;adresa náhledu;režim;X;Y
                    PoleKamer = new List<KameraInfo>();
                    // On a first start only the catalog comes from kamery.txt in the program
                    // folder; the tile list stays empty.
                    foreach (string radek in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kamery.txt"), Encoding.UTF8))
                    {
                        // Only lines with "#" in the very first column are skipped, because
                        // StartsWith runs on the untrimmed line; an indented "#" line gets parsed.
                        if (radek.Trim() == "" || radek.StartsWith("#"))
                        {
                            continue;
                        }
                        string[] pole = radek.Split(';');
                        // Enum names must match exactly, and the coordinates use the invariant
                        // culture, so "49.5" parses under any system locale. A line with fewer
                        // than eight fields or an unknown name throws, which ends the load but
                        // keeps the rows already added.
                        PoleKamer.Add(new KameraInfo((SpolecnostiKamer)Enum.Parse(typeof(SpolecnostiKamer), pole[0]),
                            (LokalityKamer)Enum.Parse(typeof(LokalityKamer), pole[1]), pole[2], pole[3], pole[4],
                            (RezimKamery)Enum.Parse(typeof(RezimKamery), pole[5]),
                            new PointF(float.Parse(pole[6], CultureInfo.InvariantCulture), float.Parse(pole[7], CultureInfo.InvariantCulture))));
                    }
                }
                foreach (Kamera kamera in kamery)
                {
                    // Each tile joins the panel before its preview is requested.
                    flowLayoutPanel1.Controls.Add(kamera);
                    kamera.NacistNahled();
                }
            }
            catch (Exception ex)
            {
                // A failure is reported once, and startup continues with whatever was loaded up to
                // that point.
                MessageBox.Show("Chyba v Form1-NacistKamery: " + ex.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void Zavirani(object sender, FormClosingEventArgs e)
        {
            // Set before saving, so code that checks Stav during the save sees "Zavirani".
            Stav = "Zavirani";
            try
            {
                List<Kamera> kamery = new List<Kamera>();
                // The foreach casts every panel control to Kamera; a control of any other type
                // throws before kamery.dat is opened, so the old file stays as it was.
                foreach (Kamera kamera in flowLayoutPanel1.Controls)
                {
                    kamery.Add(kamera);
                }
                // File.Create empties an existing file before writing.
                using (FileStream proud = File.Create(Path.Combine(Slozka, "kamery.dat")))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(proud, PoleKamer);
                    formatter.Serialize(proud, kamery);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Chyba v Form1-Zavirani: " + ex.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Outside the try, so the active camera and the settings are saved even when writing
            // kamery.dat fails.
            Settings.Default.AktivniKamera = Kamera.aktivni;
            Settings.Default.Save();
        }
        #endregion

        #region stridani kamer
        /// <summary>
        /// Zapne nebo vypne střídání kamer a ukáže nebo skryje u dlaždic volbu "Střídat kameru".
        /// </summary>
        public void Stridani(bool zapnout)
        {
            // Saved at once, so the choice is kept even if the program does not close normally.
            Settings.Default.StridatKamery = zapnout;
            Settings.Default.Save();
            // StridaniKamer is in minutes: 5 gives 5 * 60 * 1000 = 300000 ms. A value of 0 makes
            // the Timer.Interval setter throw.
            timer_stridani.Interval = Settings.Default.StridaniKamer * 60 * 1000;
            timer_stridani.Enabled = zapnout;
            foreach (Kamera kamera in flowLayoutPanel1.Controls)
            {
                kamera.ZobrazitStridani = zapnout;
            }
            button_stridani.Text = zapnout ? "Vypnout střídání" : "Zapnout střídání";
        }

        /// <summary>
        /// Po ruční změně pozadí se doba do další automatické změny počítá znovu.
        /// </summary>
        public void ResetStridani()
        {
            // Stopping and then starting restarts the full interval; when rotation is off nothing
            // happens, so this never switches the timer on.
            if (timer_stridani.Enabled)
            {
                timer_stridani.Stop();
                timer_stridani.Start();
            }
        }

        /// <summary>
        /// Nastaví pozadí z další zaškrtnuté dlaždice v pořadí, nebo z náhodné jiné.
        /// </summary>
        internal void DalsiKamera(object sender, EventArgs e)
        {
            // Candidates are the ticked tiles, taken in panel order.
            List<Kamera> kamery = new List<Kamera>();
            foreach (Kamera kamera in flowLayoutPanel1.Controls)
            {
                if (kamera.StridaniKamery)
                {
                    kamery.Add(kamera);
                }
            }
            if (kamery.Count == 0)
            {
                return;
            }
            // IndexOf returns -1 when the active tile is not a candidate, so (-1 + 1) % n picks
            // the first one; with 3 candidates and the active one at index 2, (2 + 1) % 3 = 0
            // wraps back to the start.
            int dalsi = (kamery.IndexOf(Kamera.AktivniKamera) + 1) % kamery.Count;
            // With only one candidate the random branch is skipped, because it would keep drawing
            // the active tile forever.
            if (Settings.Default.StylStridani == "Náhodně" && kamery.Count > 1)
            {
                // A new Random is made on each tick and seeded from the clock.
                Random nahoda = new Random();
                do
                {
                    dalsi = nahoda.Next(kamery.Count);
                } while (kamery[dalsi] == Kamera.AktivniKamera);
            }
            kamery[dalsi].NastavPozadi();
        }

        private void ZmenaStridani(object sender, EventArgs e)
        {
            // The saved setting holds the current state, and Stridani keeps it in sync.
            Stridani(!Settings.Default.StridatKamery);
        }
        #endregion

        #region ostatni udalosti
        private void PridatKameru(object sender, EventArgs e)
        {
            // The dialog receives the tile panel; the using block disposes it once ShowDialog
            // returns.
            using (PridaniKamery okno = new PridaniKamery(flowLayoutPanel1))
            {
                okno.ShowDialog(this);
            }
        }

        /// <summary>
        /// Vypne automatickou obnovu pozadí i střídání kamer.
        /// </summary>
        private void VypnutiPozadi(object sender, EventArgs e)
        {
            // Clears the active camera in memory and in the settings; Stridani(false) below saves
            // the settings, so the empty value is stored too.
            Kamera.aktivni = "";
            Settings.Default.AktivniKamera = "";
            Stridani(false);
            button_VypnutiPozadi.Enabled = false;
            button_stridani.Enabled = false;
        }

        private void KontrolaAktualizace()
        {
            if (Settings.Default.Aktualizace)
            {
                WebClient klient = new WebClient();
                klient.DownloadStringCompleted += new DownloadStringCompletedEventHandler(VerzeStazena);
                // DownloadStringAsync returns at once, and because it is started from the UI
                // thread, the completed handler runs on that thread.
                klient.DownloadStringAsync(new Uri("http://www.updates.example/Pozadi/verze.txt"));
            }
        }

        /// <summary>
        /// Nabídne novou verzi; bez připojení nebo při chybě se nic nezobrazí.
        /// </summary>
        private void VerzeStazena(object sender, DownloadStringCompletedEventArgs e)
        {
            try
            {
                // Error is checked first because reading Result after a failed download throws.
                // Only the first line is compared, as exact text, so any different version string,
                // older or newer, leads to the offer.
                if (e.Error != null || new StringReader(e.Result).ReadLine() == Application.ProductVersion)
                {
                    return;
                }
                // verze.txt čte Aktualizace.exe
                File.WriteAllText(Path.Combine(Slozka, "verze.txt"), e.Result);
                // Because of &&, the download dialog opens only after Yes, and the installer
                // starts only when that dialog returns OK.
                if (MessageBox.Show("Je k dispozici nová verze programu. Chcete ji stáhnout a nainstalovat?", "Aktualizace", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                    && new StazeniAktualizace().ShowDialog(this) == DialogResult.OK)
                {
                    Process.Start(Path.GetTempPath() + "/SetupPZW.exe");
                    // Closing runs Zavirani, so the tiles and settings are saved as on a normal
                    // exit.
                    Close();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
