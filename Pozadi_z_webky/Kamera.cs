/*
 * Shows one webcam as a clickable tile and turns that camera's image into the desktop wallpaper.
 * Previews are downloaded from DejAdresuNahledu on a BackgroundWorker and refreshed by a timer. A
 * click passes through NastavPozadi_Click and NastavPozadi, which run the subclass's Pozadi on its
 * own thread. StahniPozadi starts an async download on the tile's StahovacPozadi client, and
 * PozadiStazeno fits the result to the primary screen, may overlay a radar picture, saves it under
 * the roaming AppData folder and calls SetWallpaper. The static aktivni and NacitanaKamera are
 * shared by all tiles and decide which tile may refresh or finish a load.
 */
using System;

namespace Pozadi_z_webky
{
    [System.Serializable()]
    public abstract class Kamera : ZakladniObjekt, System.Runtime.Serialization.ISerializable
    {
        #region atributy
        /// <summary>
        /// Address of the camera whose image last became the wallpaper while ObnovaPozadi was above
        /// zero; within this class it is set only in PozadiStazeno. Every tile's ObnovaPozadi tick
        /// compares it with its own adresaKamery, so only the matching tile refreshes the
        /// wallpaper.
        /// </summary>
        public static string aktivni = "";
        /// <summary>
        /// Tile whose background load is under way, shared by all tiles. NastavPozadi_Click and
        /// NastavPozadi set it. PozadiStazeno clears it when the owning tile finishes, and
        /// NastavPozadi clears it when it declines to run. PozadiStazeno applies an image only
        /// while this reference has the finishing tile's address.
        /// </summary>
        public static Kamera NacitanaKamera = null;
        /// <summary>
        /// Set to NacitanaKamera in PozadiStazeno just before SetWallpaper is called, so it names
        /// the tile whose image was last applied.
        /// </summary>
        public static Kamera AktivniKamera = null;
        /// <summary>
        /// adresaKamery acts as the tile's identity: aktivni, NacitanaKamera in PozadiStazeno and
        /// ObnovaPozadi, and the Form1.PoleKamer entries are all matched by this string, so two
        /// tiles with the same address both pass those checks.
        /// </summary>
        private string adresaKamery, adresaNahledu, nazevKamery;
        /// <summary>
        /// Camera position, used in this class only for the dot on the radar overlay, where X is
        /// mapped to the vertical axis and Y to the horizontal one.
        /// </summary>
        private System.Drawing.PointF souradnice;
        #endregion atributy

        #region dodané obsluhy
        /// <summary>
        /// Container the two timers are created with in InitializeComponent; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.ComponentModel.BackgroundWorker backgroundWorker_NacitaniNahledu;
        private System.ComponentModel.BackgroundWorker backgroundWorker_NacitaniPozadi;
        /// <summary>
        /// Both timers are enabled in InitializeComponent: the background timer starts at 10 s and
        /// the preview timer at 5 min, and each tick handler then reloads its interval from the
        /// settings in minutes.
        /// </summary>
        private System.Windows.Forms.Timer timerObnovaPozadi;
        private System.Windows.Forms.Timer timerObnovaNahledu;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox checkBox_stridani;
        /// <summary>
        /// The central preview button: its background image holds the preview and its text shows
        /// the load state or an error message.
        /// </summary>
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.TableLayoutPanel tabulka;
        private System.Windows.Forms.Label label1;
        #endregion dodané obsluhy
        /// <summary>
        /// Serialized with the tile; ZmenaStridani and the StridaniKamery setter keep it equal to
        /// checkBox_stridani.
        /// </summary>
        private bool StridatKameru = true;//když je nastavena na true, po zadané době se změní na další kameru v pořadí

        /// <summary>
        /// Win32 call that SetWallpaper passes the saved bitmap path to.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);

        /// <summary>
        /// StahniObrazek runs this on a separate thread and aborts that thread when the background
        /// worker is cancelled, so an implementation can be stopped midway.
        /// </summary>
        public abstract void Pozadi();//abstraktní metoda, bude implementována v každé z odvozených kamer

        /// <summary>
        /// UdelejNahled calls this on the preview worker's thread, so an implementation must not
        /// touch the tile's controls.
        /// </summary>
        public abstract System.Uri DejAdresuNahledu();//abstraktní metoda, bude implementována v každé z odvozených kamer

        #region vlastnosti
        [System.ComponentModel.Description("Ziskani a nastaveni nazvu kamery"), System.ComponentModel.Category("Appearance")]
        public string NazevKamery
        {
            get { return nazevKamery; }
            // label1 must already exist, so this setter works only after InitializeComponent.
            // NacistNahled temporarily replaces the label text, and the preview completion handler
            // restores it from nazevKamery.
            set { nazevKamery = value; label1.Text = nazevKamery; }
        }
        [System.ComponentModel.Description("Ziskani a nastaveni adresy kamery"), System.ComponentModel.Category("Appearance")]
        public string AdresaKamery
        {
            get { return adresaKamery; }
            set { adresaKamery = value; }
        }
        [System.ComponentModel.Category("Appearance"), System.ComponentModel.Description("Ziskani a nastaveni adresy kamery")]
        public string AdresaNahledu
        {
            get { return adresaNahledu; }
            set { adresaNahledu = value; }
        }
        #endregion vlastnosti

        #region konstruktor a serializace
        /// <summary>
        /// InitializeComponent runs first, creating the controls and enabling both timers. The
        /// completion handler is attached once per tile, so each tile's PozadiStazeno handles only
        /// its own StahovacPozadi downloads.
        /// </summary>
        public Kamera()
        {
            InitializeComponent();
            //aktivace události po stažení snímku
            StahovacPozadi.DownloadDataCompleted += new System.Net.DownloadDataCompletedEventHandler(this.PozadiStazeno);
        }

        /// <summary>
        /// Writes six values that the restoring constructor reads back under the same keys and
        /// types, so renaming a key here requires the same change there. The position is stored as
        /// PointF and the control's Location as Point.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo serInfo, System.Runtime.Serialization.StreamingContext context)
        {
            serInfo.AddValue("NazevKamery", this.nazevKamery);
            serInfo.AddValue("AdresaKamery", this.adresaKamery);
            serInfo.AddValue("AdresaNahledu", this.adresaNahledu);
            serInfo.AddValue("StridatKameru", this.StridatKameru);
            serInfo.AddValue("PolohaKamery", souradnice, typeof(System.Drawing.PointF));
            serInfo.AddValue("Pozice", this.Location, typeof(System.Drawing.Point));
        }
        //konstruktor pro obnovu z disku
        private Kamera(System.Runtime.Serialization.SerializationInfo serInfo, System.Runtime.Serialization.StreamingContext context)
        {
            // Fields are set directly rather than through the properties because this constructor
            // does not call InitializeComponent, so label1, which the NazevKamery setter writes
            // to, is not created here.
            this.nazevKamery = serInfo.GetString("NazevKamery");
            this.adresaKamery = serInfo.GetString("AdresaKamery");
            this.adresaNahledu = serInfo.GetString("AdresaNahledu");
            this.StridatKameru = serInfo.GetBoolean("StridatKameru");
            this.souradnice = (System.Drawing.PointF)serInfo.GetValue("PolohaKamery", typeof(System.Drawing.PointF));
            this.Location = (System.Drawing.Point)serInfo.GetValue("Pozice", typeof(System.Drawing.Point));
        }
        #endregion konstruktor a serializace

        #region stahovani nahledu
        /// <summary>
        /// Does nothing while Fullscreen.JeFullScreen returns true. If the preview worker is still
        /// busy, only the label changes and no second run starts; the running worker's completion
        /// handler later restores the name. Errors are shown in a message box instead of reaching
        /// the timer.
        /// </summary>
        public void NacistNahled()
        {
            try
            {
                if (!Fullscreen.JeFullScreen())
                {
                    label1.Text = "Načítání náhledu...";
                    if (!backgroundWorker_NacitaniNahledu.IsBusy)
                    {
                        backgroundWorker_NacitaniNahledu.RunWorkerAsync();///vyvolá UdelejNahled() v novém vlákne
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Chyba v Kamera-NacistNahled: " + ex.Message, "Chyba", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region zmena pozadi

        /// <summary>
        /// ResetStridani runs first. If another tile is loading, its text is cleared, its
        /// StahovacPozadi download is cancelled and its worker is asked to cancel, which makes
        /// StahniObrazek abort the thread running Pozadi. An exception in these steps is swallowed
        /// and skips the NastavPozadi call on that branch.
        /// </summary>
        private void NastavPozadi_Click(Object sender, EventArgs e)    //obsluha pro událost click na button1
        {
            ((Form1)this.ParentForm).ResetStridani();
            if (NacitanaKamera != null && NacitanaKamera != this)
            {
                try
                {
                    NacitanaKamera.button1.Text = "";
                    NacitanaKamera.ZastavitStahovani();
                    if (NacitanaKamera.backgroundWorker_NacitaniPozadi.IsBusy)
                    {
                        NacitanaKamera.backgroundWorker_NacitaniPozadi.CancelAsync();
                    }
                    NacitanaKamera = this;
                    NastavPozadi();
                }
                catch (Exception)
                {

                }
            }
            else
            {
                NacitanaKamera = this;
                NastavPozadi();
            }
        }
        /// <summary>
        /// Works only when Form1.Stav is "normal" and Fullscreen.JeFullScreen is false; otherwise
        /// it clears NacitanaKamera so no tile counts as loading. The aktivni value it saves still
        /// names the previously applied camera, because this class changes aktivni only in
        /// PozadiStazeno. Restarting timerObnovaPozadi puts the next refresh a full interval away.
        /// If the worker is busy, no new run starts, but NacitanaKamera already points at this
        /// tile.
        /// </summary>
        public void NastavPozadi()
        {
            try
            {
                //nenastav pozadí, když program není v normálním stavu nebo běží aplikace přes celou obrazovku
                if (Form1.Stav == "normal" && (!Fullscreen.JeFullScreen()))
                {
                    NacitanaKamera = this;
                    NacitanaKamera.button1.Text = "Načítám pozadí...";
                    Properties.Settings.Default.AktivniKamera = Kamera.aktivni;
                    Properties.Settings.Default.Save();
                    try
                    {
                        // The form's buttons are looked up two levels up, so the tile must sit in
                        // a container placed directly on the form. If either parent is missing,
                        // the exception is swallowed and the timer restart and worker start below
                        // still run.
                        foreach (System.Windows.Forms.Control prvek in this.Parent.Parent.Controls)
                        {
                            if (prvek.Name == "button_VypnutiPozadi" || prvek.Name == "button_stridani")
                            {
                                if (Properties.Settings.Default.ObnovaPozadi > 0)
                                {
                                    prvek.Enabled = true;
                                }
                                else
                                {
                                    prvek.Enabled = false;
                                }
                            }
                        }
                        ((Form1)this.ParentForm).Stridani(Properties.Settings.Default.StridatKamery);
                    }
                    catch (Exception)
                    {

                    }
                    timerObnovaPozadi.Stop();
                    timerObnovaPozadi.Start();

                    if (!backgroundWorker_NacitaniPozadi.IsBusy)
                    {
                        backgroundWorker_NacitaniPozadi.RunWorkerAsync();///začne tím načítání pozadí na pozadí
                    }
                }
                else
                {
                    Kamera.NacitanaKamera = null;
                }
            }
            catch (Exception x)
            {
                System.Windows.Forms.MessageBox.Show("Chyba v Kamera-NastavPozadi: " + x.Message, "Chyba", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        //metoda pro nastaveni pozadi
        public void SetWallpaper(string WallpaperLocation, int WallpaperStyle, int TileWallpaper)
        {
            try
            {
                // The path goes straight to SystemParametersInfo. The two style numbers are then
                // written as strings under the current user's Control Panel\Desktop key, which
                // OpenSubKey opens for writing. PozadiStazeno passes 1 and 0.
                SystemParametersInfo(0x0014, 0, WallpaperLocation, 0x0001 | 0x0002);
                Microsoft.Win32.RegistryKey key;
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true);
                key.SetValue(@"WallpaperStyle", WallpaperStyle.ToString(), Microsoft.Win32.RegistryValueKind.String);
                key.SetValue(@"TileWallpaper", TileWallpaper.ToString(), Microsoft.Win32.RegistryValueKind.String);
                key.Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Chyba v Kamera-SetWallpaper: " + ex.Message, "Chyba", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        #region časovače
        /// <summary>
        /// Tick handler of timerObnovaNahledu. The interval is reloaded from the ObnovaNahledu
        /// setting on every tick, so a changed setting takes effect from the following tick. For
        /// example, 5 gives 5 * 60 * 1000 = 300000 ms.
        /// </summary>
        public void ObnovaNahledu(Object sender, EventArgs e)
        {
            try
            {
                timerObnovaNahledu.Interval = Properties.Settings.Default.ObnovaNahledu * 60 * 1000;
                NacistNahled();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Chyba v Kamera-ObnovaNahledu: " + ex.Message, "Chyba", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Tick handler of timerObnovaPozadi; every tile has its own timer. It acts only after the
        /// form has left its "load" state, when this tile's address equals aktivni and no other
        /// address is loading. With ObnovaPozadi at 0 nothing happens and the interval keeps its
        /// old value. For example, 10 gives 600000 ms before NastavPozadi restarts the timer.
        /// </summary>
        public void ObnovaPozadi(Object sender, EventArgs e)
        {
            try
            {
                if (Form1.Stav != "load" && aktivni == adresaKamery)
                {
                    if (NacitanaKamera == null || NacitanaKamera.AdresaKamery == AdresaKamery)
                    {
                        if (Properties.Settings.Default.ObnovaPozadi > 0)
                        {
                            timerObnovaPozadi.Interval = Properties.Settings.Default.ObnovaPozadi * 60 * 1000;
                            NastavPozadi();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Chyba v Kamera-ObnovaPozadi: " + ex.Message, "Chyba", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        #endregion


        //prace s vlakny (spojeno s NastavPozadi)
        private void UdelejNahled(Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // An exception from the download or from the Bitmap constructor is not caught here; it
            // reaches the completion handler as e.Error. The MemoryStream stays open because a
            // GDI+ Bitmap built from a stream needs that stream for its whole lifetime.
            using (System.Net.WebClient webs = new System.Net.WebClient())
            {
                e.Result = new System.Drawing.Bitmap(new System.IO.MemoryStream(webs.DownloadData(DejAdresuNahledu())));
            }
        }

        /// <summary>
        /// DoWork of backgroundWorker_NacitaniPozadi. BackgroundWorker cancellation is only a flag,
        /// so this loop polls it every millisecond while Pozadi runs on its own thread. Once
        /// cancellation is requested, the thread is aborted and the result is marked cancelled. The
        /// loop keeps waiting until the aborted thread has actually ended.
        /// </summary>
        private void StahniObrazek(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            System.Threading.Thread prace = new System.Threading.Thread(() =>
           {
               this.Pozadi();
           });
            prace.Start();
            while (prace.IsAlive)
            {
                if (worker.CancellationPending)                    // Returns true if the application has requested cancellation.
                {
                    prace.Abort();
                    e.Cancel = true;
                }
                System.Threading.Thread.Sleep(1);
            }
        }

        public void StahniPozadi(System.Uri Adresa)
        {
            // Pozadi() calls this from its own thread; the download is started on the tile's UI
            // thread, so that PozadiStazeno runs there too.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<System.Uri>(StahniPozadi), Adresa);
                return;
            }
            // Each tile has its own StahovacPozadi, and a WebClient handles one async operation at
            // a time. The downloaded bytes arrive in PozadiStazeno.
            StahovacPozadi.DownloadDataAsync(Adresa);
        }
        //radar

        public System.Drawing.Image Radar()
        {
            try
            {
                // Builds a radar image address from the local clock and downloads it. Any failure,
                // in the download or in decoding, returns null through the catch below, so
                // PozadiStazeno can fall back to its cached radar.png.
                System.Net.WebClient cli = new System.Net.WebClient();
                //http://portal.chmi.cz/files/portal/docs/meteo/rad/data_tr_png_1km/pacz23.z_max3d.201401241315.0.png

                string adresa = "http://portal.chmi.cz/files/portal/docs/meteo/rad/data_tr_png_1km/pacz23.z_max3d.";
                DateTime cas = DateTime.Now;
                // At minute zero the last picture is the previous hour's quarter 45.
                if (cas.Minute <= 0)
                {
                    cas = cas.AddHours(-1);
                }
                string mesic;
                if (cas.Month < 10)
                {
                    mesic = "0" + cas.Month.ToString();
                }
                else mesic = cas.Month.ToString();
                string den;
                if (cas.Day < 10)
                {
                    den = "0" + cas.Day.ToString();
                }
                else den = cas.Day.ToString();
                string hodina;
                // The file name uses the current local hour minus two. Before 02:00 this gives the
                // previous day's hour, and the date goes back one day (month and year with it).
                if (cas.Hour - 2 < 10 && cas.Hour - 2 >= 0)
                {
                    hodina = "0" + (cas.Hour - 2).ToString();
                }
                else if (cas.Hour - 2 < 0)
                {
                    // At 01:05, 1 - 2 + 24 gives hour 23, and minute 5 selects quarter 00, so the
                    // name ends in .2300.0.png with the previous day's date.
                    hodina = (cas.Hour - 2 + 24).ToString();
                    cas = cas.AddDays(-1);
                    mesic = cas.Month.ToString("00");
                    den = cas.Day.ToString("00");
                }
                else hodina = (cas.Hour - 2).ToString();

                //je tam nějaké zpoždění takže se musím podívat o pár minut zpátky
                if (cas.Minute <= 0)
                {
                    // Reached only at minute 0, where cas was already moved back one hour. At
                    // 00:00, for example, cas becomes 23:00 of the previous day, the hour part is
                    // 21 and the name ends in .2145.0.png.
                    adresa += cas.Year + mesic + den + "." + hodina + "45.0.png";
                }
                else if (cas.Minute <= 15)
                {
                    // Minutes 1 to 15 select quarter 00, 16 to 30 select 15, 31 to 45 select 30
                    // and 46 to 59 select 45, so the quarter that began at the current minute is
                    // never requested. At 14:20 the name ends in .1215.0.png.
                    adresa += cas.Year + mesic + den + "." + hodina + "00.0.png";
                }
                else if (cas.Minute <= 30)
                {
                    adresa += cas.Year + mesic + den + "." + hodina + "15.0.png";
                }
                else if (cas.Minute <= 45)
                {
                    adresa += cas.Year + mesic + den + "." + hodina + "30.0.png";
                }
                else if (cas.Minute <= 60)
                {
                    adresa += cas.Year + mesic + den + "." + hodina + "45.0.png";
                }
                using (cli)
                {
                    // The returned Image keeps its MemoryStream open, as Image.FromStream requires
                    // for the image's lifetime.
                    return System.Drawing.Image.FromStream(new System.IO.MemoryStream(cli.DownloadData(new Uri(adresa))));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion zmena pozadi

        #region ostatní události a akce
        /// <summary>
        /// Runs on the UI thread after UdelejNahled. On success the new bitmap replaces the
        /// button's background with white text over it. The text is cleared unless this tile is the
        /// loading one, so "Načítám pozadí..." stays visible during a load. On failure an earlier
        /// preview is kept and the text turns black only when there is no preview behind it.
        /// </summary>
        private void backgroundWorker_NacitaniNahledu_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                label1.Text = nazevKamery;
                if (e.Error == null)
                {
                    button1.ForeColor = System.Drawing.Color.White;
                    if (this != NacitanaKamera)
                    {
                        button1.Text = "";
                    }
                    button1.BackgroundImage = null;
                    button1.BackgroundImage = ((System.Drawing.Image)(e.Result));
                }
                else
                {
                    if (button1.BackgroundImage == null)
                    {
                        button1.ForeColor = System.Drawing.Color.Black;
                    }
                    button1.Text = "náhled se nepodařilo načíst";
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Chyba v Kamera-nahled stazen: " + ex.Message, "Chyba", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        //když je stažen obrázek použitý na pozadí, toto je zpracuje a pokusí se ho nastavit
        private void PozadiStazeno(object sender, System.Net.DownloadDataCompletedEventArgs e)
        {
            // Handles StahovacPozadi's completion on the UI thread, where StahniPozadi starts the
            // download. A result is applied only when NacitanaKamera has this tile's address, so a
            // download that finishes after another tile took over is dropped. The image is saved
            // raw, fitted to the primary screen by StylPozadi, optionally overlaid with the radar,
            // saved as BMP and JPEG, and the BMP becomes the wallpaper. The loading slot and the
            // button text are released afterwards, even after a failed download.
            try
            {
                if (e.Error == null)
                {
                    if (NacitanaKamera != null && NacitanaKamera.AdresaKamery == AdresaKamery)
                    {
                        string cesta = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData); //C:\Users\-Jméno-\AppData\Roaming
                        // Every file goes into this folder under fixed names, so each new image
                        // overwrites the previous one.
                        cesta = System.IO.Path.Combine(cesta, "Pozadi z webky");
                        //vytvoření složky pro ukládání obrázků
                        if (!System.IO.Directory.Exists(cesta))
                        {
                            System.IO.Directory.CreateDirectory(cesta);
                        }
                        //vložení sníku do pole
                        System.Drawing.Image snimek = System.Drawing.Image.FromStream(new System.IO.MemoryStream(e.Result));
                        //uložení sníku
                        snimek.Save(System.IO.Path.Combine(cesta, "webka_uloz.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);//uloží image snimek do cesta
                        //nastaví stejnou velikost plochy jako je skutečná plocha pc - rozkřížení
                        if (Properties.Settings.Default.StylPozadi == "Roztáhnout")
                        {
                            // Stretch style ignores the aspect ratio. A 640x480 image on a
                            // 1920x1080 screen is scaled 3 times horizontally but 2.25 times
                            // vertically.
                            System.Drawing.Bitmap resizedImage = new System.Drawing.Bitmap(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
                            using (System.Drawing.Graphics gd = System.Drawing.Graphics.FromImage(resizedImage))
                            {
                                gd.DrawImage(snimek, 0, 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
                            }
                            snimek.Dispose();
                            snimek = resizedImage;
                        }
                        else if (Properties.Settings.Default.StylPozadi == "Vsadit")
                        {
                            //rozšíření obrázku
                            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width >= System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
                            {
                                // Landscape or square screen: the image is scaled to the screen
                                // width by pomer1. Bounds.Height minus the taskbar gap is
                                // WorkingArea.Height, so a cropped image is centred within that
                                // many rows. Example: a 1920x1080 screen, a 1040 px working area
                                // and a 640x480 image give pomer1 = 3 and a scaled height of 1440
                                // > 1080, so rozdil = (1440 - 1040) / 2 = 200 and drawing starts
                                // at y = -200.
                                System.Drawing.Bitmap resizedImage = new System.Drawing.Bitmap(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
                                using (System.Drawing.Graphics gd = System.Drawing.Graphics.FromImage(resizedImage))
                                {
                                    //matematika
                                    double pomer1 = (double)System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / (double)snimek.Width;
                                    float rozdil = (float)((snimek.Height * pomer1) - (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height))) / 2;
                                    if (snimek.Height * pomer1 > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
                                    {
                                        gd.DrawImage(snimek, 0, -rozdil, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, (float)(snimek.Height * pomer1));//nastaveni nove pozice snimku uvnitr noveho Bitmap
                                    }
                                    else
                                    {
                                        // A scaled image no taller than the screen is stretched to
                                        // the full screen height. A 1600x400 image on 1920x1080
                                        // gives pomer1 = 1.2 and is drawn 1920x1080, not 1920x480.
                                        gd.DrawImage(snimek, 0, 0, (float)(snimek.Width * pomer1), System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
                                    }
                                }
                                snimek.Dispose();
                                snimek = resizedImage;
                            }
                            else
                            {
                                System.Drawing.Bitmap resizedImage = new System.Drawing.Bitmap(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
                                using (System.Drawing.Graphics gd = System.Drawing.Graphics.FromImage(resizedImage))
                                {
                                    // Portrait screen: an image at least as wide as the screen
                                    // keeps its width and loses equal parts on both sides, while
                                    // its height is stretched to the screen. A 1200 px wide image
                                    // on a 1080 px wide screen gives rozdil = 60.
                                    if (snimek.Width >= System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width)
                                    {
                                        int rozdil = (snimek.Width - System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width) / 2;
                                        gd.DrawImage(snimek, -rozdil, 0, snimek.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
                                    }
                                    else
                                    {
                                        // A narrower image is scaled to the screen height and
                                        // centred horizontally. A 640x480 image on a 1080x1920
                                        // screen gives pomer1 = 4, a scaled width of 2560 and
                                        // rozdil = (2560 - 1080) / 2 = 740.
                                        double pomer1 = (double)System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / (double)snimek.Height;
                                        float rozdil = (float)((snimek.Width * pomer1) - System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width) / 2;
                                        gd.DrawImage(snimek, -rozdil, 0, (float)(snimek.Width * pomer1), System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
                                    }
                                }
                                snimek.Dispose();
                                snimek = resizedImage;
                            }
                        }
                        //pokud je vybráno zobrazené radaru
                        if (Properties.Settings.Default.Radar)
                        {
                            // With any other StylPozadi the image arrives here at its downloaded
                            // size. A fresh radar picture overwrites radar.png. When none can be
                            // downloaded, the earlier radar.png is used, and if that file is
                            // missing too, radar stays null and only the background, caption and
                            // dot are drawn.
                            System.Drawing.Image radar = Radar();
                            if (radar == null)
                            {
                                if (System.IO.File.Exists(System.IO.Path.Combine(cesta, "radar.png")))
                                {
                                    radar = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(System.IO.Path.Combine(cesta, "radar.png"))));
                                }
                            }
                            else
                            {
                                //upravený soubor když jsem připojen
                                radar.Save(System.IO.Path.Combine(cesta, "radar.png"), System.Drawing.Imaging.ImageFormat.Png);
                            }
                            try
                            {
                                //nastavuji správnou velikost
                                //vytvořím nový Bitmap o přesně dané velikosti
                                System.Drawing.Bitmap resizedImage = new System.Drawing.Bitmap(350, 250);
                                using (System.Drawing.Graphics gd = System.Drawing.Graphics.FromImage(resizedImage))
                                {
                                    //hraniční barvy u starého radarného pozadí zmeni pomocí TransparentColorMap na transparentní 
                                    System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes();
                                    System.Drawing.Imaging.ColorMap colorMap = new System.Drawing.Imaging.ColorMap();
                                    colorMap.OldColor = System.Drawing.Color.FromArgb(255, 255, 255);
                                    colorMap.NewColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
                                    imageAttributes.SetRemapTable(new System.Drawing.Imaging.ColorMap[] { colorMap });
                                    //musím zabránit pádu když jsou zdroje nedostupné
                                    System.Drawing.Image pozadi = null;
                                    try
                                    {
                                        pozadi = Properties.Resources.PozadiRadaru;
                                    }
                                    catch (Exception)
                                    {

                                    }

                                    gd.DrawImage(pozadi, new System.Drawing.Rectangle(61, 41, 245, 140), 0, 0, pozadi.Width, pozadi.Height, System.Drawing.GraphicsUnit.Pixel, imageAttributes);
                                    //nastavím dle předchozího průhlednou barvu pro radar z ČHMÚ
                                    imageAttributes = new System.Drawing.Imaging.ImageAttributes();
                                    colorMap = new System.Drawing.Imaging.ColorMap();
                                    colorMap.OldColor = System.Drawing.Color.FromArgb(196, 196, 196);
                                    colorMap.NewColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
                                    imageAttributes.SetRemapTable(new System.Drawing.Imaging.ColorMap[] { colorMap });
                                    //dám obrázek na místo
                                    if (radar != null)
                                    {
                                        gd.DrawImage(radar, new System.Drawing.Rectangle(-1, -46, 395, 297), 0, 0, radar.Width, radar.Height, System.Drawing.GraphicsUnit.Pixel, imageAttributes);
                                    }
                                    System.Drawing.Font pismo = null;
                                    try
                                    {
                                        // If Arial cannot be created, the control default font is
                                        // used. The caption and the dot both take their colour
                                        // from BarvaPopisku.
                                        pismo = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 18, System.Drawing.FontStyle.Italic);
                                    }
                                    catch (Exception)
                                    {
                                        pismo = System.Windows.Forms.Control.DefaultFont;
                                    }
                                    gd.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                                    gd.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                    gd.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                                    // Edges used to map Souradnicekamery onto the 350x250 box. A
                                    // position lying exactly on an edge, or outside them, gets no
                                    // dot.
                                    float vychodniMez = 20.16f, zapadniMez = 10.42f, jizniMez = 47.2f, severniMez = 51.85f;
                                    gd.DrawString(NazevKamery, pismo, new System.Drawing.SolidBrush(Properties.Settings.Default.BarvaPopisku), new System.Drawing.PointF(50, 0));
                                    //vykreslení polohy kamery, pokud leží v oblasti radaru
                                    if ((Souradnicekamery.Y > zapadniMez) && (Souradnicekamery.Y < vychodniMez) &&
                                        (Souradnicekamery.X > jizniMez) && (Souradnicekamery.X < severniMez))
                                    {
                                        // Souradnicekamery.Y is checked against the 10.42–20.16
                                        // range and Souradnicekamery.X against the 47.2–51.85
                                        // range, so Y gives the horizontal position and X the
                                        // vertical one. For example, Y = 15.29 gives podilVodorovne =
                                        // 0.5 and a dot at x = 175 of the 350 px bitmap.
                                        float podilVodorovne = (Souradnicekamery.Y - zapadniMez) / (vychodniMez - zapadniMez);
                                        float podilSvisle = (Souradnicekamery.X - jizniMez) / (severniMez - jizniMez);
                                        float x = podilVodorovne * 350;
                                        // X is inverted so that larger X values land higher in the
                                        // bitmap. X = 49.525 gives podilSvisle = 0.5, which is y =
                                        // 125 of 250, while X near 51.85 lands near the top edge.
                                        float y = (1 - podilSvisle) * 250;
                                        //střed tečky je posunut o polovinu jejího průměru, aby ležel v poloze kamery
                                        gd.FillEllipse(new System.Drawing.SolidBrush(Properties.Settings.Default.BarvaPopisku), x - 4, y - 4, 8, 8);
                                    }
                                    gd.Save();
                                }
                                radar = resizedImage;
                                //pro snímek - pokud je vybráno zobrazení radaru
                                using (System.Drawing.Graphics gfx = System.Drawing.Graphics.FromImage(snimek))
                                {
                                    // PoziceRadaru picks the corner, offset by the gap between
                                    // Bounds and WorkingArea so the box stays clear of the
                                    // taskbar. On a 1920x1080 screen with a 40 px taskbar at the
                                    // bottom, "LD" draws at (0, 790) and "PD" at (1920 - 350, 1080
                                    // - 250 - 40) = (1570, 790). Any other value draws nothing.
                                    if (Properties.Settings.Default.PoziceRadaru == "LD")
                                    {
                                        gfx.DrawImage(radar, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Left - System.Windows.Forms.Screen.PrimaryScreen.Bounds.Left, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - radar.Height - (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Bottom - System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Bottom));
                                    }
                                    else if (Properties.Settings.Default.PoziceRadaru == "PD")
                                    {
                                        gfx.DrawImage(radar, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - radar.Width - (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Right - System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Right), System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - radar.Height - (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Bottom - System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Bottom));
                                    }
                                    else if (Properties.Settings.Default.PoziceRadaru == "LH")
                                    {
                                        gfx.DrawImage(radar, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Left - System.Windows.Forms.Screen.PrimaryScreen.Bounds.Left, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Top - System.Windows.Forms.Screen.PrimaryScreen.Bounds.Top);
                                    }
                                    else if (Properties.Settings.Default.PoziceRadaru == "PH")
                                    {
                                        gfx.DrawImage(radar, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - radar.Width - (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Right - System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Right), System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Top - System.Windows.Forms.Screen.PrimaryScreen.Bounds.Top);
                                    }
                                    gfx.Save();
                                }
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show("Chyba v radaru: " + ex.Message, "Chyba", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            }
                        }
                        //ulozeni upravenych snimku
                        snimek.Save(System.IO.Path.Combine(cesta, "webka.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
                        snimek.Save(System.IO.Path.Combine(cesta, "webka.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                        snimek.Dispose();

                        // With ObnovaPozadi at 0, aktivni keeps its earlier address, so the value
                        // NastavPozadi saves and the ObnovaPozadi tick check still refer to the
                        // earlier camera.
                        if (Properties.Settings.Default.ObnovaPozadi > 0)
                        {
                            aktivni = AdresaKamery;
                        }
                        Kamera.AktivniKamera = Kamera.NacitanaKamera;
                        SetWallpaper(System.IO.Path.Combine(cesta, "webka.bmp"), 1, 0);
                    }
                    try
                    {
                        // Runs after every successful download, including one dropped above. All
                        // tiles in the parent go back to Gainsboro, and this tile is highlighted
                        // only if it is still the loading one.
                        foreach (System.Windows.Forms.Control prvek in this.Parent.Controls)
                        {
                            prvek.BackColor = System.Drawing.Color.Gainsboro;
                        }
                        if (NacitanaKamera == this)
                        {
                            this.BackColor = System.Drawing.Color.LightSlateGray;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                // Reached whether or not the download succeeded, so a failed or cancelled download
                // also frees the loading slot when that slot belongs to this tile.
                if (NacitanaKamera == this)
                {
                    NacitanaKamera = null;
                }
                NastaveniTextu("");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Chyba v Kamera-PozadiStazeno: " + ex.Message, "Chyba", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        #endregion ostatní události a akce

        #region ostatní metody
        /// <summary>
        /// Created by the field initializer and used for every background download of this tile.
        /// The public constructor attaches PozadiStazeno to it.
        /// </summary>
        System.Net.WebClient StahovacPozadi = new System.Net.WebClient();

        /// <summary>
        /// Called on the previously loading tile when another tile is clicked; the cancelled
        /// download still completes into this tile's PozadiStazeno.
        /// </summary>
        private void ZastavitStahovani()
        {
            StahovacPozadi.CancelAsync();
            button1.Text = "";
        }

        /// <summary>
        /// Close button: the matching Form1.PoleKamer entries are marked inactive first, then the
        /// tile leaves its parent's Controls and is disposed.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)     //obsluha pro událost click na button2
        {
            try
            {
                ZavreniKamery();
                this.Parent.Controls.Remove(this);
                // Disposing stops the tile's timers, so a closed tile no longer refreshes.
                this.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Chyba v Kamera-SmazaniKamery: " + ex.Message, "Chyba", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Clears AktivniKamera on every Form1.PoleKamer entry with this tile's address, so
        /// duplicate entries are all cleared. Nothing changes while Form1.Stav is "Zavirani".
        /// </summary>
        private void ZavreniKamery()
        {
            try
            {
                if (Form1.Stav != "Zavirani")
                {
                    foreach (KameraInfo k in Form1.PoleKamer)
                    {
                        if (this.adresaKamery == k.AdresaKamery)
                        {
                            k.AktivniKamera = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Chyba v Kamera-ZavreniKamery: " + ex.Message, "Chyba", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        public void ZaviraniKamery(bool zobrazit)
        {
            if (zobrazit)
            {
                button2.Visible = true;
            }
            else
            {
                button2.Visible = false;
            }
        }

        private void NastaveniTextu(string text)
        {
            button1.Text = text;
        }

        /// <summary>
        /// Attached to MouseEnter of button1, button2 and checkBox_stridani, and resets the tile's
        /// cursor to the default over them.
        /// </summary>
        private void MysNadOstatnim(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        //zmena zadani striadni kamery
        private void ZmenaStridani(object sender, EventArgs e)
        {
            // CheckedChanged handler of checkBox_stridani, so the serialized StridatKameru follows
            // the user's tick.
            this.StridatKameru = this.checkBox_stridani.Checked;
        }

        public bool StridaniKamery
        {
            get
            {
                return this.StridatKameru;
            }
            set
            {
                this.StridatKameru = value;
                // Setting Checked raises CheckedChanged only on a change, and ZmenaStridani then
                // writes the same value again, so the field and the box stay equal.
                this.checkBox_stridani.Checked = value;
            }
        }

        /// <summary>
        /// Stop followed by Start restarts the WinForms timer's countdown from the full Interval,
        /// the same step NastavPozadi performs inline.
        /// </summary>
        private void ResetTimeru()
        {
            this.timerObnovaPozadi.Stop();
            this.timerObnovaPozadi.Start();
        }

        public bool ZobrazitStridani
        {
            get
            {
                return this.checkBox_stridani.Visible;
            }
            set
            {
                this.checkBox_stridani.Visible = value;
            }
        }

        /// <summary>
        /// Re-raises the child's event as the tile's own event, so handlers attached to the tile
        /// also receive it.
        /// </summary>
        private void ObjektDragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            base.OnDragOver(e);
        }

        /// <summary>
        /// Presses on a control whose exact type is Button are not re-raised, so the preview and
        /// close buttons keep their clicks to themselves. A subclass of Button would still be
        /// forwarded.
        /// </summary>
        private void ObjektMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!(sender.GetType() == typeof(System.Windows.Forms.Button)))
            {
                base.OnMouseDown(e);
            }
        }

        private void ObjektDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            base.OnDragDrop(e);
        }

        public System.Drawing.PointF Souradnicekamery
        {
            get { return this.souradnice; }
            set { this.souradnice = value; }
        }

        private void ZmenaVelikosti(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Attached to MouseEnter of label1 and tabulka, and re-raises it as the tile's MouseEnter.
        /// </summary>
        private void MysNad(object sender, EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// Attached to MouseDown of label1 and tabulka, so a press there raises the tile's
        /// MouseDown. The position in e is still relative to the label or table, not to the tile.
        /// </summary>
        private void MysDolu(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }
        #endregion ostatní metody

        #region základní inicializace
        /// <summary>
        /// Releasing components disposes the two timers created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the tile out as a 195x195 table with 25 px side columns, a 25 px top row and a 20
        /// px bottom row. The rotation check box spans the top left, the close button sits top
        /// right, the preview button fills the centre and the name label spans the bottom. Both
        /// timers are enabled here, so every tile starts ticking once constructed. Cancellation is
        /// switched on for both workers, which CancelAsync and the CancellationPending check in
        /// StahniObrazek rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backgroundWorker_NacitaniNahledu = new System.ComponentModel.BackgroundWorker();
            this.button1 = new System.Windows.Forms.Button();
            this.backgroundWorker_NacitaniPozadi = new System.ComponentModel.BackgroundWorker();
            this.timerObnovaPozadi = new System.Windows.Forms.Timer(this.components);
            this.timerObnovaNahledu = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_stridani = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.tabulka = new System.Windows.Forms.TableLayoutPanel();
            this.tabulka.SuspendLayout();
            this.SuspendLayout();
            //
            // backgroundWorker_NacitaniNahledu
            //
            this.backgroundWorker_NacitaniNahledu.WorkerSupportsCancellation = true;
            this.backgroundWorker_NacitaniNahledu.DoWork += new System.ComponentModel.DoWorkEventHandler(this.UdelejNahled);
            this.backgroundWorker_NacitaniNahledu.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_NacitaniNahledu_RunWorkerCompleted);
            //
            // button1
            //
            this.button1.AutoSize = true;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button1.Location = new System.Drawing.Point(25, 25);
            this.button1.Margin = new System.Windows.Forms.Padding(0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(145, 150);
            this.button1.TabIndex = 0;
            this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.NastavPozadi_Click);
            this.button1.MouseEnter += new System.EventHandler(this.MysNadOstatnim);
            //
            // backgroundWorker_NacitaniPozadi
            //
            this.backgroundWorker_NacitaniPozadi.WorkerSupportsCancellation = true;
            this.backgroundWorker_NacitaniPozadi.DoWork += new System.ComponentModel.DoWorkEventHandler(this.StahniObrazek);
            //
            // timerObnovaPozadi
            //
            this.timerObnovaPozadi.Enabled = true;
            this.timerObnovaPozadi.Interval = 10000;
            this.timerObnovaPozadi.Tick += new System.EventHandler(this.ObnovaPozadi);
            //
            // timerObnovaNahledu
            //
            this.timerObnovaNahledu.Enabled = true;
            this.timerObnovaNahledu.Interval = 300000; //5minut
            this.timerObnovaNahledu.Tick += new System.EventHandler(this.ObnovaNahledu);
            //
            // label1
            //
            this.label1.AutoEllipsis = true;
            this.tabulka.SetColumnSpan(this.label1, 3);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(3, 175);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(189, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Kamera";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MysDolu);
            this.label1.MouseEnter += new System.EventHandler(this.MysNad);
            //
            // checkBox_stridani
            //
            this.checkBox_stridani.AutoSize = true;
            this.checkBox_stridani.Checked = true;
            this.checkBox_stridani.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tabulka.SetColumnSpan(this.checkBox_stridani, 2);
            this.checkBox_stridani.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_stridani.Location = new System.Drawing.Point(3, 3);
            this.checkBox_stridani.Name = "checkBox_stridani";
            this.checkBox_stridani.Size = new System.Drawing.Size(97, 19);
            this.checkBox_stridani.TabIndex = 3;
            this.checkBox_stridani.Text = "Střídat kameru";
            this.checkBox_stridani.UseVisualStyleBackColor = true;
            this.checkBox_stridani.CheckedChanged += new System.EventHandler(this.ZmenaStridani);
            this.checkBox_stridani.MouseEnter += new System.EventHandler(this.MysNadOstatnim);
            //
            // button2
            //
            this.button2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button2.ForeColor = System.Drawing.Color.DarkRed;
            this.button2.Image = global::Pozadi_z_webky.Properties.Resources.Zavrit;
            this.button2.Location = new System.Drawing.Point(170, 3);
            this.button2.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(22, 22);
            this.button2.TabIndex = 2;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.MouseEnter += new System.EventHandler(this.MysNadOstatnim);
            //
            // tabulka
            //
            this.tabulka.ColumnCount = 3;
            this.tabulka.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tabulka.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabulka.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tabulka.Controls.Add(this.label1, 0, 2);
            this.tabulka.Controls.Add(this.button1, 1, 1);
            this.tabulka.Controls.Add(this.button2, 2, 0);
            this.tabulka.Controls.Add(this.checkBox_stridani, 0, 0);
            this.tabulka.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabulka.Location = new System.Drawing.Point(0, 0);
            this.tabulka.Name = "tabulka";
            this.tabulka.RowCount = 1;
            this.tabulka.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tabulka.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabulka.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabulka.Size = new System.Drawing.Size(195, 195);
            this.tabulka.TabIndex = 0;
            this.tabulka.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MysDolu);
            this.tabulka.MouseEnter += new System.EventHandler(this.MysNad);
            //
            // Kamera
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tabulka);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "Kamera";
            this.Size = new System.Drawing.Size(195, 195);
            this.SizeChanged += new System.EventHandler(this.ZmenaVelikosti);
            this.tabulka.ResumeLayout(false);
            this.tabulka.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion základní inicializace
    }
}
