/*
 * A label whose caption rotates through lines fetched from the web. When the public
 * backgroundWorker runs, its DoWork handler starts an asynchronous download of a text file. The
 * completion handler decodes that file as code page 1250 and adds each line to Texty. Every 10
 * seconds the timer shows a random entry, or a fixed fallback caption while the list is empty.
 * Hovering paints a close cross in a square at the right end, and leaving erases it. Clicking that
 * square hides the label and saves that in the Dravimex setting, while a click anywhere else opens
 * DravimexForm.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D; //Pro Smoothing a PixelOffset

using Pozadi_z_webky.Properties;
using System.ComponentModel;
using System.Drawing.Imaging;


namespace Pozadi_z_webky
{
    class Dravimex : Label
    {
        #region Soukromé proměnné
        private System.Windows.Forms.Timer casovac;
        /// <summary>
        /// Lines from the downloaded file, appended by Stazeno and read by the timer; one item per
        /// line, duplicates kept.
        /// </summary>
        List<String> Texty = new List<String>();
        #endregion


        #region Vestavěné knihovny
        private System.ComponentModel.IContainer components;
       
        #endregion


        public BackgroundWorker backgroundWorker;
                
        public Dravimex()
        {
            InitializeComponent();
            // Starts hidden when the user closed it in an earlier run; see Kliknuto.
            this.Visible = Settings.Default.Dravimex;
            this.Text = "Dravimex.cz";
        }

        #region Kod vygenerovany v designeru
        /// <summary>
        /// The timer is enabled here already, so ticks begin before any download and show the
        /// fallback caption until Texty fills.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.casovac = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // casovac
            // 
            this.casovac.Enabled = true;
            this.casovac.Interval = 10000;
            this.casovac.Tick += new System.EventHandler(ZmenaTextu);
            this.backgroundWorker.DoWork += new DoWorkEventHandler(StazeniDat);

            
            this.MouseClick += new MouseEventHandler(Kliknuto);
            this.MouseEnter += new EventHandler(MysNad);
            this.MouseLeave += new EventHandler(MysPryc);
    
            this.ResumeLayout(false);
        }
        #endregion

        #region Metody z designeru
        private void ZmenaTextu(object sender, EventArgs e)
        {
            try
            {
                if (Texty.Count > 0)
                {
                    Random Nahoda = new Random();
                    // Next(Count) returns 0 to Count-1, e.g. 0 to 2 for three lines.
                    this.Text = "Dravimex.cz - " + Texty[Nahoda.Next(Texty.Count)];
                }
                else
                {
                    this.Text = "Dravimex.cz - Sportovní vybavení";
                }
            }
            catch (Exception)
            {
            }
        }

        private void Stazeno(Object sender, DownloadDataCompletedEventArgs e)
        {
            // A failed download, with e.Error set, is ignored and the list stays as it was.
            if (e.Error == null)
            {
                try
                {
                    // Code page 1250 decodes the Czech characters; reading stops when ReadLine
                    // returns null at the end of the data.
                    StreamReader Cteni = new StreamReader(new MemoryStream(e.Result), System.Text.Encoding.GetEncoding(1250) /* pro češtinu 1250 */);

                    String radek = Cteni.ReadLine();
                    while (radek!=null)
                    {
                        Texty.Add(radek);
                        radek = Cteni.ReadLine();
                    }
                    Cteni.Close();
                    if (Texty.Count > 0)
                    {
                        casovac.Start();
                     }
                }
                catch (Exception)
                {
                    /* Nepovedlo se */
                }
            }
        }

        private void StazeniDat(Object sender, DoWorkEventArgs e)
        {
            try
            {
                WebClient Downloader = new WebClient();
                Downloader.DownloadDataCompleted += new DownloadDataCompletedEventHandler(Stazeno);
                // DownloadDataAsync returns at once, so DoWork ends right away and the data
                // arrives later in Stazeno.
                Downloader.DownloadDataAsync(new Uri("http://www.tapeta-kamery.example/dravimex.txt"));
            }
            catch (Exception)
            {
            }
        }


        private void MysNad(object sender, EventArgs e)
        {
            using (Graphics g = this.CreateGraphics())
            {

                g.SmoothingMode = SmoothingMode.AntiAlias; //vyhlazování čar
                g.PixelOffsetMode = PixelOffsetMode.HighQuality; //vyhlazování u textu

                Pen Zaskrtavac = new Pen(Brushes.Red, 3);
                // The close square is Height pixels wide at the right edge: for Width 200 and
                // Height 20 it spans x 180 to 200, and the cross runs from (185,5) to (195,15) and
                // from (195,5) to (185,15).
                g.FillRectangle(Brushes.SteelBlue, new Rectangle(this.Width - this.Height, 0, this.Height, this.Height));
                g.DrawLine(Zaskrtavac, new Point(this.Width - this.Height + 5, 5), new Point(this.Width - 5, this.Height - 5));
                g.DrawLine(Zaskrtavac, new Point(this.Width - 5, 5), new Point(this.Width - this.Height + 5, this.Height - 5));
                Zaskrtavac.Dispose();
            }

        }

        private void MysPryc(object sender, EventArgs e)
        {
            // Repainting the label removes the cross, since it was drawn straight onto the control
            // and not in OnPaint.
            this.Invalidate();
        }

        private void Kliknuto(Object sender, MouseEventArgs e)
        {
            // Same boundary as the painted square: with Width 200 and Height 20, any click with X
            // above 180 closes the label.
            if (e.X > this.Width - this.Height)
            {
                this.Visible = false;
                Settings.Default.Dravimex = false;
                // Saving keeps the label hidden on later starts through the constructor.
                Settings.Default.Save();
            }
            else
            {
                DravimexForm okno = new DravimexForm();
                okno.ShowDialog();
            }

        }

        #endregion

    }
}
