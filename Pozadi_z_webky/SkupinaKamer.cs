/*
 * Combines the images of a square grid of cameras, plus an optional camera drawn beneath them,
 * into one picture, and can turn that picture into the desktop wallpaper. The group is kept as a
 * single address string: each grid cell in row-by-row order, then the background camera, separated
 * by ';'. The AdresaKamery setter rebuilds the grid from that string by looking each address up in
 * Form1.PoleKamer. UdelejNahled builds a 200×200 preview. StahniObrazek builds a 3000×2000
 * composite, fits it to the primary screen as the StylPozadi and OrezPozadi settings say, can add
 * a radar overlay, saves the files under the application-data folder and calls SetWallpaper. Both
 * methods start every member's download, poll until the images are present or a time limit passes,
 * draw whatever arrived and release the members' images. PozadiStazeno runs when the full-size
 * work completes and clears the shared Kamera.NacitanaKamera, which StahniObrazek checks before it
 * composes anything.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Drawing.Imaging;
using Microsoft.Win32;

namespace Pozadi_z_webky
{
    /// <summary>
    /// Serializovatelná třída, která stáhne snímky z kamer a vytvoří z nich pozadí
    /// </summary>
    [Serializable]
    public class SkupinaKamer : Kamera, ISerializable
    {
        /// <summary>
        /// Designer container created in InitializeComponent and released in Dispose. The
        /// deserialization constructor does not call InitializeComponent, so for a deserialized
        /// tile it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Uvolnění zdrojů používaných aplikací
        /// </summary>
        /// <param name="disposing">True pokud se mají uvonit spravované zdroje, jinak false</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the container is released only on an explicit Dispose
            // (disposing true), then the base control releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vyvojář generoval kód

        /// <summary>
        /// Požadovaná metoda pro podporu návrháře - neměňte
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
        /// <summary>
        /// Edge length of the square grid; a value of 3 means a 3×3 grid of nine cells. It is set
        /// by a constructor or recomputed by the AdresaKamery setter, and PridejKameru and both
        /// drawing loops check against it.
        /// </summary>
        private int VelikostSkupiny = 1;

        /// <summary>
        /// Velikost skupiny pro jenu dimenzi
        /// </summary>
        public int Velikost
        {
            // Read-only view of VelikostSkupiny; with no setter, the size changes only through a
            // constructor or the AdresaKamery setter.
            get
            {
                return VelikostSkupiny;
            }
        }
        /// <summary>
        /// Grid indexed [row, column]; a null cell is empty and is skipped by downloading, drawing
        /// and address building. The deserialization constructor replaces it with the stored array
        /// after the AdresaKamery setter has built one.
        /// </summary>
        private KameraInfoSkupina[,] skupina;
        /// <summary>
        /// Pole s kamerami
        /// </summary>
        public KameraInfoSkupina[,] Kamery
        {
            // Returns the live array rather than a copy, so cells changed through it are what the
            // next download and the next address string use.
            get
            {
                return skupina;
            }
        }
        /// <summary>
        /// Optional camera whose image is stretched over the whole canvas before the cells are
        /// drawn on top. When it is null, the preview canvas is left undrawn and the full-size
        /// canvas gets a black fill.
        /// </summary>
        private KameraInfoSkupina pozadi;
        /// <summary>
        /// Kamera které definuje pozadí
        /// </summary>
        public KameraInfoSkupina Pozadi
        {
            get
            {
                return pozadi;
            }
        }
        /// <summary>
        /// Window opened by OtevritVOkne; while it is non-null, that window is activated instead of
        /// a second one being created.
        /// </summary>
        private KameraForm kamForm;
        /// <summary>
        /// Výchozí konstruktor
        /// </summary>
        public SkupinaKamer()
        {
            // Designer setup comes first. Progress reports from the inherited
            // backgroundWorker_Pozadi are then routed to ZmenaStavu. The default grid is 1×1.
            InitializeComponent();
            backgroundWorker_Pozadi.ProgressChanged += new ProgressChangedEventHandler(ZmenaStavu);
            skupina = new KameraInfoSkupina[VelikostSkupiny, VelikostSkupiny];
        }

        /// <summary>
        /// Konstruktor vyžadující parametry
        /// </summary>
        /// <param name="VelikostSkupiny">rozměr skupiny kamer (pro každou dimenzi)</param>
        public SkupinaKamer(int VelikostSkupiny)
        {
            // Same wiring as the default constructor, but the grid is
            // VelikostSkupiny×VelikostSkupiny. A size of 0 gives an empty grid, and a negative
            // size makes the array creation throw.
            InitializeComponent();
            backgroundWorker_Pozadi.ProgressChanged += new ProgressChangedEventHandler(ZmenaStavu);
            this.VelikostSkupiny = VelikostSkupiny;
            skupina = new KameraInfoSkupina[VelikostSkupiny, VelikostSkupiny];

        }

        /// <summary>
        /// Metoda pro serializaci třídy
        /// </summary>
        /// <param name="serInfo">informace o serializačním procesu třídy</param>
        /// <param name="context">kontext procesu serializace</param>
        public override void GetObjectData(SerializationInfo serInfo, StreamingContext context)
        {

            //Serializace tehdejší kamery
            serInfo.AddValue("NazevKamery", NazevKamery);
            // Stores both the cell array and the address string built from it. The background
            // camera has no entry of its own; it travels only as the last ';'-separated part of
            // "AdresaKamery". Serializing the array requires KameraInfoSkupina to be serializable.
            serInfo.AddValue("Skupina", skupina, typeof(KameraInfoSkupina[,]));

            //Serializace adresy kamery
            serInfo.AddValue("AdresaKamery", VytvorAdresuPozadi());

            //Serializace stavu střídání kamery
            serInfo.AddValue("StridatKameru", StridaniKamery);

            //Uložení souřadnic kamery
            serInfo.AddValue("PolohaKamery", Souradnicekamery, typeof(System.Drawing.PointF));
            // Location is the tile's position inside its parent control, while Souradnicekamery is
            // the PointF that StahniObrazek later uses to place the radar cross.
            serInfo.AddValue("Pozice", Location, typeof(System.Drawing.Point));
            
        }

        /// <summary>
        /// Deserializační konstruktor strídy
        /// </summary>
        /// <param name="serInfo">informace o serializačním procesu třídy</param>
        /// <param name="context">kontext procesu serializace</param>
        private SkupinaKamer(SerializationInfo serInfo, StreamingContext context)
        {
            NazevKamery = serInfo.GetString("NazevKamery");
            // Order matters here. This assignment runs the AdresaKamery setter, which derives
            // VelikostSkupiny and rebuilds both the grid and pozadi by looking addresses up in
            // Form1.PoleKamer, so that list must already be filled. The next statement then
            // replaces the rebuilt grid with the stored array, while VelikostSkupiny and pozadi
            // keep the values the setter produced.
            AdresaKamery = serInfo.GetString("AdresaKamery");
            skupina = (KameraInfoSkupina[,])serInfo.GetValue("Skupina", typeof(KameraInfoSkupina[,]));

            //Deserializace stavu střídání kamery
            StridaniKamery = serInfo.GetBoolean("StridatKameru");

            //Načtení souřadnic snímku mapy

            Location = (System.Drawing.Point)serInfo.GetValue("Pozice", typeof(System.Drawing.Point));
            Souradnicekamery = (System.Drawing.PointF)serInfo.GetValue("PolohaKamery", typeof(System.Drawing.PointF));
            // Deserialization bypasses the public constructors, so the progress handler is
            // attached here as well. Without it, this tile's progress reports would not reach
            // NastaveniStavu.
            backgroundWorker_Pozadi.ProgressChanged += new ProgressChangedEventHandler(ZmenaStavu);
        }

        /// <summary>
        /// Metoda pro přidání pozadí kamery
        /// </summary>
        /// <param name="pozadi">Informace o kameře</param>
        public void PozadiKamery(KameraInfo pozadi)
        {
            // Replaces any previous background camera with a new KameraInfoSkupina wrapping the
            // given info.
            this.pozadi = new KameraInfoSkupina(pozadi);
        }

        /// <summary>
        /// Metoda pro přidání kamery do group
        /// </summary>
        /// <param name="radek">řádek do kterého se kamera zařadí</param>
        /// <param name="sloupec">sloupec do kterého se kamera zařadí</param>
        /// <param name="kamera">Informace o kameře kterou chceme přidat</param>
        public void PridejKameru(int radek, int sloupec, KameraInfo kamera)
        {
            // Positions at or beyond VelikostSkupiny are ignored without an error; in a 2×2 grid,
            // (2, 0) does nothing. An occupied cell is overwritten.
            if (radek < VelikostSkupiny && sloupec < VelikostSkupiny)
            {
                skupina[radek, sloupec] = new KameraInfoSkupina(kamera);
            }
        }

        /// <summary>
        /// Metoda odebrat kameru z group kamer
        /// </summary>
        /// <param name="radek">řádek ve kterém se kamera nachází</param>
        /// <param name="sloupec">sloupec ve kterém se kamera nachází</param>
        public void OdeberKameru(int radek, int sloupec)
        {
            // There is no bounds check here, so an index outside the grid throws
            // IndexOutOfRangeException from the array access. A cleared cell shows up as an empty
            // part in the address string.
            skupina[radek, sloupec] = null;
        }

        /// <summary>
        /// Metoda spouštěna v novém vlákně pro stažení a úpravu snímku, 
        /// který bude náhledem kamery
        /// </summary>
        protected override void UdelejNahled(object sender, DoWorkEventArgs e)
        {

            //prvně se postarám o to aby se stáhlo pozadí kamery
            if (pozadi != null)
            {
                // Starts the preview download for the background first, then for each occupied
                // cell in the array's row-by-row order. Completion is checked afterwards by
                // polling Nahled through NahledyStazeny.
                pozadi.StahniNahled();
            }
            //poté postupně nahrávám jednotlivé kamery
            foreach (KameraInfoSkupina inf in skupina)
            {
                if(inf != null)
                {
                    inf.StahniNahled();
                }
            }

            //dále počkám než jsou všechny kamery staženy
            bool vse = NahledyStazeny();
            // The wait is bounded. The inner loop checks at most 100 times with 100 ms sleeps,
            // about 10 seconds, and then vse is forced to true, so the outer loop always ends
            // after one pass. Cameras still without a preview are simply left out of the picture.
            while (vse == false)
            {
                //každých 100 ms se kontroluje stažení pozadí a kamer
                for (int i = 0; i < 100; i++)
                {
                    Thread.Sleep(100);
                    //pokud je vše staženo cyklus se zastaví
                    if (NahledyStazeny() == true)
                    {
                        break;
                    }
                }
                //nastavení uživateli že se soubor stáhl
                vse = true;
            }
            
            //a poté skládám obrázek
            //  vytvoření matice
            Bitmap obr = new Bitmap(200, 200);
            //  vytvoření prostředí pro kreslení
            Graphics g = Graphics.FromImage(obr);
            // The picture is composed on a 200×200 bitmap. The background is stretched over all of
            // it, and each cell gets a square of 200 / VelikostSkupiny pixels by integer division.
            // For a 3×3 grid that is 66 px, so cell [2, 1] is drawn at x = 66, y = 132, and a 2 px
            // strip at the right and bottom is not covered by cells.
            try
            {
                //  vykreslím pozadí
                if(pozadi != null && pozadi.Nahled != null)
                    g.DrawImage(pozadi.Nahled, 0, 0, obr.Width, obr.Height);
                //  poté kamery co se podaří stáhnout
                for (int i = 0; i < VelikostSkupiny; i++)
                {
                    for (int j = 0; j < this.VelikostSkupiny; j++)
                    {
                        // The outer loop runs over columns and the inner loop over rows, so
                        // skupina[j, i] is row j, column i: x comes from i and y from j.
                        if (skupina[j, i] != null && skupina[j, i].Nahled != null)
                            g.DrawImage(skupina[j, i].Nahled, i * (obr.Width / VelikostSkupiny), j * (obr.Height / VelikostSkupiny), obr.Width / VelikostSkupiny, obr.Height / VelikostSkupiny);
                    }
                }
                g.Save();
                
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose();
                }
            }

            //Uvolnění zrojů 
            foreach (KameraInfoSkupina inf in skupina)
            {
                // The members' previews are released only after drawing, because DrawImage above
                // still reads each Nahled. The composed bitmap holds its own pixels afterwards.
                if (inf != null)
                {
                    inf.VyprazdniNahled();
                }
            }
            //uvolnění zdrojů pozadí
            if (pozadi != null)
            {
                pozadi.VyprazdniNahled();
            }
            // The same Bitmap object is kept in Obrnahled and returned as the worker result.
            Obrnahled = obr;
            e.Result = obr;
        }
        /// <summary>
        /// Returns true when the background, if there is one, and every occupied cell have a
        /// non-null Nahled. With an empty grid and no background it returns true at once, so
        /// UdelejNahled does not wait.
        /// </summary>
        private bool NahledyStazeny()
        {
            if (pozadi != null && pozadi.Nahled == null)
            {
                return false;
            }
            foreach (KameraInfoSkupina inf in skupina)
            {
                if (inf != null && inf.Nahled == null)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Metoda kotrolující stažení všech kamer a pozadí
        /// </summary>
        /// <returns>vrátí true když jsou všechny staženy</returns>
        private bool PozadiStazeny()
        {
            // Same test as NahledyStazeny, but on the full-size Pozadi images that StahniObrazek
            // waits for.
            if (pozadi != null && pozadi.Pozadi == null)
            {
                return false;
            }
            foreach (KameraInfoSkupina inf in skupina)
            {
                if (inf != null && inf.Pozadi == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Metoda spouštěna v novém vlákně pro stažení snímků, ze kterých se následně složí pozadí
        /// </summary>
        protected override void StahniObrazek(object sender, DoWorkEventArgs e)
        {
            //zjistění příchozího požadavku
            ((BackgroundWorker)sender).RunWorkerCompleted += new RunWorkerCompletedEventHandler(PozadiStazeno);

            //prvně se postarám o to aby se stáhlo pozadí kamery
            if (pozadi != null)
            {
                // Before this point the method hooks PozadiStazeno to the running worker's
                // completion event, so the loading state is reset when the work ends. Downloads
                // then start for the background camera and for each occupied cell.
                pozadi.StahniPozadi();
            } 
            //poté postupně nahrávám jednotlivé kamery
            foreach (KameraInfoSkupina inf in skupina)
            {
                if (inf != null)
                {
                    inf.StahniPozadi();
                }
            }

            //dále počkám než jsou všechny kamery staženy
            bool vse = PozadiStazeny();
            // Polled like the preview wait but with up to 300 checks of 100 ms, about 30 seconds.
            // After that, composition goes ahead with whatever images have arrived.
            while (vse == false)
            {
                //každých 100 ms se kontroluje stažení pozadí a kamer
                //je to tam kvuli tomu že kdyz 5 minut cekam na stazeni a 
                //je videt ze to visi tak budu vedet ze je to uklizene at stiskem cancel
                //pokud kamera cekala na sabob delsi obraz by to crashlo
                for (int i = 0; i < 300; i++)
                {
                    
                    Thread.Sleep(100);
                    //  pokud je vše staženo cyklus se zastaví
                    if (PozadiStazeny() == true)
                    {
                        break;
                    }
                }

                //nastavení uživateli že se soubor stáhl
                vse = true;
            }

            //a poté skládám obrázek
            //  Pokud je stisknuto tlačítko "Zrušit" přeruším cyklus
            if (((BackgroundWorker)sender).CancellationPending)
            {
                // A cancel request is honoured at three points: after the wait, after composing
                // and after the files are written. Each of these comes before SetWallpaper, and
                // e.Cancel = true reaches PozadiStazeno as e.Cancelled.
                e.Cancel = true;
                return;
            }

            //Aby doslo k más akci až obrazek bude pripraven
            //Proto ta pomocna promena
            if (Kamera.NacitanaKamera == this)
            {
                //doplnění textu přímo na tlačítko
                NastaveniTextu("Nastavuji pozadí...");
                //  vytvoření matice
                Bitmap obr = new Bitmap(3000, 2000);
                //  vytvoření prostředí pro kreslení
                Graphics g = Graphics.FromImage(obr);
                // This is reached only while this tile is Kamera.NacitanaKamera; otherwise the
                // downloads finish and the method ends without building anything. Cells are laid
                // on a 3000×2000 canvas with integer cell sizes: a 2×2 grid gives 1500×1000 cells,
                // so cell [1, 0] starts at x = 0, y = 1000.
                try
                {
                    //  vykreslím pozadí
                    if(pozadi != null)
                    {
                        if (pozadi.Pozadi != null)
                        {
                            g.DrawImage(pozadi.Pozadi, 0, 0, obr.Width, obr.Height);
                        }
                        else
                        {
                            // Without a background image, the black fill covers a rectangle the
                            // size of the primary screen starting at the top-left, not the whole
                            // canvas. The cells are then drawn over it.
                            g.FillRectangle(System.Drawing.Brushes.Black, 0, 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
                        }
                    }
                    else
                    {
                        g.FillRectangle(System.Drawing.Brushes.Black, 0, 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
                    }

                    //  poté kamery co se podaří stáhnout
                    for (int i = 0; i < VelikostSkupiny; i++)
                    {
                        for (int j = 0; j < this.VelikostSkupiny; j++)
                        {
                            // As in the preview, i selects the column (x) and j the row (y). A
                            // cell with no image leaves visible whatever lies beneath it.
                            if (skupina[j, i] != null && skupina[j, i].Pozadi != null)
                                g.DrawImage(skupina[j, i].Pozadi, i * (obr.Width / VelikostSkupiny), j * (obr.Height / VelikostSkupiny), obr.Width / VelikostSkupiny, obr.Height / VelikostSkupiny);
                        }
                    }
                    g.Save();

                }
                finally
                {
                    if (g != null)
                    {
                        g.Dispose();
                    }
                }
                //  Pokud je stisknuto tlačítko "Zrušit" přeruším cyklus
                if (((BackgroundWorker)sender).CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                //Uvolnění zrojů 
                foreach (KameraInfoSkupina inf in skupina)
                {
                    // The members' full-size images are released once they have been drawn into
                    // obr.
                    if (inf != null)
                    {
                        inf.VyprazdniPozadi();
                    }
                }
                //uvolnění zdrojů pozadí
                if (pozadi != null)
                {
                    pozadi.VyprazdniPozadi();
                }

                // The file and wallpaper steps run inside this try. Any exception is rethrown, so
                // the worker completes with e.Error set.
                try
                {
                    //zjistím adresář
                    string adresarDocumentu = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    // Output goes to a "Pozadi z webky" folder under the roaming application-data
                    // folder. webka_uloz.jpg holds the raw composite, radar.png holds the last
                    // radar image and webka.bmp holds the finished wallpaper.
                    adresarDocumentu = Path.Combine(adresarDocumentu, "Pozadi z webky");
                    //  a existenci adresáře
                    if (!Directory.Exists(adresarDocumentu))
                    {
                        Directory.CreateDirectory(adresarDocumentu);
                    }
                    //  uložím obrázek do cache adresáře
                    Image obrnew = (Image)obr;

                    try
                    {
                        // The raw 3000×2000 composite is saved as a JPEG before it is fitted to
                        // the screen.
                        obrnew.Save(adresarDocumentu + "\\webka_uloz.jpg", ImageFormat.Jpeg);

                        // The target bitmap has the primary screen's pixel size. Each StylPozadi
                        // branch paints obrnew onto it; a value other than 0 to 3 leaves it
                        // unpainted.
                        Bitmap pozadiObrazek = new Bitmap(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);

                        // Style 0 fills the screen in one direction and crops in the other, with
                        // OrezPozadi choosing which part survives. Landscape screens scale to the
                        // screen width and portrait screens to the screen height.
                        if (Pozadi_z_webky.Properties.Settings.Default.StylPozadi == 0)
                        {
                            if (Screen.PrimaryScreen.Bounds.Width >= Screen.PrimaryScreen.Bounds.Height)
                            {
                                Graphics pozadiGrafika = Graphics.FromImage(pozadiObrazek);
                                try
                                {

                                    double zmena = 0;
                                    float oriez = 0;
                                    switch (Pozadi_z_webky.Properties.Settings.Default.OrezPozadi)
                                    {
                                        case 0:
                                            // Case 0 keeps the bottom of the image. On a 1920×1080
                                            // screen with a 40 px taskbar (WorkingArea height
                                            // 1040), zmena = 1920 / 3000 = 0.64 and the image
                                            // becomes 1280 high. Then oriez = 1280 − 1040 = 240,
                                            // and drawing at y = −240 makes the image end where
                                            // the working area ends.
                                            zmena = (double)Screen.PrimaryScreen.Bounds.Width / (double)obrnew.Width;
                                            // Bounds.Height − (Bounds.Height − WorkingArea.Height)
                                            // reduces to WorkingArea.Height, so oriez is how far
                                            // the scaled image overruns the working-area height.
                                            oriez = (float)(obrnew.Height * zmena) - (Screen.PrimaryScreen.Bounds.Height - (Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height));
                                            if (obrnew.Height * zmena >= Screen.PrimaryScreen.Bounds.Height)
                                            {
                                                pozadiGrafika.DrawImage(obrnew, 0, -oriez, Screen.PrimaryScreen.Bounds.Width, (float)(obrnew.Height * zmena));
                                            }
                                            else
                                            {
                                                // When the scaled image is shorter than the screen,
                                                // it is drawn from the top-left at the screen width
                                                // (width × zmena equals Bounds.Width) and stretched
                                                // to the full screen height.
                                                pozadiGrafika.DrawImage(obrnew, 0, 0, (float)(obrnew.Width * zmena), Screen.PrimaryScreen.Bounds.Height);
                                            }
                                            break;
                                        case 1:
                                            // Case 1 keeps the top: the scaling is the same, but
                                            // drawing at y = 0 lets the excess, 240 px in the
                                            // example, fall off the bottom.
                                            zmena = (double)Screen.PrimaryScreen.Bounds.Width / (double)obrnew.Width;
                                            oriez = (float)(obrnew.Height * zmena) - (Screen.PrimaryScreen.Bounds.Height - (Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height));
                                            if (obrnew.Height * zmena >= Screen.PrimaryScreen.Bounds.Height)
                                            {
                                                pozadiGrafika.DrawImage(obrnew, 0, 0, Screen.PrimaryScreen.Bounds.Width, (float)(obrnew.Height * zmena));
                                            }
                                            else
                                            {
                                                pozadiGrafika.DrawImage(obrnew, 0, 0, (float)(obrnew.Width * zmena), Screen.PrimaryScreen.Bounds.Height);
                                            }
                                            break;
                                        case 2:
                                            zmena = (double)Screen.PrimaryScreen.Bounds.Width / (double)obrnew.Width;
                                            // Case 2 centres on the working area: half the
                                            // overrun, 120 px in the example, is cut from the top,
                                            // so the image spans y = −120 to 1160.
                                            oriez = ((float)(obrnew.Height * zmena) - (Screen.PrimaryScreen.Bounds.Height - (Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height))) / 2;
                                            if (obrnew.Height * zmena >= Screen.PrimaryScreen.Bounds.Height)
                                            {
                                                pozadiGrafika.DrawImage(obrnew, 0, -oriez, Screen.PrimaryScreen.Bounds.Width, (float)(obrnew.Height * zmena));
                                            }
                                            else
                                            {
                                                pozadiGrafika.DrawImage(obrnew, 0, 0, (float)(obrnew.Width * zmena), Screen.PrimaryScreen.Bounds.Height);
                                            }
                                            break;
                                    }
                                    pozadiGrafika.Save();
                                }
                                finally
                                {
                                    if (pozadiGrafika != null)
                                    {
                                        pozadiGrafika.Dispose();
                                    }
                                }
                            }
                            else
                            {
                                Graphics pozadiGrafika = Graphics.FromImage(pozadiObrazek);
                                try
                                {

                                    double zmena = 0;
                                    float oriez = 0;
                                    switch (Pozadi_z_webky.Properties.Settings.Default.OrezPozadi)
                                    {
                                        case 0:
                                            // Portrait screens scale to height. On a 1080×1920
                                            // screen, zmena = 1920 / 2000 = 0.96 and the image is
                                            // 2880 wide. Then oriez = 2880 − 1080 = 1800, and
                                            // drawing at x = −1800 keeps the right-hand part. The
                                            // working area is not used in this branch.
                                            zmena = (double)Screen.PrimaryScreen.Bounds.Height / (double)obrnew.Height;
                                            oriez = (float)(obrnew.Width * zmena) - Screen.PrimaryScreen.Bounds.Width;
                                            if (obrnew.Width * zmena >= Screen.PrimaryScreen.Bounds.Width)
                                            {
                                                pozadiGrafika.DrawImage(obrnew, -oriez, 0, (float)(obrnew.Width * zmena), Screen.PrimaryScreen.Bounds.Height);
                                            }
                                            else
                                            {
                                                pozadiGrafika.DrawImage(obrnew, -oriez, 0, Screen.PrimaryScreen.Bounds.Width, (float)(obrnew.Height * zmena));
                                            }
                                            break;

                                        case 1:
                                            zmena = (double)Screen.PrimaryScreen.Bounds.Height / (double)obrnew.Height;
                                            oriez = (float)(obrnew.Width * zmena) - Screen.PrimaryScreen.Bounds.Width;
                                            if (obrnew.Width * zmena >= Screen.PrimaryScreen.Bounds.Width)
                                            {
                                                // Case 1 keeps the left part, drawing from x = 0 so
                                                // the 1800 px excess falls off the right.
                                                pozadiGrafika.DrawImage(obrnew, 0, 0, (float)(obrnew.Width * zmena), Screen.PrimaryScreen.Bounds.Height);
                                            }
                                            else
                                            {
                                                pozadiGrafika.DrawImage(obrnew, 0, 0, Screen.PrimaryScreen.Bounds.Width, (float)(obrnew.Height * zmena));
                                            }
                                            break;

                                        case 2:
                                            zmena = (double)Screen.PrimaryScreen.Bounds.Height / (double)obrnew.Height;
                                            // Case 2 cuts half the overrun, 900 px in the example,
                                            // from each side.
                                            oriez = ((float)(obrnew.Width * zmena) - Screen.PrimaryScreen.Bounds.Width) / 2;
                                            if (obrnew.Width * zmena >= Screen.PrimaryScreen.Bounds.Width)
                                            {
                                                pozadiGrafika.DrawImage(obrnew, -oriez, 0, (float)(obrnew.Width * zmena), Screen.PrimaryScreen.Bounds.Height);
                                            }
                                            else
                                            {
                                                pozadiGrafika.DrawImage(obrnew, -oriez, 0, Screen.PrimaryScreen.Bounds.Width, (float)(obrnew.Height * zmena));
                                            }
                                            break;

                                    }

                                    pozadiGrafika.Save();
                                }
                                finally
                                {
                                    if (pozadiGrafika != null)
                                    {
                                        pozadiGrafika.Dispose();
                                    }
                                }
                            }
                        }
                        else if (Pozadi_z_webky.Properties.Settings.Default.StylPozadi == 1)
                        {
                            Graphics pozadiGrafika = Graphics.FromImage(pozadiObrazek);
                            try
                            {

                                // Style 1 stretches the composite to exactly the screen size
                                // without keeping its proportions. On 1920×1080, a 3000×2000 image
                                // is scaled 0.64 horizontally but 0.54 vertically.
                                pozadiGrafika.DrawImage(obrnew, 0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
                                pozadiGrafika.Save();
                            }
                            finally
                            {
                                if (pozadiGrafika != null)
                                {
                                    pozadiGrafika.Dispose();
                                }
                            }
                        }
                        else if (Pozadi_z_webky.Properties.Settings.Default.StylPozadi == 2)
                        {
                            // Style 2 fits the image inside the screen and fills the rest with
                            // black bars. poziceX is the bar size on each side: a width on
                            // landscape screens and a height on portrait screens.
                            double zmena;
                            float poziceX;
                            if (Screen.PrimaryScreen.Bounds.Width >= Screen.PrimaryScreen.Bounds.Height)
                            {
                                Graphics pozadiGrafika = Graphics.FromImage(pozadiObrazek);
                                try
                                {

                                    // On 1920×1080, zmena = 1080 / 2000 = 0.54 gives a 1620-wide
                                    // image. poziceX = |1620 − 1920| / 2 = 150, so the picture is
                                    // drawn at x = 150 and 1920 − 300 = 1620 wide.
                                    zmena = (double)Screen.PrimaryScreen.Bounds.Height / (double)obrnew.Height;
                                    poziceX = Math.Abs((float)(obrnew.Width * zmena - Screen.PrimaryScreen.Bounds.Width) / 2);
                                    pozadiGrafika.FillRectangle(System.Drawing.Brushes.Black, 0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
                                    pozadiGrafika.DrawImage(obrnew, poziceX, 0, Screen.PrimaryScreen.Bounds.Width - 2 * poziceX, Screen.PrimaryScreen.Bounds.Height);
                                    pozadiGrafika.Save();
                                }
                                finally
                                {
                                    if (pozadiGrafika != null)
                                    {
                                        pozadiGrafika.Dispose();
                                    }
                                }
                            }
                            else
                            {
                                Graphics pozadiGrafika = Graphics.FromImage(pozadiObrazek);
                                try
                                {
                                    // On a 1080×1920 portrait screen, zmena = 1080 / 3000 = 0.36
                                    // gives a 720-high image. poziceX = |720 − 1920| / 2 = 600, so
                                    // the image spans y = 600 to 1320.
                                    zmena = (double)Screen.PrimaryScreen.Bounds.Width / (double)obrnew.Width;
                                    poziceX = Math.Abs((float)(obrnew.Height * zmena - Screen.PrimaryScreen.Bounds.Height) / 2);
                                    pozadiGrafika.FillRectangle(System.Drawing.Brushes.Black, 0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
                                    pozadiGrafika.DrawImage(obrnew, 0, poziceX, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height - 2 * poziceX);
                                    pozadiGrafika.Save();
                                }
                                finally
                                {
                                    if (pozadiGrafika != null)
                                    {
                                        pozadiGrafika.Dispose();
                                    }
                                }
                            }
                        }
                        else if (Pozadi_z_webky.Properties.Settings.Default.StylPozadi == 3)
                        {
                            Graphics pozadiGrafika = Graphics.FromImage(pozadiObrazek);
                            try
                            {
                                // Style 3 uses the position and size stored in the settings, in
                                // screen pixels, over a black screen. The image is scaled to that
                                // size whatever its own proportions.
                                pozadiGrafika.FillRectangle(System.Drawing.Brushes.Black, 0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
                                pozadiGrafika.DrawImage(obrnew, Pozadi_z_webky.Properties.Settings.Default.PolohaPozadi.X, Pozadi_z_webky.Properties.Settings.Default.PolohaPozadi.Y, Pozadi_z_webky.Properties.Settings.Default.VelikostPozadi.Width, Pozadi_z_webky.Properties.Settings.Default.VelikostPozadi.Height);
                                pozadiGrafika.Save();
                            }
                            finally
                            {
                                if (pozadiGrafika != null)
                                {
                                    pozadiGrafika.Dispose();
                                }
                            }
                        }

                        // The radar overlay is optional. When Radar() returns null, the last saved
                        // radar.png is used if it exists. A fresh image is saved, so a later null
                        // result can fall back to it.
                        if (Pozadi_z_webky.Properties.Settings.Default.Radar)
                        {
                            Image radarObrazek = Radar();
                            if (radarObrazek == null)
                            {
                                if (File.Exists(adresarDocumentu + "\\radar.png"))
                                {
                                    // Reading the bytes into a MemoryStream first means the Image
                                    // does not hold radar.png open, so the file can still be
                                    // overwritten later.
                                    radarObrazek = Image.FromStream(new MemoryStream(File.ReadAllBytes(adresarDocumentu + "\\radar.png")));
                                }
                            }
                            else
                            {
                                radarObrazek.Save(adresarDocumentu + "\\radar.png", ImageFormat.Png);
                            }

                            try
                            {
                                // The overlay is built on its own 350×250 bitmap in three layers:
                                // background art, then the radar image, then the camera name and a
                                // position cross.
                                Bitmap radarObrazekHotovy = new Bitmap(350, 250);
                                Graphics radarGrafika = Graphics.FromImage(radarObrazekHotovy);
                                try
                                {
                                    // Pure white pixels of the background art become fully
                                    // transparent, so only its non-white parts show. The art is
                                    // squeezed into a 245×140 area at (61, 41).
                                    ImageAttributes imageAttributes = new ImageAttributes();
                                    ColorMap colorMap = new ColorMap();
                                    colorMap.OldColor = Color.FromArgb(255, 255, 255);
                                    colorMap.NewColor = Color.FromArgb(0, 0, 0, 0);
                                    imageAttributes.SetRemapTable(new ColorMap[] { colorMap });

                                    Image pozadiRadaru = null;
                                    try
                                    {
                                        // If loading the resource throws, pozadiRadaru stays null,
                                        // and the following DrawImage then throws into the radar
                                        // error handler below.
                                        pozadiRadaru = Pozadi_z_webky.Properties.Resources.PozadiRadaru;
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    radarGrafika.DrawImage(pozadiRadaru, new Rectangle(61, 41, 245, 140), 0, 0, pozadiRadaru.Width, pozadiRadaru.Height, GraphicsUnit.Pixel, imageAttributes);

                                    // The radar image is drawn with its (196, 196, 196) grey made
                                    // transparent and stretched into 395×297 at (−1, −46). It
                                    // overhangs the 350×250 bitmap, so 46 px at the top and 44 px
                                    // at the right are cut off.
                                    ImageAttributes imageAttributes2 = new ImageAttributes();
                                    ColorMap colorMap2 = new ColorMap();
                                    colorMap2.OldColor = Color.FromArgb(196, 196, 196);
                                    colorMap2.NewColor = Color.FromArgb(0, 0, 0, 0);
                                    imageAttributes2.SetRemapTable(new ColorMap[] { colorMap2 });
                                    if (radarObrazek != null)
                                    {
                                        radarGrafika.DrawImage(radarObrazek, new Rectangle(-1, -46, 395, 297), 0, 0, radarObrazek.Width, radarObrazek.Height, GraphicsUnit.Pixel, imageAttributes2);
                                    }

                                    // If building 18 pt italic Arial throws, the control default
                                    // font is used instead. Text and lines below are drawn
                                    // anti-aliased.
                                    Font plnyFont = null;
                                    try
                                    {
                                        plnyFont = new Font(new System.Drawing.FontFamily("Arial"), 18, FontStyle.Italic);
                                    }
                                    catch (Exception)
                                    {
                                        plnyFont = System.Windows.Forms.Control.DefaultFont;
                                    }
                                    radarGrafika.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                                    radarGrafika.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                    radarGrafika.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                                    // Box that decides whether a cross is drawn:
                                    // Souradnicekamery.Y must lie between zapadniMez and
                                    // vychodniMez, and X between jizniMez and severniMez.
                                    float vychodniMez = 20.16f;
                                    float zapadniMez = 10.42f;

                                    float jizniMez = 47.2f;
                                    float severniMez = 51.85f;

                                    // The label goes at (50, 200) for "LD" and "PD" and at (50, 0)
                                    // for "LH" and "PH". Any other PoziceRadaru value draws no
                                    // label.
                                    if (Pozadi_z_webky.Properties.Settings.Default.PoziceRadaru == "LD")
                                    {
                                        radarGrafika.DrawString(NazevKamery, plnyFont, new SolidBrush(Pozadi_z_webky.Properties.Settings.Default.BarvaPopisku), new PointF(50, 200));
                                    }
                                    else if (Pozadi_z_webky.Properties.Settings.Default.PoziceRadaru == "PD")
                                    {
                                        radarGrafika.DrawString(NazevKamery, plnyFont, new SolidBrush(Pozadi_z_webky.Properties.Settings.Default.BarvaPopisku), new PointF(50, 200));
                                    }
                                    else if (Pozadi_z_webky.Properties.Settings.Default.PoziceRadaru == "LH")
                                    {
                                        radarGrafika.DrawString(NazevKamery, plnyFont, new SolidBrush(Pozadi_z_webky.Properties.Settings.Default.BarvaPopisku), new PointF(50, 0));
                                    }
                                    else if (Pozadi_z_webky.Properties.Settings.Default.PoziceRadaru == "PH")
                                    {
                                        radarGrafika.DrawString(NazevKamery, plnyFont, new SolidBrush(Pozadi_z_webky.Properties.Settings.Default.BarvaPopisku), new PointF(50, 0));
                                    }

                                    // Only points strictly inside the box get a cross. Y maps
                                    // linearly to x across 350 px, and X maps to y across 250 px
                                    // with larger X higher up. Y = 15.29 gives (15.29 − 10.42) /
                                    // 9.74 = 0.5, so nX = 175; X = 49.525 gives (49.525 − 47.2) /
                                    // 4.65 = 0.5, so nY = 125.
                                    if (this.Souradnicekamery.Y > zapadniMez && this.Souradnicekamery.Y < vychodniMez && this.Souradnicekamery.X > jizniMez && this.Souradnicekamery.X < severniMez)
                                    {
                                        float poziceY = (this.Souradnicekamery.Y - zapadniMez) / (vychodniMez - zapadniMez);
                                        float poziceX = (this.Souradnicekamery.X - jizniMez) / (severniMez - jizniMez);
                                        float nX = poziceY * 350;
                                        float nY = (1 - poziceX) * 250;
                                        // The cross is two 2 px lines, each 10 px long, centred on
                                        // (nX, nY) after truncation to int.
                                        radarGrafika.DrawLine(new Pen(Pozadi_z_webky.Properties.Settings.Default.BarvaPopisku, 2f), new Point((int)nX - 5, (int)nY), new Point((int)nX + 5, (int)nY));
                                        radarGrafika.DrawLine(new Pen(Pozadi_z_webky.Properties.Settings.Default.BarvaPopisku, 2f), new Point((int)nX, (int)nY - 5), new Point((int)nX, (int)nY + 5));
                                    }
                                    radarGrafika.Save();
                                }
                                finally
                                {
                                    if (radarGrafika != null)
                                    {
                                        radarGrafika.Dispose();
                                    }
                                }
                                // From here on, radarObrazek is the finished 350×250 overlay, not
                                // the image returned by Radar().
                                radarObrazek = radarObrazekHotovy;

                                // The overlay goes into the screen corner named by PoziceRadaru.
                                // It is offset by the gaps between Bounds and WorkingArea, and an
                                // unknown value leaves it off the wallpaper.
                                Graphics radarPoziceGrafika = Graphics.FromImage(pozadiObrazek);
                                try
                                {
                                    if (Pozadi_z_webky.Properties.Settings.Default.PoziceRadaru == "LD")
                                    {
                                        // The Bounds and WorkingArea differences move the overlay off
                                        // the taskbar. In a bottom corner with a 40 px bottom
                                        // taskbar, the overlay ends 40 px above the screen edge.
                                        radarPoziceGrafika.DrawImage(radarObrazek, Screen.PrimaryScreen.WorkingArea.Left - Screen.PrimaryScreen.Bounds.Left, (Screen.PrimaryScreen.Bounds.Height - radarObrazek.Height) - (Screen.PrimaryScreen.Bounds.Bottom - Screen.PrimaryScreen.WorkingArea.Bottom));
                                    }
                                    else if (Pozadi_z_webky.Properties.Settings.Default.PoziceRadaru == "PD")
                                    {
                                        // Bottom-right: on a 1920×1080 screen with a 40 px bottom
                                        // taskbar and nothing on the right, x = 1920 − 350 − 0 =
                                        // 1570 and y = 1080 − 250 − 40 = 790.
                                        radarPoziceGrafika.DrawImage(radarObrazek, (Screen.PrimaryScreen.Bounds.Width - radarObrazek.Width) - (Screen.PrimaryScreen.Bounds.Right - Screen.PrimaryScreen.WorkingArea.Right), (Screen.PrimaryScreen.Bounds.Height - radarObrazek.Height) - (Screen.PrimaryScreen.Bounds.Bottom - Screen.PrimaryScreen.WorkingArea.Bottom));
                                    }
                                    else if (Pozadi_z_webky.Properties.Settings.Default.PoziceRadaru == "LH")
                                    {
                                        // Top-left: the working area's left and top offsets move
                                        // the overlay past any taskbar on those edges; with none,
                                        // it lands at (0, 0).
                                        radarPoziceGrafika.DrawImage(radarObrazek, Screen.PrimaryScreen.WorkingArea.Left - Screen.PrimaryScreen.Bounds.Left, Screen.PrimaryScreen.WorkingArea.Top - Screen.PrimaryScreen.Bounds.Top);
                                    }
                                    else if (Pozadi_z_webky.Properties.Settings.Default.PoziceRadaru == "PH")
                                    {
                                        // Top-right: x is computed as for "PD", and y sits below
                                        // any top taskbar.
                                        radarPoziceGrafika.DrawImage(radarObrazek, (Screen.PrimaryScreen.Bounds.Width - radarObrazek.Width) - (Screen.PrimaryScreen.Bounds.Right - Screen.PrimaryScreen.WorkingArea.Right), Screen.PrimaryScreen.WorkingArea.Top - Screen.PrimaryScreen.Bounds.Top);
                                    }
                                    radarPoziceGrafika.Save();
                                }
                                finally
                                {
                                    if (radarPoziceGrafika != null)
                                    {
                                        radarPoziceGrafika.Dispose();
                                    }
                                }
                            }
                            catch(Exception ex)
                            {
                                // Radar errors are reported here but not rethrown, so the
                                // wallpaper is still saved and set below.
                                System.Windows.Forms.MessageBox.Show("Chyba v radaru: " + ex.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        //Nastavení initu atd
                        pozadiObrazek.Save(adresarDocumentu + "\\webka.bmp", ImageFormat.Bmp);
                        // webka.bmp is the file passed to SetWallpaper further down; the
                        // screen-sized bitmap is disposed once it is written.
                        pozadiObrazek.Dispose();
                    }
                    finally
                    {
                        // obrnew is the same object as obr, so the composite is disposed here
                        // whether or not fitting succeeded.
                        if (obrnew != null)
                        {
                            obrnew.Dispose();
                        }
                    }
                    //  Pokud je stisknuto tlačítko "Zrušit" přeruším cyklus
                    if (((BackgroundWorker)sender).CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Kamera.aktivni is updated only when ObnovaPozadi is above 0; otherwise the
                    // settings below receive whatever Kamera.aktivni already held.
                    if (Pozadi_z_webky.Properties.Settings.Default.ObnovaPozadi > 0)
                    {
                        Kamera.aktivni = AdresaKamery;
                    }
                    //Nastavení textu na prázdno stejně jako u kamer
                    NastaveniTextu("");
                    // Every control under the same parent, this one included, is reset to
                    // Gainsboro, and then this tile is highlighted if it is still the one being
                    // loaded. Parent must not be null, or this throws and the error reaches
                    // PozadiStazeno.
                    foreach (Control ctrl in this.Parent.Controls)
                    {
                        ctrl.BackColor = System.Drawing.Color.Gainsboro;
                    }
                    if (Kamera.NacitanaKamera == this)
                    {
                        this.BackColor = System.Drawing.Color.LightSlateGray;
                    }
                    //nastavím
                    SetWallpaper(adresarDocumentu + "\\webka.bmp", 1, 0);
                    // The wallpaper is set first, then the loading tile becomes the active camera.
                    // The Settings value changes only in memory, because Save is not called here.
                    Kamera.AktivniKamera = Kamera.NacitanaKamera;
                    Properties.Settings.Default.AktivniKamera = Kamera.aktivni;
                }
                catch (System.Exception)
                {
                    // PozadiStazeno shows the error on the tile
                    throw;
                }
            }
        }
        /// <summary>
        /// Delegát pro práci s Textem
        /// </summary>
        /// <param name="text">Text, který se má nastavit</param>
        private delegate void TextDelegate(string text);

        /// <summary>
        /// Událost provedena po dokončení načítání pozadí
        /// </summary>
        private void PozadiStazeno(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs when the full-size work completes. An error shows a failure text only on the
            // tile that was loading and blanks the text on any other tile. Both errors and
            // cancellations hide the progress display.
            if (e.Error != null)
            {
                //pokud dojde k chybě zobrazím to uživateli
                if (Kamera.NacitanaKamera == this)
                {
                    NastaveniTextu("Kameru se nepodařilo načíst");
                }
                else
                {
                    NastaveniTextu("");
                }
                NastaveniZobrazeniStavu(false);
            }
            else if (e.Cancelled)
            {
                NastaveniZobrazeniStavu(false);
            }
            // Whatever the outcome, the tile that was loading clears Kamera.NacitanaKamera. A
            // later StahniObrazek run therefore composes only if NacitanaKamera has been set to
            // its tile again.
            if (Kamera.NacitanaKamera == this)
            {
                Kamera.NacitanaKamera = null;
                NastaveniZobrazeniStavu(false);
            }
        }

        /// <summary>
        /// Event ktery se spousti pri Dvojkliku
        /// </summary>
        protected override void UpravitKameru(object sender, EventArgs e)
        {
            try
            {
                // The list entry is matched by the group's address string, which is
                // VytvorAdresuPozadi output, and Find returns the first match. Errors from the
                // lookup, the dialog or the assignments are shown in the message box below.
                KameraInfo info = Form1.PoleKamer.Find(
                    delegate(KameraInfo inf)
                    {
                        return inf.AdresaKamery == this.AdresaKamery;
                    }
                    );

                UpravitInformaceSkupina upravitkamery = new UpravitInformaceSkupina(info);
                DialogResult dr = upravitkamery.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // On OK, the new values go to both the shared list entry and this tile.
                    // Assigning AdresaKamery runs the setter, which rebuilds the grid and
                    // background from the new string.
                    info.NazevKamery = upravitkamery.NazevKamery;
                    info.RezimStridaniKamery = upravitkamery.RezimStridaniKamery;
                    info.AdresaKamery = upravitkamery.AdresaKamery;
                    NazevKamery = upravitkamery.NazevKamery;
                    AdresaKamery = upravitkamery.AdresaKamery;
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Event spouštění po kliknutí na Otevřít v okně.
        /// </summary>
        protected override void OtevritVOkne(object sender, EventArgs e)
        {
            if (kamForm == null)
            {
                // The first call creates and shows a KameraForm for this group; later calls bring
                // that window to the front.
                kamForm = new KameraForm(this, true);
                kamForm.Show();
            }
            else
                kamForm.Activate();
        }

        /// <summary>
        /// Událost vyvolaná pro zavření kamery v momentě kdy se má střídat
        /// </summary>
        protected override void ZavreniKamery()
        {
            try
            {
                // Skipped while Form1.Stav is "Zavirani". Otherwise the matching list entry is
                // marked inactive and any open window is closed. A failed lookup leaves info null,
                // and the resulting exception is reported in the message box.
                if (Form1.Stav != "Zavirani")
                {
                    KameraInfo info = Form1.PoleKamer.Find(
                        delegate(KameraInfo inf)
                        {
                            return inf.AdresaKamery == this.AdresaKamery;
                        }
                    );
                    info.AktivniKamera = false;
                    if (kamForm != null)
                    {
                        kamForm.Close();
                    }
                }
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show("Chyba v Kamera-ZavreniKamery: " + exp.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Vlastnosti

        /// <summary>
        /// Vlastnost pro nastavení a získání adresy kamery
        /// </summary>
        public override string AdresaKamery
        {
            get
            {
                // The getter stores no string; it rebuilds the address from the current grid and
                // background on every read.
                return VytvorAdresuPozadi();
            }
            set
            {
                //odelení jednotlivých adres
                string[] polePozadi = value.Split(new char[] { ';' });
                // The last ';' part is the background address and the rest are cells, so the grid
                // edge is the integer square root of the part count minus one. "a;b;;d;bg" has
                // five parts and gives a 2×2 grid; six parts give sqrt(5), truncated to 2.
                int velikostSKupiny = (int)Math.Sqrt(polePozadi.Count() - 1);
                this.VelikostSkupiny = velikostSKupiny;
                skupina = new KameraInfoSkupina[VelikostSkupiny, VelikostSkupiny];
                for (int i = 0; i < velikostSKupiny; i++)
                {
                    for (int j = 0; j < velikostSKupiny; j++)
                    {
                        // Part i + size × j goes to cell [j, i], matching the row-by-row order in
                        // which VytvorAdresuPozadi walks the array. In the 2×2 example, part 2
                        // (empty) is cell [1, 0], which stays null.
                        if (polePozadi[i + velikostSKupiny * j] == "")
                        {
                            skupina[j, i] = null;
                            continue;
                        }
                        // Addresses are resolved against Form1.PoleKamer, so that list must
                        // already be loaded, and the first entry with an equal address wins.
                        KameraInfo info = Form1.PoleKamer.Find(
                            delegate(KameraInfo inf)
                            {
                                return inf.AdresaKamery == polePozadi[i + velikostSKupiny * j];
                            }
                        );
                        // a camera since removed from the list leaves its cell empty
                        if (info != null)
                        {
                            this.PridejKameru(j, i, info);
                        }
                    }
                }
                // An empty last part, which is what VytvorAdresuPozadi writes when there is no
                // background, clears pozadi. An address not found in the list also leaves pozadi
                // null.
                if (polePozadi[polePozadi.Count() - 1] != "")
                {
                    KameraInfo info2 = Form1.PoleKamer.Find(
                        delegate(KameraInfo inf)
                        {
                            return inf.AdresaKamery == polePozadi[polePozadi.Count() - 1];
                        }
                    );
                    pozadi = info2 != null ? new KameraInfoSkupina(info2) : null;

                }
                else
                {
                    this.pozadi = null;
                }
            }
        }

        /// <summary>
        /// Metoda pro zjistění obrazové adresy nahravané kamery
        /// </summary>
        /// <returns></returns>
        public override System.Uri DejAdresuPozadi()
        {
            // Returns a relative Uri built from an empty string instead of a camera address. The
            // members' addresses are available through VytvorAdresuPozadi and VytvorAdresuNahledu.
            return new Uri("", UriKind.Relative);
        }

        /// <summary>
        /// Metoda pro zjistění obrazové adresy nahravané kamery
        /// </summary>
        /// <returns></returns>
        public override System.Uri DejAdresuNahledu()
        {
            return new Uri("", UriKind.Relative);
        }

        /// <summary>
        /// Metoda pro vytvoření serializačního řetězce w adresami kamer
        /// </summary>
        /// <returns>vrací komprimovaný řetězec</returns>
        public string VytvorAdresuPozadi()
        {
            // Builds the string that AdresaKamery returns: each cell in row-by-row array order
            // followed by ';', empty for a null cell, then the background address or nothing. A
            // 2×2 grid holding only cells [0,0] and [1,1] and no background gives "a;;;d;", which
            // the setter reads back as five parts and a 2×2 grid.
            string adresa = "";
            foreach (KameraInfoSkupina info in skupina)
            {
                if (info != null)
                {
                    adresa = adresa + info.InformaceKamery.AdresaKamery + ";";
                }
                else
                {
                    adresa += ";";
                }
            }
            if (pozadi != null)
            {
                adresa += pozadi.InformaceKamery.AdresaKamery;
            }
            else
            {
                adresa = adresa ?? "";
            }
            return adresa;
        }
        /// <summary>
        /// Metoda pro vytvoření serializačního řetězce w adresami kamer
        /// </summary>
        /// <returns>vrací komprimovaný řetězec</returns>
        public string VytvorAdresuNahledu()
        {
            // Same layout as VytvorAdresuPozadi but with each member's AdresaNahledu, so the two
            // strings line up part for part.
            string adresa = "";
            foreach (KameraInfoSkupina info in skupina)
            {
                if (info != null)
                {
                    adresa += info.InformaceKamery.AdresaNahledu + ";";
                }
                else
                {
                    adresa += ";";
                }
            }
            if (pozadi != null)
            {
                adresa += pozadi.InformaceKamery.AdresaNahledu;
            }
            else
            {
                adresa = adresa ?? "";
            }
            return adresa;
        }
        /// <summary>
        /// Vlastnost pro získání a nastavení odkazu na okno kamery
        /// </summary>
        public override KameraForm OknoKamery
        {
            get
            {
                // Lets other code replace or clear the window reference that OtevritVOkne checks.
                return kamForm;
            }
            set
            {
                kamForm = value;
            }
        }
        #endregion

        /// <summary>
        /// Událost vyvolaná poté kdy se změní stav staženého prvku
        /// </summary>
        private void ZmenaStavu(object sender, ProgressChangedEventArgs e)
        {
            // Forwards the worker's percentage to NastaveniStavu. The handler is attached in each
            // constructor, including the deserialization one.
            NastaveniStavu(e.ProgressPercentage);
        }
        /// <summary>
        /// Last preview built by UdelejNahled, the same Bitmap the worker returned as its result.
        /// It stays null until a preview has been composed.
        /// </summary>
        public Image Obrnahled;
    }
}
