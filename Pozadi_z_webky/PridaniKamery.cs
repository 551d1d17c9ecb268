/*
 * A dialog that lists every KameraInfo in Form1.PoleKamer and lets the user preview, edit, create
 * and remove entries. Selected inactive entries are added as Kamera controls to the owner control
 * passed to the constructor. Rows are split into two groups by AktivniKamera. Each row is matched
 * back to its KameraInfo through the address kept in sub-item 3. Selecting a row creates a Kamera
 * of the entry's type only to ask it for the preview Uri, which a WebClient then downloads
 * asynchronously into pictureBox1. Editing, creating and removing change Form1.PoleKamer directly
 * and then rebuild the list with NacistSeznam.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Net;
using System.IO;

namespace Pozadi_z_webky
{
    public class PridaniKamery : Form
    {
        #region promenene
        /// <summary>
        /// The client of the running preview; a new selection cancels its download and starts
        /// another with a new client.
        /// </summary>
        WebClient klient = new WebClient();
        /// <summary>
        /// Holds the sort column and direction that KliknutiNaSloupec flips or resets. The
        /// constructor installs it as listView1's sorter.
        /// </summary>
        private RazeniLV serazeniLV = new RazeniLV();
        /// <summary>
        /// Receives the Kamera controls created by PridatKameru. OdstranitKameru casts each of its
        /// children to Kamera when looking for one to dispose.
        /// </summary>
        private Control Vlastnik;
        #endregion

        #region ovladaci prvky
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox1;
        private ListView listView1;
        private ColumnHeader columnNazev;
        private ColumnHeader columnLokalita;
        private Button button_OK;
        private Button button2;
        private Button button_Upravit;
        private Button button_nova;
        private SplitContainer splitContainer1;
        private Label label1;
        private Label label2;
        private ColumnHeader columnRezim;
        private Button button_odstranit;
        #endregion

        /// <summary>
        /// InitializeComponent must run first, because the following lines use listView1 and the
        /// buttons. Column widths are auto-sized only after NacistSeznam has filled the rows, so
        /// they fit the loaded text.
        /// </summary>
        public PridaniKamery(Control Vlastnik)
        {
            InitializeComponent();

            this.Vlastnik = Vlastnik;

            // This attaches the handler to the first client only. ZmenaKamery attaches it again to
            // each replacement client.
            klient.DownloadDataCompleted += new DownloadDataCompletedEventHandler(StazeniNahledu);
            listView1.ListViewItemSorter = serazeniLV;
            // Removal stays disabled until ZmenaKamery sees a selected entry of type Vlastní.
            button_odstranit.Enabled = false;

            NacistSeznam();

            foreach (ColumnHeader header in listView1.Columns)
            {
                header.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
        }

        #region metody

        /// <summary>
        /// Načte všechny kamery do listview.
        /// </summary>
        private void NacistSeznam()
        {
            try
            {                
                // Groups and items are cleared so the method can be called again after any edit
                // without duplicating rows.
                listView1.Groups.Clear();
                listView1.Items.Clear();
                ListViewGroup skupinaA = new ListViewGroup("Aktivní kamery");
                ListViewGroup skupinaN = new ListViewGroup("Neaktivní kamery");

                // Adding order fixes the indexes the other handlers use: Groups[0] holds inactive
                // cameras and Groups[1] holds active ones.
                listView1.Groups.Add(skupinaN);
                listView1.Groups.Add(skupinaA);

                foreach (KameraInfo polozka in Form1.PoleKamer)
                {
                    if (!polozka.AktivniKamera)
                    {
                        // Items.Insert goes into listView1's item collection, and the skupinaN
                        // argument decides the group. The row has four strings but only three
                        // columns, so the address in sub-item 3 stays hidden and serves as the
                        // lookup key.
                        listView1.Groups[0].ListView.Items.Insert(0,
                        (
                            new ListViewItem(new string[]
                                {
                                    polozka.NazevKamery, polozka.LokalitaKamery + "",polozka.RezimStridaniKamery +"", polozka.AdresaKamery
                                }, skupinaN)
                        ));
                    }
                    else if (polozka.AktivniKamera)
                    {
                        listView1.Groups[1].ListView.Items.Insert(0,
                        (
                            new ListViewItem(new string[]
                                {                                    
                                    polozka.NazevKamery, polozka.LokalitaKamery + "", polozka.RezimStridaniKamery + "", polozka.AdresaKamery
                                }, skupinaA)
                        ));
                    }
                }

                // Only rows in Groups[1], the active cameras, get the gray background.
                foreach (ListViewItem polozka in listView1.Groups[1].Items)
                {
                    polozka.BackColor = Color.LightGray;
                }
            }
            catch (Exception ext)
            {
                MessageBox.Show("Nacist seznam: " + ext.Message);
            }
        }
        #endregion

        #region eventy

        private void ZmenaKamery(object sender, EventArgs e)
        {
            try
            {
                // With no selection, only Edit is disabled. The preview, the OK button and the
                // remove button keep their last state.
                if (listView1.SelectedItems.Count > 0)
                {
                    label1.Text = "Načítám...";
                    label1.Visible = true;
                    button_Upravit.Enabled = false;
                    ListViewItem poloz = ((ListView)sender).SelectedItems[0];

                    // The old image is disposed and cleared before the lookup, so a failed
                    // download leaves the box empty instead of showing the previous camera.
                    if (pictureBox1.BackgroundImage != null)
                    {
                        pictureBox1.BackgroundImage.Dispose();
                    }
                    pictureBox1.BackgroundImage = null;

                    foreach (KameraInfo polozka in Form1.PoleKamer)
                    {
                        // Rows with an empty address never match. The first entry with an equal
                        // address is used, and the break below ends the search.
                        if (poloz.SubItems[3].Text != "" && polozka.AdresaKamery == poloz.SubItems[3].Text)
                        {
                            Kamera kamera = null;
                            // TypyKamer is indexed by the enum's integer value, so its order must
                            // follow SpolecnostiKamer. If no value matches, kamera stays null and
                            // the next line throws into the catch below.
                            foreach (SpolecnostiKamer p in Enum.GetValues(typeof(SpolecnostiKamer)))
                            {
                                if (polozka.TypKamery == p)
                                {
                                    kamera = (Kamera)Activator.CreateInstance(Form1.TypyKamer[(int)p]);
                                    if (p == SpolecnostiKamer.Vlastní)
                                    {
                                        button_odstranit.Enabled = true;
                                    }
                                    else button_odstranit.Enabled = false;

                                    break;
                                }
                            }

                            // Only the two addresses are copied, because this Kamera is used only
                            // to compute the preview Uri.
                            kamera.AdresaKamery = polozka.AdresaKamery;
                            kamera.AdresaNahledu = polozka.AdresaNahledu;
                            // Cancelling a previous download makes its completion event report an
                            // error, which briefly shows the error label. The cancelled client stays
                            // busy until then, so the new download gets a client of its own.
                            klient.CancelAsync();
                            klient = new WebClient();
                            klient.DownloadDataCompleted += new DownloadDataCompletedEventHandler(StazeniNahledu);
                            klient.DownloadDataAsync(kamera.DejAdresuNahledu());
                            break;
                        }
                    }

                    // OK is enabled only when the selected row lies in Groups[0], so only inactive
                    // cameras can be added.
                    if (listView1.Groups[0].Items.IndexOf(((ListView)sender).SelectedItems[0]) >= 0)
                    {
                        button_OK.Enabled = true;
                    }
                    else
                        button_OK.Enabled = false;
                }
                else { button_Upravit.Enabled = false; }
            }
            catch (Exception ext) { MessageBox.Show("Zmena kamery: " + ext.Message); }
        }

        private void StazeniNahledu(object sender, DownloadDataCompletedEventArgs e)
        {
            try
            {
                // Result is read only when Error is null, because reading it after a failure or a
                // cancel throws.
                if (e.Error == null)
                {
                    // The stream is left open, because Image.FromStream needs its stream for as
                    // long as the image is used.
                    MemoryStream ms = new MemoryStream(e.Result);
                    pictureBox1.BackgroundImage = Image.FromStream(ms);
                    label1.Visible = false;
                    button_Upravit.Enabled = true;
                }
                else
                {
                    label1.Text = "  Chyba";
                    // Edit is re-enabled even on failure, so an entry whose preview cannot load
                    // can still be edited.
                    button_Upravit.Enabled = true;
                }
            }
            catch (Exception)
            {
                // The downloaded data is not a picture.
                label1.Text = "  Chyba";
                button_Upravit.Enabled = true;
            }
        }

        /// <summary>
        /// Přidání kamery do pozadí.
        /// </summary>
        private void PridatKameru(object sender, EventArgs e)
        {
            try
            {
                // Every selected row is processed. Only rows in Groups[0] with a matching address
                // qualify. There is no break, so each KameraInfo sharing that address becomes its
                // own control.
                foreach (ListViewItem l in listView1.SelectedItems)
                {
                    foreach (KameraInfo polozka in Form1.PoleKamer)
                    {
                        if (l.SubItems[3].Text != "" && l.Group == listView1.Groups[0] && polozka.AdresaKamery == l.SubItems[3].Text)
                        {
                            Kamera kamera = null;
                            foreach (SpolecnostiKamer p in Enum.GetValues(typeof(SpolecnostiKamer)))
                            {
                                if (polozka.TypKamery == p)
                                {
                                    kamera = (Kamera)Activator.CreateInstance(Form1.TypyKamer[(int)p]);
                                    break;
                                }
                            }

                            kamera.NazevKamery = polozka.NazevKamery;
                            kamera.AdresaKamery = polozka.AdresaKamery;
                            kamera.AdresaNahledu = polozka.AdresaNahledu;
                            kamera.Souradnicekamery = polozka.SouradniceKamery;
                            // Whether the cycling display is shown comes from the saved setting,
                            // not from the entry.
                            kamera.ZobrazitStridani = Properties.Settings.Default.StridatKamery;

                            // The entry is marked active here but the list is not rebuilt. The OK
                            // button's DialogResult closes the dialog after this handler runs.
                            polozka.AktivniKamera = true;
                            // The control is added to Vlastnik before NacistNahled runs.
                            Vlastnik.Controls.Add(kamera);
                            kamera.NacistNahled();
                        }
                    }
                }
            }
            catch (Exception ext)
            {
                MessageBox.Show("Pridat kameru: " + ext.Message); 
            }
        }

        /// <summary>
        /// Otevře dialogové okno se zadanou kamerou.
        /// </summary>
        private void UpravitKameru(object sender, EventArgs e)
        {
            try
            {
                // With no selection, SelectedItems[0] throws and the catch reports it. The same
                // handler serves the double-click and the Edit button.
                ListViewItem poloz = listView1.SelectedItems[0];
                foreach (KameraInfo polozka in Form1.PoleKamer)
                {
                    if (poloz.SubItems[3].Text != "" && polozka.AdresaKamery == poloz.SubItems[3].Text)
                    {
                        // The current preview image is handed to the edit dialog along with the
                        // entry.
                        UpravitInformace form = new UpravitInformace(polozka, pictureBox1.BackgroundImage);
                        DialogResult vysledek = form.ShowDialog();

                        if (vysledek == DialogResult.OK)
                        {
                            // The address may change, so NacistSeznam rebuilds the rows and
                            // sub-item 3 again holds the key that matches the entry.
                            polozka.NazevKamery = form.NazevKamery;
                            polozka.LokalitaKamery = form.LokalitaKamery;
                            polozka.RezimStridaniKamery = form.RezimStridaniKamery;
                            polozka.AdresaKamery = form.AdresaKamery;
                            polozka.AdresaNahledu = form.NahledKamery;
                            polozka.SouradniceKamery = form.SouradniceKamery;
                            NacistSeznam();
                        }
                        break;
                    }
                }
            }
            catch (Exception ext){MessageBox.Show("Upravit kameru: " + ext.Message); }
        }

        /// <summary>
        /// Otevře dialogové okno pro vytvoření nové kamery.
        /// </summary>
        private void PridatNovou(object sender, EventArgs e)
        {
            // Entries created here are always of type Vlastní, the only type OdstranitKameru may
            // remove.
            UpravitInformace form = new UpravitInformace();
            DialogResult vysledek = form.ShowDialog();

            if (vysledek == DialogResult.OK)
            {               
                KameraInfo polozka = new KameraInfo(SpolecnostiKamer.Vlastní, form.LokalitaKamery,
                    form.NazevKamery , form.AdresaKamery , form.NahledKamery,
                    form.RezimStridaniKamery, form.SouradniceKamery);
                Form1.PoleKamer.Add(polozka);
                NacistSeznam();
            }
        }

        /// <summary>
        /// Řadí listview podle zvoleného sloupce.
        /// </summary>
        /// <param name="e">Sloupec, pokdle kterého se řadí.</param>
        private void KliknutiNaSloupec(object sender, ColumnClickEventArgs e)
        {
            // Zjistíme, jestli se kliklo na stejný sloupec
            if (e.Column == serazeniLV.SortColumn)
            {
                // Pokud se kliklo na sloupec, podle kterého se třídí,
                // tak se tedy pouze otočí směr řazení.
                // Ascending je rostoucí, Descending je opačně.
                if (serazeniLV.Order == SortOrder.Ascending)
                    serazeniLV.Order = SortOrder.Descending;
                else
                    serazeniLV.Order = SortOrder.Ascending;
            }
            else
            {
                // Pokud se klikne na jiný sloupec, nastaví se řazení na defaultní - Ascending
                serazeniLV.SortColumn = e.Column;
                serazeniLV.Order = SortOrder.Ascending;
            }

            // A nakonec se samozřejmě řadí.
            listView1.Sort();
        }

        private void OdstranitKameru(object sender, EventArgs e)
        {
            try
            {
                if (listView1.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem l in listView1.SelectedItems)
                    {
                        foreach (KameraInfo polozka in Form1.PoleKamer)
                        {
                            // Only own cameras can be removed.
                            if (l.SubItems[3].Text != "" && polozka.AdresaKamery == l.SubItems[3].Text && polozka.TypKamery == SpolecnostiKamer.Vlastní)
                            {
                                // The confirmation is asked once for each matching own entry of
                                // each selected row.
                                DialogResult dg = MessageBox.Show("Opravdu si přejete odstranit tuto vlastní kameru?", "Ostranění kamery", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dg == System.Windows.Forms.DialogResult.Yes)
                                {
                                    if (polozka.AktivniKamera == true)
                                    {
                                        // Each child is cast to Kamera, so a child of another type
                                        // throws into the catch. Disposing the matching control
                                        // removes it from Controls, and the break stops the
                                        // enumeration before the changed collection is read again.
                                        foreach (Control c in Vlastnik.Controls)
                                        {
                                            if (((Kamera)c).AdresaKamery == polozka.AdresaKamery)
                                            {
                                                c.Dispose();
                                                break;
                                            }
                                        }
                                    }
                                    // Removing from PoleKamer inside its own foreach is followed
                                    // at once by a break, so the enumerator is never advanced over
                                    // the changed list.
                                    Form1.PoleKamer.Remove(polozka);
                                    break;
                                }
                            }
                        }
                    }
                    // The list is rebuilt once after all selected rows are processed, so removed
                    // entries disappear from the view.
                    NacistSeznam();
                }
            }
            catch (Exception ext) { MessageBox.Show(ext.Message); }
        }
        #endregion

        #region navrhar

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The client in use at close time is cancelled and then disposed, whether or not a
            // download is running.
            if (disposing)
            {
                // A preview still downloading is cancelled with the window.
                klient.CancelAsync();
                klient.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the handlers. Column click sorts, a selection change loads
        /// the preview, and a double-click or the Edit button opens the editor. The OK button adds
        /// cameras, and its DialogResult.OK then closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnNazev = new System.Windows.Forms.ColumnHeader();
            this.columnLokalita = new System.Windows.Forms.ColumnHeader();
            this.columnRezim = new System.Windows.Forms.ColumnHeader();
            this.button_OK = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button_Upravit = new System.Windows.Forms.Button();
            this.button_nova = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.button_odstranit = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(6, 35);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 150);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnNazev,
            this.columnLokalita,
            this.columnRezim});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(499, 587);
            this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.KliknutiNaSloupec);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.ZmenaKamery);
            this.listView1.DoubleClick += new System.EventHandler(this.UpravitKameru);
            // 
            // columnNazev
            // 
            this.columnNazev.Text = "Název kamery";
            this.columnNazev.Width = 123;
            // 
            // columnLokalita
            // 
            this.columnLokalita.Text = "Lokalita kamery";
            this.columnLokalita.Width = 162;
            // 
            // columnRezim
            // 
            this.columnRezim.Text = "Určení kamery";
            this.columnRezim.Width = 103;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Enabled = false;
            this.button_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.button_OK.Image = Properties.Resources.Pridat;
            this.button_OK.Location = new System.Drawing.Point(11, 542);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(107, 33);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "Přidat";
            this.button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.PridatKameru);
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(124, 542);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(84, 33);
            this.button2.TabIndex = 3;
            this.button2.Text = "Zavřít";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button_Upravit
            // 
            this.button_Upravit.Enabled = false;
            this.button_Upravit.Image = Properties.Resources.nastaveni;
            this.button_Upravit.Location = new System.Drawing.Point(20, 191);
            this.button_Upravit.Name = "button_Upravit";
            this.button_Upravit.Size = new System.Drawing.Size(170, 26);
            this.button_Upravit.TabIndex = 4;
            this.button_Upravit.Text = "Upravit informace o kameře";
            this.button_Upravit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_Upravit.UseVisualStyleBackColor = true;
            this.button_Upravit.Click += new System.EventHandler(this.UpravitKameru);
            // 
            // button_nova
            // 
            this.button_nova.Image = Properties.Resources.novy16;
            this.button_nova.Location = new System.Drawing.Point(20, 272);
            this.button_nova.Name = "button_nova";
            this.button_nova.Size = new System.Drawing.Size(170, 26);
            this.button_nova.TabIndex = 5;
            this.button_nova.Text = "Přidat novou kameru";
            this.button_nova.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_nova.UseVisualStyleBackColor = true;
            this.button_nova.Click += new System.EventHandler(this.PridatNovou);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listView1);
            this.splitContainer1.Panel1MinSize = 200;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.button_odstranit);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.pictureBox1);
            this.splitContainer1.Panel2.Controls.Add(this.button2);
            this.splitContainer1.Panel2.Controls.Add(this.button_OK);
            this.splitContainer1.Panel2.Controls.Add(this.button_nova);
            this.splitContainer1.Panel2.Controls.Add(this.button_Upravit);
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Size = new System.Drawing.Size(723, 587);
            this.splitContainer1.SplitterDistance = 499;
            this.splitContainer1.TabIndex = 6;
            // 
            // button_odstranit
            // 
            this.button_odstranit.Image = Properties.Resources.Zavrit;
            this.button_odstranit.Location = new System.Drawing.Point(20, 223);
            this.button_odstranit.Name = "button_odstranit";
            this.button_odstranit.Size = new System.Drawing.Size(170, 26);
            this.button_odstranit.TabIndex = 8;
            this.button_odstranit.Text = "Odstranit kameru";
            this.button_odstranit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_odstranit.UseVisualStyleBackColor = true;
            this.button_odstranit.Click += new System.EventHandler(this.OdstranitKameru);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Náhled kamery:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.label1.Location = new System.Drawing.Point(53, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 25);
            this.label1.TabIndex = 6;
            this.label1.Text = "Načítám...";
            this.label1.Visible = false;
            // 
            // PridaniKamery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 587);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(630, 300);
            this.Name = "PridaniKamery";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Přidat kameru";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
