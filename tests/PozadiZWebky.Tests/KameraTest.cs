/*
 * Tests camera tiles: how each camera type derives its preview and full-picture addresses, loading
 * previews into tiles, and setting the wallpaper by clicking a tile with and without the radar
 * overlay. It also covers removing a tile and reordering tiles by drag. The wallpaper tests
 * redirect the process's stderr descriptor into a temporary file through libc, wait for a
 * "wallpaper:" line there, and read the produced bitmap from the data folder. Network tests use
 * the local Server and assert on the exact paths it recorded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Pozadi_z_webky;
using Pozadi_z_webky.Properties;
using Xunit;
using static PozadiZWebky.Tests.Pomocnik;

namespace PozadiZWebky.Tests
{
    public class KameraTest
    {
        /// <summary>
        /// Builds a tile of any camera type outside a window, with only its two addresses set; the
        /// new() constraint lets every tile class be built the same way.
        /// </summary>
        static T Nova<T>(string adresa, string nahled) where T : Kamera, new()
        {
            return new T { AdresaKamery = adresa, AdresaNahledu = nahled };
        }

        [Fact]
        public void KazdyTypKameryStaviSvouAdresuNahledu()
        {
            Spust(() =>
            {
                // With an empty preview address the first type appends a size and a query to the
                // camera address; a preview address that is set is returned as given.
                Assert.StartsWith("http://h.cz/kam/640x480.jpg?", Nova<Humlnet_kamera>("http://h.cz/kam/", "").DejAdresuNahledu().ToString());
                Assert.Equal("http://h.cz/n.jpg", Nova<Humlnet_kamera>("http://h.cz/kam/", "http://h.cz/n.jpg").DejAdresuNahledu().ToString());
                Assert.Equal("http://c.cz/kam_small.jpg", Nova<CHMU_kamera>("http://c.cz/kam", "").DejAdresuNahledu().ToString());
                Assert.Equal("http://c.cz/n.jpg", Nova<CHMU_kamera>("http://c.cz/kam", "http://c.cz/n.jpg").DejAdresuNahledu().ToString());
                // This type picks its suffix by folder: under /lysa/ both derived and given
                // previews end _now_ct.jpg, while under /polesi/ a given preview ends _now.jpg.
                Assert.Equal("http://y.cz/lysa/k_now_ct.jpg", Nova<HydronetKamera>("http://y.cz/lysa/k", "").DejAdresuNahledu().ToString());
                Assert.Equal("http://y.cz/polesi/n_now.jpg", Nova<HydronetKamera>("http://y.cz/polesi/k", "http://y.cz/polesi/n").DejAdresuNahledu().ToString());
                Assert.Equal("http://y.cz/lysa/n_now_ct.jpg", Nova<HydronetKamera>("http://y.cz/lysa/k", "http://y.cz/lysa/n").DejAdresuNahledu().ToString());
                Assert.Equal("http://o.cz/k.jpg", Nova<OstatniKamery>(" o.cz/k.jpg", "").DejAdresuNahledu().ToString());
                Assert.Equal("http://o.cz/n.jpg", Nova<OstatniKamery>("o.cz/k.jpg", "o.cz/n.jpg").DejAdresuNahledu().ToString());
            });
        }

        [Fact]
        public void NahledDlazdiceSeNacteNeboOznamiChybu()
        {
            using (Server server = new Server())
            {
                server.Soubory["/n.png"] = Obrazek(Color.Green);
                Spust(() =>
                {
                    // three previews from one server: each must free its connection for the next
                    Form1 okno = Okno(Info("Je", server.Adresa + "/n.png", true), Info("Neni", server.Adresa + "/chybi.png", true), Info("B", server.Adresa + "/n.png", true), Info("C", server.Adresa + "/n.png", true));
                    List<Kamera> dlazdice = Dlazdice(okno);
                    // Each preview load is started explicitly; all of them run before any result
                    // is awaited.
                    dlazdice.ForEach(k => k.NacistNahled());
                    Assert.True(Cekej(() => dlazdice.Where(k => k != dlazdice[1]).All(k => k.button1.BackgroundImage != null) && dlazdice[1].button1.Text == "náhled se nepodařilo načíst"));
                    // The tile's label shows the camera name.
                    Assert.Equal("Je", dlazdice[0].Controls.Find("label1", true).Single().Text);
                });
            }
        }

        [Fact]
        public void KazdyTypKameryStahujeSvujCelyObrazek()
        {
            using (Server server = new Server())
            {
                Spust(() =>
                {
                    string a = server.Adresa;
                    // Pozadi starts a download without waiting for it, so the test polls until the
                    // server has counted five requests.
                    Nova<Humlnet_kamera>(a + "/h/", "").Pozadi();
                    Nova<CHMU_kamera>(a + "/c/k", "").Pozadi();
                    Nova<HydronetKamera>(a + "/polesi/k", "").Pozadi();
                    Nova<HydronetKamera>(a + "/jina/k", "").Pozadi();
                    Nova<OstatniKamery>(a + "/o.jpg", "").Pozadi();
                    Assert.True(Cekej(() => server.Dotazy.Count == 5));
                    // Sorted, because concurrent downloads arrive in no fixed order.
                    string[] dotazy = server.Dotazy.OrderBy(d => d).ToArray();
                    Assert.Equal("/c/k.jpg", dotazy[0]);
                    // The full picture is one of three sizes and carries a numeric query.
                    Assert.Matches(@"^/h/(1024x768|1600x1200|2048x1536)\.jpg\?\d+$", dotazy[1]);
                    // The same type asks for _now.jpg under /polesi/ but for _1600x1200_now.jpg
                    // under any other folder.
                    Assert.Equal(new[] { "/jina/k_1600x1200_now.jpg", "/o.jpg", "/polesi/k_now.jpg" }, dotazy.Skip(2));
                });
            }
        }

        /// <summary>
        /// Raw libc calls redirect descriptor 2 itself, so anything the process writes to stderr
        /// lands in the temporary file.
        /// </summary>
        [DllImport("libc")]
        static extern int dup(int fd);

        [DllImport("libc")]
        static extern int dup2(int fd, int fd2);

        [DllImport("libc")]
        static extern int open(string cesta, int priznaky, int prava);

        [DllImport("libc")]
        static extern int close(int fd);

        /// <summary>
        /// A click on a tile with Radar off, then on; returns the wallpaper bitmap and what the
        /// user32 stand-in printed.
        /// </summary>
        static string NastavPozadi(Kamera dlazdice, bool radar, out Bitmap pozadi)
        {
            Settings.Default.Radar = radar;
            string bmp = Path.Combine(Slozka, "webka.bmp");
            // The old bitmap is deleted so that one left by a previous call cannot satisfy the
            // checks.
            File.Delete(bmp);
            string vystup = Path.GetTempFileName();
            // Keeps a copy of the original stderr descriptor for restoring afterwards.
            int stderr = dup(2);
            int soubor = open(vystup, 1 | 0x400, 0);
            // Descriptor 2 now refers to the temporary file. Closing the descriptor returned by
            // open leaves 2 as the file's only handle.
            dup2(soubor, 2);
            close(soubor);
            try
            {
                dlazdice.button1.PerformClick();
                // Waits both for the printed line and for loading to end, since the wallpaper line
                // can appear before the tile finishes its work.
                Assert.True(Cekej(() => File.ReadAllText(vystup).Contains("wallpaper:") && Pozadi_z_webky.Kamera.NacitanaKamera == null));
            }
            finally
            {
                // Restored in finally, so a failed wait does not leave later output going to the
                // deleted file.
                dup2(stderr, 2);
                close(stderr);
            }
            // The bytes are read first, so the bitmap does not keep the file open and the next
            // call can delete it.
            pozadi = new Bitmap(new MemoryStream(File.ReadAllBytes(bmp)));
            string text = File.ReadAllText(vystup);
            File.Delete(vystup);
            return text;
        }

        [Fact]
        public void KliknutiNaDlazdiciNastaviPozadiSRadarem()
        {
            using (Server server = new Server())
            {
                server.Soubory["/k.png"] = Obrazek(Color.Blue);
                Spust(() =>
                {
                    // The first tile's picture is not served; it only has to keep its normal
                    // colour.
                    Form1 okno = Okno(Info("Jiná", server.Adresa + "/jina.png", true), Info("Praha", server.Adresa + "/k.png", true));
                    Kamera dlazdice = Dlazdice(okno)[1];
                    Rectangle obrazovka = Screen.PrimaryScreen.Bounds;
                    // the camera dot of 50.08 N, 14.42 E in the radar's bottom left corner
                    Point tecka = new Point((int)((14.42f - 10.42f) / (20.16f - 10.42f) * 350), Screen.PrimaryScreen.WorkingArea.Bottom - 250 + (int)((1 - (50.08f - 47.2f) / (51.85f - 47.2f)) * 250));
                    Bitmap pozadi;
                    // the downloaded picture is applied on the UI thread
                    bool mimoVlakno = false;
                    // Records whether the button text ever changes from a thread other than the UI
                    // thread.
                    dlazdice.button1.TextChanged += (s, e) => mimoVlakno |= dlazdice.InvokeRequired;

                    string vystup = NastavPozadi(dlazdice, false, out pozadi);
                    Assert.False(mimoVlakno);
                    Assert.Contains("wallpaper: " + Path.Combine(Slozka, "webka.bmp") + "\n", vystup);
                    // The served 64 by 48 picture is stretched to the screen size. With the radar
                    // off, the pixel under the dot is therefore the camera's blue.
                    Assert.Equal(obrazovka.Size, pozadi.Size);
                    Assert.Equal(Color.Blue.ToArgb(), pozadi.GetPixel(tecka.X, tecka.Y).ToArgb());
                    Assert.True(File.Exists(Path.Combine(Slozka, "webka_uloz.jpg")) && File.Exists(Path.Combine(Slozka, "webka.jpg")));
                    // The clicked tile is highlighted and the other tile keeps its default colour.
                    Assert.Equal(Color.LightSlateGray, dlazdice.BackColor);
                    Assert.Equal(Color.Gainsboro, Dlazdice(okno)[0].BackColor);
                    Assert.Equal(dlazdice.AdresaKamery, Pozadi_z_webky.Kamera.aktivni);
                    Assert.Same(dlazdice, Pozadi_z_webky.Kamera.AktivniKamera);

                    // the radar's fixed address reaches the local server as a proxy; each change downloads it anew
                    PresProxy(server, () =>
                    {
                        foreach (Color barva in new[] { Color.Lime, Color.Yellow, Color.Cyan })
                        {
                            // The server matches by path prefix, so any radar file under this
                            // folder is served. Each pass uses a new colour, so the pixel beside
                            // the dot proves a fresh download.
                            server.Soubory["/files/portal/docs/meteo/rad/"] = Obrazek(barva);
                            NastavPozadi(dlazdice, true, out pozadi);
                            // The dot itself is drawn red, and 20 px to its right the radar
                            // picture shows through.
                            Assert.Equal(Color.Red.ToArgb(), pozadi.GetPixel(tecka.X, tecka.Y).ToArgb());
                            Assert.Equal(barva.ToArgb(), pozadi.GetPixel(tecka.X + 20, tecka.Y).ToArgb());
                        }
                    });
                    // One radar request per click, three in all.
                    Assert.Equal(3, server.Dotazy.Count(d => d.StartsWith("/files/portal/docs/meteo/rad/")));
                });
            }
        }

        [Fact]
        public void KrizekDlazdiceJiOdebereAKameraJeNeaktivni()
        {
            Spust(() =>
            {
                Form1 okno = Okno(Info("A", "http://127.0.0.1:9/a", true), Info("B", "http://127.0.0.1:9/b", true));
                Kamera zavrena = Dlazdice(okno)[0];
                // button2 is the tile's close cross. Clicking it disposes the tile and removes it
                // from the panel.
                Prvek<Button>(zavrena, "button2").PerformClick();
                Assert.True(zavrena.IsDisposed);
                Assert.Equal(new[] { "http://127.0.0.1:9/b" }, Dlazdice(okno).Select(k => k.AdresaKamery));
                // Only the closed camera's list entry becomes inactive; B stays active.
                Assert.Equal(new[] { false, true }, Form1.PoleKamer.Select(k => k.AktivniKamera));
            });
        }

        [Fact]
        public void PretazeniDlazdiceJiProhodiSCilovou()
        {
            Spust(() =>
            {
                Form1 okno = Okno(Info("A", "http://127.0.0.1:9/a", true), Info("B", "http://127.0.0.1:9/b", true), Info("C", "http://127.0.0.1:9/c", true));
                List<Kamera> dlazdice = Dlazdice(okno);
                // The drag data carries tile C. OnDragOver is protected on the base tile class, so
                // it is raised on tile A through reflection.
                DragEventArgs tazeni = new DragEventArgs(new DataObject(dlazdice[2]), 0, 0, 0, DragDropEffects.All, DragDropEffects.Move);
                typeof(ZakladniObjekt).GetMethod("OnDragOver", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(dlazdice[0], new object[] { tazeni });
                // A and C trade places while B keeps the middle.
                Assert.Equal(new[] { "C", "B", "A" }, Dlazdice(okno).Select(k => k.NazevKamery));
            });
        }
    }
}
