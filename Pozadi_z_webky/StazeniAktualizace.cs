/*
 * A dialog that downloads the application's setup program into the temp folder as soon as it is
 * constructed. DownloadProgressChanged feeds the progress bar through PrubehStahovani.
 * DownloadFileCompleted shows the "downloaded" label and enables the OK button, unless the
 * download was cancelled or failed. Closing the form cancels the transfer and disposes the
 * WebClient, so one instance serves one download.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.IO;
using Pozadi_z_webky.Properties;

namespace Pozadi_z_webky
{
    public class StazeniAktualizace : Form
    {
        //Inicializace webového klienta pro stahování aktualiací
        WebClient klient = new WebClient();

        public StazeniAktualizace()
        {

            // The controls must exist before the download starts, because the event handlers write
            // to progressBar1, label_stazeno and button_zavrit.
            InitializeComponent();

            //Stažení aktualizace
            klient.DownloadFileAsync(new Uri("http://www.updates.example/Pozadi/Setup Pozadi z webky.exe"), Path.GetTempPath() + "/SetupPZW.exe");

            //Addlistener když se soubor stáhne
            klient.DownloadFileCompleted += new AsyncCompletedEventHandler(SouborStahnut);

            //Addlistener když dojde ke změně stažení souboru
            klient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ZmenaStazeni);
        }

        private System.ComponentModel.IContainer components = null;
        private Button button_zavrit;
        private Label label1;
        private Label label_stazeno;
        public ProgressBar progressBar1;

        /// <summary>
        /// Nastavení změny průběhu
        /// </summary>
        public int PrubehStahovani
        {
            set
            {
                // The ProgressBar keeps its default range of 0 to 100, which matches
                // ProgressPercentage. A value outside that range would throw.
                progressBar1.Value = value;
            }
        }

        /// <summary>
        /// Nastavení stavu staženého souboru
        /// </summary>
        public bool Stazeno
        {
            set
            {
                label_stazeno.Visible = value;
            }
        }

        /// <summary>
        /// Metoda se spouší po ukončení stahování souboru
        /// </summary>
        /// <param name="sender">odesílatel</param>
        /// <param name="e">vychozí argumenty</param>
        private void SouborStahnut(object sender, AsyncCompletedEventArgs e)
        {
            /*Po stažení souboru se zobrazí text o stažení
             * a odblokuje se tlačítko pro instalaci
             */
            // Stahování zrušené zavřením okna nic nehlásí.
            if (e.Cancelled)
            {
                // Cancelled is set when Zavreno calls CancelAsync, so no message is shown for a
                // window the user has already closed.
                return;
            }
            if (e.Error != null)
            {
                // Po neúspěšném stažení zůstane tlačítko pro instalaci zablokované.
                MessageBox.Show(e.Error.Message);
                return;
            }
            Stazeno = true;          
            // The button carries DialogResult.OK, so clicking it closes the dialog and reports OK
            // to whoever opened it.
            button_zavrit.Enabled = true;
        }

        /// <summary>
        /// Zavřením okna se stahování zruší.
        /// </summary>
        private void Zavreno(object sender, FormClosedEventArgs e)
        {
            // Cancel first so a running transfer stops, then release the client. This form starts
            // no other download.
            klient.CancelAsync();
            klient.Dispose();
        }

        /// <summary>
        /// Metoda se spouští při každé změně stahování odešle aktuální procenta na progress bar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZmenaStazeni(object sender, DownloadProgressChangedEventArgs e)
        {
            // WebClient raises this event through the UI synchronization context captured when the
            // download started, so the control can be set directly.
            PrubehStahovani = e.ProgressPercentage;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button_zavrit = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label_stazeno = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_zavrit
            // 
            this.button_zavrit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_zavrit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_zavrit.Enabled = false;
            this.button_zavrit.Location = new System.Drawing.Point(139, 103);
            this.button_zavrit.Name = "button_zavrit";
            this.button_zavrit.Size = new System.Drawing.Size(133, 23);
            this.button_zavrit.TabIndex = 0;
            this.button_zavrit.Text = "Instalovat aktualizaci";
            this.button_zavrit.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(17, 25);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(250, 24);
            this.progressBar1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Průběh stahování:";
            // 
            // label_stazeno
            // 
            this.label_stazeno.AutoSize = true;
            this.label_stazeno.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label_stazeno.Location = new System.Drawing.Point(66, 66);
            this.label_stazeno.Name = "label_stazeno";
            this.label_stazeno.Size = new System.Drawing.Size(153, 20);
            this.label_stazeno.TabIndex = 3;
            this.label_stazeno.Text = "Soubor byl stažen";
            this.label_stazeno.Visible = false;
            // 
            // StazeniAktualizace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 138);
            this.Controls.Add(this.label_stazeno);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button_zavrit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StazeniAktualizace";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stažení aktualizace";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Zavreno);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
