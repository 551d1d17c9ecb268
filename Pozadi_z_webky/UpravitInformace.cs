/*
 * Dialog that collects a new camera's data or edits an existing camera. The parameterless
 * constructor fills the location and mode lists from their enums and selects the first entry of
 * each; the second constructor runs it first, then copies in the fields of a KameraInfo and a
 * preview image. After ShowDialog returns OK, the caller reads the results through read-only
 * properties, and Potvrdit sets OK only when the name and address are not blank. Zrušit and Esc
 * close the dialog with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pozadi_z_webky
{
    /// <summary>
    /// Dialog pro zadání nové vlastní kamery nebo úpravu údajů o kameře.
    /// </summary>
    public class UpravitInformace : Form
    {
        /// <summary>
        /// Nová kamera: prázdná pole.
        /// </summary>
        public UpravitInformace()
        {
            InitializeComponent();
            // The items are the enum values themselves, so the getters below can cast SelectedItem
            // straight back.
            foreach (LokalityKamer lokalita in Enum.GetValues(typeof(LokalityKamer)))
            {
                comboBox_lokalita.Items.Add(lokalita);
            }
            foreach (RezimKamery rezim in Enum.GetValues(typeof(RezimKamery)))
            {
                comboBox_rezim.Items.Add(rezim);
            }
            // Selecting index 0 means the casts in LokalitaKamery and RezimStridaniKamery never
            // see null; each enum needs at least one value, or this throws.
            comboBox_lokalita.SelectedIndex = 0;
            comboBox_rezim.SelectedIndex = 0;
        }

        /// <summary>
        /// Úprava kamery: pole podle polozka, náhled může být null, když se ještě načítá.
        /// </summary>
        public UpravitInformace(KameraInfo polozka, Image nahled) : this()
        {
            textBox_nazev.Text = polozka.NazevKamery;
            // SelectedItem finds the boxed enum value in the list; a value that is not in the list
            // leaves the first entry selected.
            comboBox_lokalita.SelectedItem = polozka.LokalitaKamery;
            comboBox_rezim.SelectedItem = polozka.RezimStridaniKamery;
            textBox_adresa.Text = polozka.AdresaKamery;
            textBox_nahled.Text = polozka.AdresaNahledu;
            // The boxes accept only -90 to 90 for X and -180 to 180 for Y, so a stored coordinate
            // outside that range throws here.
            numericUpDown_x.Value = (decimal)polozka.SouradniceKamery.X;
            numericUpDown_y.Value = (decimal)polozka.SouradniceKamery.Y;
            pictureBox1.BackgroundImage = nahled;
        }

        #region vlastnosti
        public string NazevKamery
        {
            get { return textBox_nazev.Text; }
        }

        public LokalityKamer LokalitaKamery
        {
            get { return (LokalityKamer)comboBox_lokalita.SelectedItem; }
        }

        public RezimKamery RezimStridaniKamery
        {
            get { return (RezimKamery)comboBox_rezim.SelectedItem; }
        }

        public string AdresaKamery
        {
            get { return textBox_adresa.Text; }
        }

        public string NahledKamery
        {
            get { return textBox_nahled.Text; }
        }

        /// <summary>
        /// X je zeměpisná šířka, Y zeměpisná délka; 0 znamená bez souřadnic.
        /// </summary>
        public PointF SouradniceKamery
        {
            // The boxes keep four decimal places, and the values are converted to float on each
            // read.
            get { return new PointF((float)numericUpDown_x.Value, (float)numericUpDown_y.Value); }
        }
        #endregion

        /// <summary>
        /// Kamera se hledá podle adresy, proto bez názvu a adresy dialog zůstane otevřený.
        /// </summary>
        private void Potvrdit(object sender, EventArgs e)
        {
            // The trim is used only for this check; the properties return the text untrimmed,
            // surrounding spaces included.
            if (textBox_nazev.Text.Trim() == "" || textBox_adresa.Text.Trim() == "")
            {
                label_chyba.Text = "Vyplňte název a adresu kamery.";
                return;
            }
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        #region navrhar
        /// <summary>
        /// Never assigned in this class, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label_nazev;
        private Label label_lokalita;
        private Label label_rezim;
        private Label label_adresa;
        private Label label_nahled;
        private Label label_x;
        private Label label_y;
        private Label label_chyba;
        private TextBox textBox_nazev;
        private TextBox textBox_adresa;
        private TextBox textBox_nahled;
        private ComboBox comboBox_lokalita;
        private ComboBox comboBox_rezim;
        private NumericUpDown numericUpDown_x;
        private NumericUpDown numericUpDown_y;
        private PictureBox pictureBox1;
        private Button button_OK;
        private Button button_zrusit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The coordinate boxes are limited to ±90 and ±180 with four decimals. OK is the
        /// AcceptButton, so Enter runs Potvrdit, and Zrušit is the CancelButton that returns
        /// Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_nazev = new System.Windows.Forms.Label();
            this.label_lokalita = new System.Windows.Forms.Label();
            this.label_rezim = new System.Windows.Forms.Label();
            this.label_adresa = new System.Windows.Forms.Label();
            this.label_nahled = new System.Windows.Forms.Label();
            this.label_x = new System.Windows.Forms.Label();
            this.label_y = new System.Windows.Forms.Label();
            this.label_chyba = new System.Windows.Forms.Label();
            this.textBox_nazev = new System.Windows.Forms.TextBox();
            this.textBox_adresa = new System.Windows.Forms.TextBox();
            this.textBox_nahled = new System.Windows.Forms.TextBox();
            this.comboBox_lokalita = new System.Windows.Forms.ComboBox();
            this.comboBox_rezim = new System.Windows.Forms.ComboBox();
            this.numericUpDown_x = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_y = new System.Windows.Forms.NumericUpDown();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_zrusit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_x)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label_nazev
            // 
            this.label_nazev.AutoSize = true;
            this.label_nazev.Location = new System.Drawing.Point(12, 15);
            this.label_nazev.Name = "label_nazev";
            this.label_nazev.Text = "Název kamery:";
            // 
            // textBox_nazev
            // 
            this.textBox_nazev.Location = new System.Drawing.Point(130, 12);
            this.textBox_nazev.Name = "textBox_nazev";
            this.textBox_nazev.Size = new System.Drawing.Size(250, 20);
            this.textBox_nazev.TabIndex = 0;
            // 
            // label_lokalita
            // 
            this.label_lokalita.AutoSize = true;
            this.label_lokalita.Location = new System.Drawing.Point(12, 42);
            this.label_lokalita.Name = "label_lokalita";
            this.label_lokalita.Text = "Lokalita kamery:";
            // 
            // comboBox_lokalita
            // 
            this.comboBox_lokalita.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_lokalita.Location = new System.Drawing.Point(130, 39);
            this.comboBox_lokalita.Name = "comboBox_lokalita";
            this.comboBox_lokalita.Size = new System.Drawing.Size(250, 21);
            this.comboBox_lokalita.TabIndex = 1;
            // 
            // label_rezim
            // 
            this.label_rezim.AutoSize = true;
            this.label_rezim.Location = new System.Drawing.Point(12, 69);
            this.label_rezim.Name = "label_rezim";
            this.label_rezim.Text = "Určení kamery:";
            // 
            // comboBox_rezim
            // 
            this.comboBox_rezim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_rezim.Location = new System.Drawing.Point(130, 66);
            this.comboBox_rezim.Name = "comboBox_rezim";
            this.comboBox_rezim.Size = new System.Drawing.Size(250, 21);
            this.comboBox_rezim.TabIndex = 2;
            // 
            // label_adresa
            // 
            this.label_adresa.AutoSize = true;
            this.label_adresa.Location = new System.Drawing.Point(12, 96);
            this.label_adresa.Name = "label_adresa";
            this.label_adresa.Text = "Adresa kamery:";
            // 
            // textBox_adresa
            // 
            this.textBox_adresa.Location = new System.Drawing.Point(130, 93);
            this.textBox_adresa.Name = "textBox_adresa";
            this.textBox_adresa.Size = new System.Drawing.Size(250, 20);
            this.textBox_adresa.TabIndex = 3;
            // 
            // label_nahled
            // 
            this.label_nahled.AutoSize = true;
            this.label_nahled.Location = new System.Drawing.Point(12, 122);
            this.label_nahled.Name = "label_nahled";
            this.label_nahled.Text = "Adresa náhledu:";
            // 
            // textBox_nahled
            // 
            this.textBox_nahled.Location = new System.Drawing.Point(130, 119);
            this.textBox_nahled.Name = "textBox_nahled";
            this.textBox_nahled.Size = new System.Drawing.Size(250, 20);
            this.textBox_nahled.TabIndex = 4;
            // 
            // label_x
            // 
            this.label_x.AutoSize = true;
            this.label_x.Location = new System.Drawing.Point(12, 148);
            this.label_x.Name = "label_x";
            this.label_x.Text = "Zeměpisná šířka:";
            // 
            // numericUpDown_x
            // 
            this.numericUpDown_x.DecimalPlaces = 4;
            this.numericUpDown_x.Location = new System.Drawing.Point(130, 145);
            this.numericUpDown_x.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.numericUpDown_x.Minimum = new decimal(new int[] { 90, 0, 0, -2147483648 });
            this.numericUpDown_x.Name = "numericUpDown_x";
            this.numericUpDown_x.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_x.TabIndex = 5;
            // 
            // label_y
            // 
            this.label_y.AutoSize = true;
            this.label_y.Location = new System.Drawing.Point(12, 174);
            this.label_y.Name = "label_y";
            this.label_y.Text = "Zeměpisná délka:";
            // 
            // numericUpDown_y
            // 
            this.numericUpDown_y.DecimalPlaces = 4;
            this.numericUpDown_y.Location = new System.Drawing.Point(130, 171);
            this.numericUpDown_y.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.numericUpDown_y.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.numericUpDown_y.Name = "numericUpDown_y";
            this.numericUpDown_y.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_y.TabIndex = 6;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(400, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 150);
            this.pictureBox1.TabStop = false;
            // 
            // label_chyba
            // 
            this.label_chyba.AutoSize = true;
            this.label_chyba.ForeColor = System.Drawing.Color.DarkRed;
            this.label_chyba.Location = new System.Drawing.Point(12, 210);
            this.label_chyba.Name = "label_chyba";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(426, 204);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(84, 26);
            this.button_OK.TabIndex = 7;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.Potvrdit);
            // 
            // button_zrusit
            // 
            this.button_zrusit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_zrusit.Location = new System.Drawing.Point(516, 204);
            this.button_zrusit.Name = "button_zrusit";
            this.button_zrusit.Size = new System.Drawing.Size(84, 26);
            this.button_zrusit.TabIndex = 8;
            this.button_zrusit.Text = "Zrušit";
            this.button_zrusit.UseVisualStyleBackColor = true;
            // 
            // UpravitInformace
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_zrusit;
            this.ClientSize = new System.Drawing.Size(612, 242);
            this.Controls.Add(this.label_nazev);
            this.Controls.Add(this.textBox_nazev);
            this.Controls.Add(this.label_lokalita);
            this.Controls.Add(this.comboBox_lokalita);
            this.Controls.Add(this.label_rezim);
            this.Controls.Add(this.comboBox_rezim);
            this.Controls.Add(this.label_adresa);
            this.Controls.Add(this.textBox_adresa);
            this.Controls.Add(this.label_nahled);
            this.Controls.Add(this.textBox_nahled);
            this.Controls.Add(this.label_x);
            this.Controls.Add(this.numericUpDown_x);
            this.Controls.Add(this.label_y);
            this.Controls.Add(this.numericUpDown_y);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_chyba);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_zrusit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpravitInformace";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Informace o kameře";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_x)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
