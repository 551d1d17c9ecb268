using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pozadi_z_webky;
using Pozadi_z_webky.Properties;
using Xunit;
using static PozadiZWebky.Tests.Pomocnik;

namespace PozadiZWebky.Tests
{
    public class Form1Test
    {
        [Fact]
        public void ZavreniAZnovuSpusteniObnoviSeznamIDlazdice()
        {
            Spust(() =>
            {
                // Only the first and third entries are active, so two tiles are created, while the
                // middle one exists only in the list.
                Form1 okno = Okno(Info("Sněžka", "http://127.0.0.1:9/a.jpg", true), Info("Praha", "http://127.0.0.1:9/b.jpg"),
                    Info("Brno", "http://127.0.0.1:9/c.jpg", true));
                // One tile's cycling flag is turned off so the reopen can show that per-tile flags
                // are persisted (see the last assertion on StridaniKamery).
                Dlazdice(okno)[0].StridaniKamery = false;
                // as after a completed change from Sněžka to Brno: the setting still holds Sněžka
                Settings.Default.AktivniKamera = "http://127.0.0.1:9/a.jpg";
                // The static active address differs from the setting. The reopen is expected to
                // restore c, so closing must persist the static value rather than the stale
                // setting.
                Kamera.aktivni = "http://127.0.0.1:9/c.jpg";
                okno.Close();
                Assert.Equal("Zavirani", Form1.Stav);

                // Reload drops the in-memory settings, so the new window sees only what the close
                // wrote.
                Settings.Default.Reload();
                Form1 nove = new Form1();
                // Checked before Show: the constructor alone already restores the active address.
                Assert.Equal("http://127.0.0.1:9/c.jpg", Kamera.aktivni);
                nove.Show();
                Assert.Equal("normal", Form1.Stav);
                Assert.Equal(new[] { "Sněžka:True", "Praha:False", "Brno:True" },
                    Form1.PoleKamer.Select(k => k.NazevKamery + ":" + k.AktivniKamera));
                List<Kamera> dlazdice = Dlazdice(nove);
                Assert.Equal(new[] { "http://127.0.0.1:9/a.jpg", "http://127.0.0.1:9/c.jpg" }, dlazdice.Select(k => k.AdresaKamery));
                Assert.All(dlazdice, k => Assert.IsType<OstatniKamery>(k));
                Assert.Equal(new[] { false, true }, dlazdice.Select(k => k.StridaniKamery));
                // The coordinates come from Info, which gives every entry the same point.
                Assert.Equal(new PointF(50.08f, 14.42f), dlazdice[1].Souradnicekamery);
                // the previews were loaded: the addresses lead nowhere, so each tile says so
                Assert.True(Cekej(() => dlazdice.All(k => k.button1.Text == "náhled se nepodařilo načíst")));
            });
        }

        [Fact]
        public void PrvniSpusteniNacteSeznamKamerZeSouboru()
        {
            Spust(() =>
            {
                // The list file beside the test binaries gets one extra line of eight
                // semicolon-separated fields with an empty fifth field. It is restored in the
                // finally block so other tests see the original content.
                string soubor = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "kamery.txt");
                string puvodni = File.ReadAllText(soubor);
                File.WriteAllText(soubor, puvodni + "ČHMÚ;Krkonoše;Luční bouda;http://127.0.0.1:9/lb;;Den;50.7352;15.6976\n\n");
                try
                {
                    new Form1();
                }
                finally
                {
                    File.WriteAllText(soubor, puvodni);
                }
                // Single requires that exactly one entry was loaded after the first-run reset done
                // by Spust.
                KameraInfo info = Form1.PoleKamer.Single();
                Assert.Equal(SpolecnostiKamer.ČHMÚ, info.TypKamery);
                Assert.Equal(LokalityKamer.Krkonoše, info.LokalitaKamery);
                Assert.Equal("Luční bouda", info.NazevKamery);
                // The empty fifth field becomes an empty preview address.
                Assert.Equal("", info.AdresaNahledu);
                Assert.Equal(new PointF(50.7352f, 15.6976f), info.SouradniceKamery);
                Assert.False(info.AktivniKamera);
            });
        }

        [Fact]
        public void StridaniPrejdeNaDalsiZaskrtnutouKameru()
        {
            using (Server server = new Server())
            {
                Spust(() =>
                {
                    Settings.Default.AktivniKamera = "a";
                    string a = server.Adresa;
                    Form1 okno = Okno(Info("A", a + "/a", true), Info("B", a + "/b", true), Info("C", a + "/c", true));
                    List<Kamera> dlazdice = Dlazdice(okno);
                    Button stridani = Prvek<Button>(okno, "button_stridani");
                    stridani.PerformClick();
                    Assert.True(Settings.Default.StridatKamery);
                    Assert.All(dlazdice, k => Assert.True(k.ZobrazitStridani));

                    // the tick sets the wallpaper from the next tile: its picture is asked for
                    System.Func<Kamera, string> dalsi = aktivni =>
                    {
                        Kamera.AktivniKamera = aktivni;
                        okno.DalsiKamera(null, null);
                        string dotaz = null;
                        Assert.True(Cekej(() => server.Dotazy.TryDequeue(out dotaz)) && Cekej(() => Kamera.NacitanaKamera == null));
                        return dotaz;
                    };
                    // With B unchecked, the in-order style goes from A straight to C, and from C
                    // it wraps round to A.
                    dlazdice[1].StridaniKamery = false;
                    Settings.Default.StylStridani = "Postupně";
                    Assert.Equal("/c", dalsi(dlazdice[0]));
                    Assert.Equal("/a", dalsi(dlazdice[2]));
                    Settings.Default.StylStridani = "Náhodně";
                    // In random mode with A active and B unchecked, C is the only candidate, so
                    // the outcome is fixed.
                    Assert.Equal("/c", dalsi(dlazdice[0]));

                    // A second click turns cycling off again and hides the cycling control on
                    // every tile.
                    stridani.PerformClick();
                    Assert.False(Settings.Default.StridatKamery);
                    Assert.All(dlazdice, k => Assert.False(k.ZobrazitStridani));
                });
            }
        }

        [Fact]
        public void VypnutiPozadiZastaviObnovuAStridani()
        {
            Spust(() =>
            {
                Settings.Default.AktivniKamera = "http://127.0.0.1:9/a";
                Settings.Default.StridatKamery = true;
                Form1 okno = Okno();
                Assert.Equal("http://127.0.0.1:9/a", Kamera.aktivni);
                Button vypnuti = Prvek<Button>(okno, "button_VypnutiPozadi");
                vypnuti.PerformClick();
                // Switching off clears both the static active address and the saved setting, and
                // disables both buttons.
                Assert.Equal("", Kamera.aktivni);
                Assert.Equal("", Settings.Default.AktivniKamera);
                Assert.False(Settings.Default.StridatKamery);
                Assert.False(vypnuti.Enabled);
                Assert.False(Prvek<Button>(okno, "button_stridani").Enabled);
            });
        }

        [Fact]
        public void KrizekSkryjeReklamuNadobroAKliknutiOtevreDravimexForm()
        {
            Spust(() =>
            {
                Label reklama = Prvek<Label>(Okno(), "dravimex1");
                bool otevreno = false;
                // Registered before the click, because the form opens modally and the click does
                // not return until the handler closes it.
                Odpovez<DravimexForm>(f => { otevreno = true; f.Close(); });
                // x = 1 lies at the label's left edge: an ordinary click that opens the form and
                // leaves the label shown.
                Klik(reklama, 1);
                Assert.True(otevreno);
                Assert.True(reklama.Visible);

                // The rightmost pixel is where the close cross is handled: the label hides and the
                // setting is saved as false, so a new window also starts with it hidden.
                Klik(reklama, reklama.Width - 1);
                Assert.False(reklama.Visible);
                Assert.False(Settings.Default.Dravimex);
                Assert.False(Prvek<Label>(Okno(), "dravimex1").Visible);
            });
        }

        static void Klik(Label reklama, int x)
        {
            // OnMouseClick is protected, so reflection raises MouseClick with chosen coordinates;
            // y = 5 keeps the point inside the label.
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(reklama, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0) });
        }

        [Fact]
        public void NovaVerzeSeZapiseProAktualizaciANabidne()
        {
            using (Server server = new Server())
            {
                // The version text uses CRLF line ends and is served at the path the program asks
                // for once requests go through the proxy.
                server.Soubory["/Pozadi/verze.txt"] = System.Text.Encoding.ASCII.GetBytes("9.9.9\r\nall\r\n");
                Spust(() => PresProxy(server, () =>
                {
                    Settings.Default.Aktualizace = true;
                    List<string> otazky = new List<string>();
                    // The first message box (the offer) is answered Yes and its title is recorded.
                    OdpovezZprave("Yes", otazky);
                    // the setup is not on the server: the failed download is reported and cannot be installed
                    bool nelzeInstalovat = false;
                    // Inside the download form's modal loop, a second handler answers the failure
                    // message with OK. The handler then checks that the close button stays
                    // disabled.
                    Odpovez<StazeniAktualizace>(f =>
                    {
                        OdpovezZprave("OK", otazky);
                        nelzeInstalovat = Cekej(() => otazky.Count == 2) && !Prvek<Button>(f, "button_zavrit").Enabled;
                        f.Close();
                    });
                    Okno();
                    Assert.True(Cekej(() => otazky.Count == 2));
                    Assert.True(nelzeInstalovat);
                    // The downloaded version text is written unchanged into the data folder, where
                    // the updater later reads it (see AktualizaceTest).
                    Assert.Equal("9.9.9\r\nall\r\n", File.ReadAllText(Path.Combine(Slozka, "verze.txt")));
                }));
            }
        }

        [Fact]
        public void RegularniAdresaDoplniSchemaAOrizneMezery()
        {
            Assert.Equal("http://www.example.cz/a.jpg", Form1.RegularniAdresa("  www.example.cz/a.jpg "));
            Assert.Equal("https://www.example.cz/a.jpg", Form1.RegularniAdresa("https://www.example.cz/a.jpg"));
        }
    }
}
