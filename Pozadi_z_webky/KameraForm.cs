using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Threading;
using System.Drawing;

namespace Pozadi_z_webky
{
    /// <summary>
    /// okno s kamerou
    /// </summary>
    public partial class KameraForm : Form
    {
        /// <summary>
        /// When jeSkupina is true, kam must be a SkupinaKamer. The group fields are filled from it
        /// on each refresh.
        /// </summary>
        private Kamera kam;
        private WebClient klient = new WebClient();
        private int VelikostSkupiny = 1;
        private bool jeSkupina;
        private KameraInfoSkupina[,] skupina;
        private KameraInfoSkupina pozadi;
        private Thread stahnutiSkupiny;
        
        #region Vykreslení
        /// <summary>
        /// konstruktor formuláře pro první načtení a zobrazení formuláře.
        /// pokud se provede konstruktor pro třídu klienta, je inicializován timer, který aktualizuje pozadí přídané kamery (vlastní kamera, nebo přidaná externí). Jeho uvedení do běhu obsluhuje rutina "NastavObrazek" - stejná rutina je užívána, pokud by došlo přímo k aktualizaci obrázku (po stisku kláves pro aktualizaci, popř. stisknutí jiného tlačítka.
        /// po stažení obrázku z webu je spuštěna rutina pro nastavení pozadí - ObrazekStazen
        /// </summary>
        /// <param name="kam">třída s kamerou</param>
        public KameraForm(Kamera kam)
        {
            InitializeComponent();
            klient.DownloadDataCompleted += new DownloadDataCompletedEventHandler(ObrazekStazen);
            klient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ZmenaStazeni);
            this.kam = kam;
            timer1.Enabled = true;
            // ObnovaPozadi is in minutes, for example 5 gives 5 * 60 * 1000 = 300000 ms. A Timer
            // interval must be above zero, so the setting must be at least 1.
            timer1.Interval = Properties.Settings.Default.ObnovaPozadi * 60 * 1000;
            this.Text = kam.NazevKamery;
            NastavObrazek();
        }

        /// <summary>
        /// přetížený konstruktor pro skupinu kamer
        /// </summary>
        /// <param name="kam"></param>
        /// <param name="skupina"></param>
        public KameraForm(Kamera kam, bool skupina)
        {
            InitializeComponent();
            this.jeSkupina = skupina;
            klient.DownloadDataCompleted += new DownloadDataCompletedEventHandler(ObrazekStazen);
            klient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ZmenaStazeni);
            this.kam = kam;
            timer1.Enabled = true;
            timer1.Interval = Properties.Settings.Default.ObnovaPozadi * 60 * 1000;
            this.Text = kam.NazevKamery;
            NastavObrazek();
        }

        /// <summary>
        /// handler pro timer - spouští se po uplynutí určité doby. Poté se nastaví znovu pozadí stažením z adresy stránky.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZmenaObrazku(object sender, EventArgs e)
        {
            // Read again on each tick so a changed setting applies from the next interval. The
            // refresh buttons also call this handler.
            timer1.Interval = Properties.Settings.Default.ObnovaPozadi * 60 * 1000;
            NastavObrazek();
        }

        private void NastavObrazek()
        {
            try
            {
                if (!jeSkupina)
                {
                    toolStripProgressBar1.Visible = true;
                    toolStripProgressBar1.Value = 0;
                    this.Text = kam.NazevKamery + " - Načítám...";
                    //jen pro pojistku se vyplatí zrušit případné dříve vyžádané stahování, aby pak neskákal obrázek všude možně
                    if (klient.IsBusy)
                    {
                        // Cancelling first stops an older request from finishing later and
                        // overwriting a newer picture. The cancelled client stays busy until its
                        // handler has run, so the new request gets a new client.
                        klient.CancelAsync();
                        klient = new WebClient();
                        klient.DownloadDataCompleted += new DownloadDataCompletedEventHandler(ObrazekStazen);
                        klient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ZmenaStazeni);
                    }
                    this.klient.DownloadDataAsync(kam.DejAdresuPozadi());
                }
                else
                {
                    // The array made here is replaced by the group's own array on the next line.
                    // VelikostSkupiny is what sets the grid size for drawing.
                    this.VelikostSkupiny = ((SkupinaKamer)kam).Velikost;
                    this.skupina = new KameraInfoSkupina[VelikostSkupiny, VelikostSkupiny];
                    skupina = ((SkupinaKamer)kam).Kamery;
                    pozadi = ((SkupinaKamer)kam).Pozadi;
                    // Runs on a separate thread so the waiting loop below does not freeze the
                    // window.
                    ThreadStart stahni = new ThreadStart(() =>
                    {
                        //zde se provádí zpracování třídy pro skupinu kamer (KameraInfoSkupina skupina)
                        //je takto prováděno ve vlákně
                        //skupinu tvoří pole (dvourozměrné) tříd ve vlastnostech KameraInfoSkupina
                        //nejprve se spustí stažení všech pozadí, poté se chvíli čeká na jejich stažení (pomocí metody PozadiStazeny)
                        if (pozadi != null)
                        {
                            pozadi.StahniPozadi();
                        }
                        foreach (KameraInfoSkupina akt in skupina)
                        {
                            if (akt != null)
                            {
                                akt.StahniPozadi();
                            }
                        }
                        if (!PozadiStazeny())
                        {
                            // Waits at most 50 × 100 ms = 5 s. After that the picture is built
                            // from whatever has arrived, and cameras still missing leave their
                            // tile empty.
                            for (int i = 0; i < 50; i++)
                            {
                                Thread.Sleep(100);
                                if (PozadiStazeny())
                                {
                                    break;
                                }
                            }
                        }
                        //načtení dokončeno - definování bitmapy pro vykreslování celého pozadí
                        Bitmap obr = new Bitmap(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
                        //definování grafiky
                        Graphics canvas = Graphics.FromImage(obr);
                        try
                        {
                            if (pozadi != null&&pozadi.Pozadi!=null)
                            {
                                // The group background is drawn first so the camera tiles cover
                                // it.
                                canvas.DrawImage(pozadi.Pozadi, 0, 0, obr.Width, obr.Height);
                            }
                            for (int i = 0; i < VelikostSkupiny; i++)
                            {
                                for (int j = 0; j < VelikostSkupiny; j++)
                                {
                                    if (skupina[j, i] != null && skupina[j, i].Pozadi != null)
                                    {
                                        // The first index is the row and the second is the column.
                                        // With size 3 on 1920 × 1080, a tile is 640 × 360 and
                                        // skupina[1,2] starts at x = 1280, y = 360. Integer
                                        // division can leave a thin undrawn strip on the right or
                                        // bottom edge.
                                        canvas.DrawImage(skupina[j, i].Pozadi, i * (obr.Width / VelikostSkupiny), j * (obr.Height / VelikostSkupiny), (obr.Width / VelikostSkupiny), obr.Height / VelikostSkupiny);
                                    }
                                }
                            }
                            canvas.Save();
                        }
                        finally
                        {
                            canvas.Dispose();
                        }
                        //nasledující bit kódu uvolní obrázky z paměti
                        foreach (KameraInfoSkupina akt in skupina)
                        {
                            if (akt != null)
                            {
                                akt.VyprazdniPozadi();
                            }
                        }
                        if (pozadi != null)
                        {
                            pozadi.VyprazdniPozadi();
                        }
                        // the window's controls are set on its own thread
                        this.BeginInvoke((MethodInvoker)delegate
                        {
                            if (obr != null)
                            {
                                pictureBox_kamera.BackgroundImage = (Image)obr;
                            }
                            this.Text = kam.NazevKamery;
                        });
                    });
                    // The running refresh is kept in stahnutiSkupiny, so a request while it runs
                    // aborts it instead of starting a second one.
                    if (stahnutiSkupiny == null || !stahnutiSkupiny.IsAlive)
                    {
                        stahnutiSkupiny = new Thread(stahni);
                        stahnutiSkupiny.Start();
                    }
                    else
                    {
                        stahnutiSkupiny.Abort();
                    }
                    // The group path reports no download progress, so the bar is hidden at once.
                    toolStripProgressBar1.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// kontrola, zda je již kompletně stažena skupina
        /// </summary>
        /// <returns></returns>
        private bool PozadiStazeny()
        {
            // Cameras that are null are ignored. An empty group with no background counts as fully
            // downloaded.
            if (pozadi != null && pozadi.Pozadi == null)
            {
                return false;
            }
            foreach (KameraInfoSkupina kam in skupina)
            {
                if (kam != null && kam.Pozadi == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// rutina pro zavření okna z kontextové nabídky
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Zavreni(object sender, EventArgs e)
        {
            this.Close();
        }
        private void KameraForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the camera's link to this window so its owner can see that the window has
            // closed.
            kam.OknoKamery = null;
            // a group refresh that still runs must not touch the closed window
            if (stahnutiSkupiny != null && stahnutiSkupiny.IsAlive)
            {
                stahnutiSkupiny.Abort();
            }
        }
        #endregion

        /// <summary>
        /// handler pro stažení obrázku. Spouští se po dokončení stahování obrázku.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObrazekStazen(object sender, System.Net.DownloadDataCompletedEventArgs e)
        {
            // A failed or cancelled download keeps the previous picture. Only the title and
            // progress bar are reset.
            if (e.Error == null)
            {
                Image stary = pictureBox_kamera.BackgroundImage;
                pictureBox_kamera.BackgroundImage = Image.FromStream(new MemoryStream(e.Result));
                if (stary != null)
                {
                    stary.Dispose();
                }
            }
            this.Text = this.kam.NazevKamery;
            toolStripProgressBar1.Visible = false;
        }

        /// <summary>
        /// metoda pro nastavení progressbaru - ukazatele průběhu stažení
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZmenaStazeni(object sender, DownloadProgressChangedEventArgs e)
        {
            toolStripProgressBar1.Value = e.ProgressPercentage;
        }

        #region Show / Hide statusStrip
        private void Aktivovano(object sender, EventArgs e)
        {
            statusStrip1.Visible = true;
        }

        private void Deaktivovano(object sender, EventArgs e)
        {
            statusStrip1.Visible = false;
        }
        #endregion

        /// <summary>
        /// KeyDown event - rutina pro obsluhu kláves
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KameraForm_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 refreshes directly, without going through the timer handler, so the interval is
            // not reloaded.
            Keys klávesa = e.KeyCode;
            switch (klávesa)
            {
                case Keys.F5:
                    NastavObrazek();
                    break;
            }
        }

        /// <summary>
        /// metoda pro uložení zobrazeného obrázku. Tato metoda se dá volat buďto ze statusstripu, nebo z contextmenustripu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UlozitObrazek(object sender, EventArgs e)
        {
            if (!Properties.Settings.Default.UkladatDoAdresare)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                //defaultně je zde nastaven formát pro uložení - jako soubor jpg
                dlg.Filter = "JPG soubor (*.JPG)|*.JPG";
                // nastavení prvku pro uložení, což je editbox s názvem souboru. Název souboru je složen z data a času + název kamery
                dlg.FilterIndex = 1;
                string akt = kam.NazevKamery;

                // The name is day.month.year_hourminute_camera.jpg. Hour and minute are not
                // zero-padded, so 9:05 gives "95".
                dlg.FileName = DateTime.Today.Date.Day + "." + DateTime.Today.Date.Month + "." + DateTime.Today.Year + "_" + DateTime.Now.Hour + DateTime.Now.Minute + "_" + akt + ".jpg";
                dlg.RestoreDirectory = true;
                DialogResult vysledek = dlg.ShowDialog();
                if (vysledek == DialogResult.OK)
                {
                    //nachystání složky pro uložení nastavení a dat (pro AppData)
                    string adresář = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    adresář = Path.Combine(adresář, "Pozadi z webky");
                    if (!Directory.Exists(adresář))
                    {
                        Directory.CreateDirectory(adresář);
                    }

                    // Only the JPG filter exists, so this is always index 1.
                    if (dlg.FilterIndex == 1)
                    {
                        Bitmap bmp = (Bitmap)pictureBox_kamera.BackgroundImage;
                        bmp.Save(dlg.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }

                }
            }
            else
            {
                //nachystání složky pro uložení nastavení a dat (pro AppData)
                string adresář = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                adresář = Path.Combine(adresář, "Pozadi z webky");
                if (!Directory.Exists(adresář))
                {
                    Directory.CreateDirectory(adresář);
                }
                Bitmap bitmapa = (Bitmap)pictureBox_kamera.BackgroundImage;
                // The configured folder must already exist. Otherwise the user only gets a message
                // and nothing is saved.
                if (Directory.Exists(Properties.Settings.Default.adresaProUkladani))
                {
                    string akt = kam.NazevKamery;
                    string dest = Properties.Settings.Default.adresaProUkladani;
                    // The camera name goes into the file name unchanged.
                    dest = dest + @"\" + DateTime.Today.Date.Day + "." + DateTime.Today.Date.Month + "." + DateTime.Today.Year + "_" + DateTime.Now.Hour + DateTime.Now.Minute + "_" + akt + ".jpg";
                    bitmapa.Save(dest, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                else
                {
                    MessageBox.Show("Nastavte správnou cestu k uložení obrázku. Nastavení cesty je možné v nastavení programu.");
                }
            }
        }

    }
}
