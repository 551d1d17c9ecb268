/*
 * Tests drive the camera list dialog as a user would. Each test runs inside Spust, builds a Form1
 * from given KameraInfo entries, opens the dialog on that window's panel, selects rows by their
 * text and clicks buttons looked up by control name. Modal dialogs and message boxes are answered
 * by callbacks registered before the click that opens them. Assertions then check the list groups,
 * the window's tiles and the static Form1.PoleKamer.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pozadi_z_webky;
using Xunit;
using static PozadiZWebky.Tests.Pomocnik;

namespace PozadiZWebky.Tests
{
    public class PridaniKameryTest
    {
        /// <summary>
        /// The camera list dialog as Form1's "Přidat kameru" opens it, on that window's panel.
        /// </summary>
        static PridaniKamery Seznam(Form1 okno)
        {
            PridaniKamery seznam = new PridaniKamery(Panel(okno));
            // Show opens the dialog modelessly, so the test keeps control and can click its
            // buttons directly.
            seznam.Show();
            return seznam;
        }

        static ListViewItem Vyber(PridaniKamery seznam, string nazev)
        {
            // Single throws unless exactly one row has this text, so duplicate names fail the
            // test.
            ListViewItem radek = Prvek<ListView>(seznam, "listView1").Items.Cast<ListViewItem>().Single(r => r.Text == nazev);
            // Only this row is marked selected. A row chosen earlier stays selected unless the
            // test clears it, as the edit test does.
            radek.Selected = true;
            return radek;
        }

        [Fact]
        public void PridatDaVybranouNeaktivniKameruNaPlochu()
        {
            Spust(() =>
            {
                KameraInfo hydronet = new KameraInfo(SpolecnostiKamer.Hydronet, LokalityKamer.Beskydy, "Lysá hora", "http://127.0.0.1:9/lysa/k", RezimKamery.Den);
                Form1 okno = Okno(hydronet, Info("Sněžka", "http://127.0.0.1:9/s.jpg", true));
                PridaniKamery seznam = Seznam(okno);
                // The Hydronet entry is not marked active, so its row starts in the inactive
                // group.
                Assert.Equal("Neaktivní kamery", Vyber(seznam, "Lysá hora").Group.Header);
                Prvek<Button>(seznam, "button_OK").PerformClick();

                // The added tile is expected at the end of the window's tiles.
                Kamera dlazdice = Dlazdice(okno).Last();
                Assert.IsType<HydronetKamera>(dlazdice);
                Assert.Equal("http://127.0.0.1:9/lysa/k", dlazdice.AdresaKamery);
                Assert.True(hydronet.AktivniKamera);
                // Opening a fresh dialog shows that the row moves to the active group once its
                // KameraInfo is flagged active.
                Assert.Equal("Aktivní kamery", Vyber(Seznam(okno), "Lysá hora").Group.Header);
            });
        }

        [Fact]
        public void NovaVlastniKameraPotrebujeNazevAAdresu()
        {
            Spust(() =>
            {
                PridaniKamery seznam = Seznam(Okno());
                string chyba = null;
                bool otevreno = false;
                // The callback runs once the edit dialog opens. A first OK with only a name must
                // leave an error and no OK result. Address and latitude are filled in before the
                // second OK.
                Odpovez<UpravitInformace>(f =>
                {
                    Prvek<TextBox>(f, "textBox_nazev").Text = "Moje";
                    Prvek<Button>(f, "button_OK").PerformClick();
                    chyba = Prvek<Label>(f, "label_chyba").Text;
                    otevreno = f.DialogResult != DialogResult.OK;
                    Prvek<TextBox>(f, "textBox_adresa").Text = "127.0.0.1:9/moje.jpg";
                    Prvek<NumericUpDown>(f, "numericUpDown_x").Value = 49.5m;
                    Prvek<Button>(f, "button_OK").PerformClick();
                });
                Prvek<Button>(seznam, "button_nova").PerformClick();

                Assert.Equal("Vyplňte název a adresu kamery.", chyba);
                Assert.True(otevreno);
                KameraInfo nova = Form1.PoleKamer.Single();
                Assert.Equal(SpolecnostiKamer.Vlastní, nova.TypKamery);
                Assert.Equal("127.0.0.1:9/moje.jpg", nova.AdresaKamery);
                // Fields left untouched come back as an empty preview address and a zero Y
                // coordinate.
                Assert.Equal("", nova.AdresaNahledu);
                Assert.Equal(new PointF(49.5f, 0), nova.SouradniceKamery);
                Assert.Equal("Neaktivní kamery", Vyber(seznam, "Moje").Group.Header);
            });
        }

        [Fact]
        public void UpravaKameryZmeniJejiRadek()
        {
            using (Server server = new Server())
            {
                server.Soubory["/k.png"] = Obrazek(Color.Green);
                Spust(() =>
                {
                    // PoleKamer is static, so it is cleared before the window is built.
                    Form1.PoleKamer.Clear();
                    PridaniKamery seznam = Seznam(Okno(Info("Jiná", server.Adresa + "/j.png"), Info("Stará", server.Adresa + "/k.png")));
                    // another row chosen while the first one's preview still loads
                    Vyber(seznam, "Jiná").Selected = false;
                    Vyber(seznam, "Stará");
                    Button upravit = Prvek<Button>(seznam, "button_Upravit");
                    // Cekej waits until the green preview from /k.png is shown and editing is
                    // enabled, even though the first row's preview was still loading.
                    Assert.True(Cekej(() => Prvek<PictureBox>(seznam, "pictureBox1").BackgroundImage != null && upravit.Enabled));
                    string puvodni = null;
                    Odpovez<UpravitInformace>(f =>
                    {
                        // This captures what the edit dialog was given. Praha and 50.08 are the
                        // values Info supplies besides name and address.
                        puvodni = f.NazevKamery + ";" + f.LokalitaKamery + ";" + f.SouradniceKamery.X;
                        Prvek<TextBox>(f, "textBox_nazev").Text = "Nová";
                        Prvek<ComboBox>(f, "comboBox_lokalita").SelectedItem = LokalityKamer.Šumava;
                        Prvek<Button>(f, "button_OK").PerformClick();
                    });
                    upravit.PerformClick();

                    Assert.Equal("Stará;Praha;50.08", puvodni);
                    // SubItems[1] holds the locality column.
                    Assert.Equal("Šumava", Vyber(seznam, "Nová").SubItems[1].Text);
                    // The edited row is replaced in place rather than added. PoleKamer keeps its
                    // order.
                    Assert.Equal(2, Prvek<ListView>(seznam, "listView1").Items.Count);
                    Assert.Equal(new[] { "Jiná", "Nová" }, Form1.PoleKamer.Select(k => k.NazevKamery));
                });
            }
        }

        [Fact]
        public void OdstraneniVlastniKameryOdebereIJejiDlazdici()
        {
            Spust(() =>
            {
                // a built-in camera selected with it stays
                KameraInfo chmu = new KameraInfo(SpolecnostiKamer.ČHMÚ, LokalityKamer.Krkonoše, "Luční bouda", "http://127.0.0.1:9/lb", RezimKamery.Den);
                Form1 okno = Okno(chmu, Info("Moje", "http://127.0.0.1:9/m.jpg", true));
                PridaniKamery seznam = Seznam(okno);
                Vyber(seznam, "Moje");
                Vyber(seznam, "Luční bouda");
                List<string> otazky = new List<string>();
                // The message box is answered Yes and its text recorded, so the test can count how
                // many confirmations were asked.
                using (OdpovezZprave("Yes", otazky, true))
                {
                    Prvek<Button>(seznam, "button_odstranit").PerformClick();
                }
                // One confirmation covers both selected rows.
                Assert.Single(otazky);
                // Only the custom camera is removed. Its tile goes with it, while the built-in
                // entry stays in both PoleKamer and the list.
                Assert.Equal(new[] { chmu }, Form1.PoleKamer);
                Assert.Empty(Dlazdice(okno));
                Assert.Equal("Luční bouda", Prvek<ListView>(seznam, "listView1").Items.Cast<ListViewItem>().Single().Text);
            });
        }
    }
}
