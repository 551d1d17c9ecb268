/*
 * Shared test scaffolding. One background STA thread runs each test body in turn from a queue,
 * after the config folder, settings and static camera state have been reset. Around it sit helpers
 * that pump the message loop, answer modal dialogs from a timer, route web requests through a
 * proxy, find controls, and build windows, camera entries and PNG bytes. A minimal HTTP server
 * completes the set. The static constructor points the XDG config and data folders at a unique
 * temporary folder. Spust blocks the calling thread until the body ends and rethrows its exception
 * there.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Pozadi_z_webky;
using Pozadi_z_webky.Properties;

namespace PozadiZWebky.Tests
{
    /// <summary>
    /// Runs every test body on one UI thread (Mono posts all WinForms callbacks to the thread that
    /// first created a control), with AppData in a temporary folder.
    /// </summary>
    static class Pomocnik
    {
        /// <summary>
        /// The only path by which work reaches the UI thread; Take blocks while the queue is empty.
        /// </summary>
        static readonly BlockingCollection<Action> fronta = new BlockingCollection<Action>();
        public static readonly string AppData = Path.Combine(Path.GetTempPath(), "pzw-test-" + Guid.NewGuid().ToString("N"));

        static Pomocnik()
        {
            // Set process-wide here, so code run through Spust already reads and writes its
            // settings and data under the temporary folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", AppData);
            // Makes sure the current user's desktop key exists before any test runs.
            Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop").Close();
            Thread vlakno = new Thread(() =>
            {
                // Installed on this thread so that callbacks posted through the context come back
                // to it.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                while (true)
                {
                    // Runs queued actions one at a time, in order. Spust catches every exception
                    // inside the action, so none escapes and ends the loop.
                    fronta.Take()();
                }
            });
            // Background, so the endless loop does not keep the test process alive.
            vlakno.IsBackground = true;
            // STA, as WinForms needs for drag and drop and modal dialogs on this thread.
            vlakno.SetApartmentState(ApartmentState.STA);
            vlakno.Start();
        }

        public static string Slozka
        {
            get { return Path.Combine(AppData, "Pozadi z webky"); }
        }

        /// <summary>
        /// Runs a test body on the UI thread with no saved state and no saved settings.
        /// </summary>
        public static void Spust(Action telo)
        {
            // Captured so the exception can be rethrown on the waiting thread with its original
            // stack trace.
            ExceptionDispatchInfo chyba = null;
            using (ManualResetEventSlim hotovo = new ManualResetEventSlim())
            {
                fronta.Add(() =>
                {
                    try
                    {
                        if (Directory.Exists(AppData))
                        {
                            // Deleting the whole folder gives each test a first-run state with no
                            // saved list, version file or wallpaper.
                            Directory.Delete(AppData, true);
                        }
                        // Reload after the deletion drops any in-memory values left by an earlier
                        // test.
                        Settings.Default.Reload();
                        // Update checks are off by default so a window does not query the network
                        // unless a test turns them on.
                        Settings.Default.Aktualizace = false;
                        Kamera.aktivni = "";
                        // Static tile state outlives each test in the same process, so it is
                        // cleared here.
                        Kamera.AktivniKamera = Kamera.NacitanaKamera = null;
                        telo();
                    }
                    catch (Exception e)
                    {
                        chyba = ExceptionDispatchInfo.Capture(e);
                    }
                    finally
                    {
                        // A copy is taken first because disposing a form removes it from OpenForms
                        // during the loop. Windows left open, including by a failed test, cannot
                        // react to the next test's timers.
                        foreach (Form okno in Application.OpenForms.Cast<Form>().ToList())
                        {
                            okno.Dispose();
                        }
                        // Set in finally, so the waiting thread is released even when the body
                        // throws.
                        hotovo.Set();
                    }
                });
                // The caller blocks here, so tests using Spust run strictly one after another.
                hotovo.Wait();
            }
            if (chyba != null)
            {
                chyba.Throw();
            }
        }

        /// <summary>
        /// Pumps the UI thread until the condition holds; false after the time runs out.
        /// </summary>
        public static bool Cekej(Func<bool> podminka, int sekundy = 20)
        {
            DateTime konec = DateTime.Now.AddSeconds(sekundy);
            while (true)
            {
                // Pending messages are handled before each check, so callbacks posted to the UI
                // thread can change the condition. The condition is checked at least once, even
                // with zero seconds.
                Application.DoEvents();
                if (podminka())
                {
                    return true;
                }
                if (DateTime.Now > konec)
                {
                    return false;
                }
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Acts on the next modal window of type T (a dialog that blocks the code under test)
        /// from inside its modal loop.
        /// </summary>
        public static void Odpovez<T>(Action<T> akce) where T : Form
        {
            // Requiring Visible keeps a form that exists but is not yet shown from being acted on
            // before its modal loop starts.
            Odpovez(f => f is T && f.Visible, f => akce((T)f));
        }

        /// <summary>
        /// Answers the next message box by its button's text ("Yes", "No", "OK"), or every one
        /// until the returned timer is disposed.
        /// </summary>
        public static System.Windows.Forms.Timer OdpovezZprave(string tlacitko, List<string> texty = null, bool kazdou = false)
        {
            // Message boxes are recognised by runtime type name, and the form's title is recorded
            // when a list is passed.
            return Odpovez(f => f.GetType().Name == "MessageBoxForm", zprava =>
            {
                if (texty != null)
                {
                    texty.Add(zprava.Text);
                }
                // First throws if no button carries the given text.
                zprava.Controls.OfType<Button>().First(b => b.Text == tlacitko).PerformClick();
            }, kazdou);
        }

        static System.Windows.Forms.Timer Odpovez(Func<Form, bool> hledat, Action<Form> akce, bool kazdou = false)
        {
            // A WinForms timer ticks on the thread that created it, here the UI thread. Its ticks
            // are also dispatched inside a modal loop, which lets it act while ShowDialog blocks
            // the code under test.
            System.Windows.Forms.Timer casovac = new System.Windows.Forms.Timer();
            casovac.Interval = 100;
            casovac.Tick += (s, e) =>
            {
                Form okno = Application.OpenForms.Cast<Form>().FirstOrDefault(hledat);
                if (okno != null)
                {
                    if (!kazdou)
                    {
                        // Disposed before the action runs, because the action can open another
                        // modal loop in which this timer would otherwise fire again.
                        casovac.Dispose();
                    }
                    akce(okno);
                }
            };
            casovac.Start();
            return casovac;
        }

        /// <summary>
        /// Runs the code with every web request sent to the server as a proxy, so that the
        /// program's fixed addresses reach it.
        /// </summary>
        public static void PresProxy(Server server, Action telo)
        {
            IWebProxy puvodni = WebRequest.DefaultWebProxy;
            // Applies to every WebRequest that does not set its own proxy. The previous value is
            // put back in finally, even if the body throws.
            WebRequest.DefaultWebProxy = new WebProxy(server.Adresa);
            try
            {
                telo();
            }
            finally
            {
                WebRequest.DefaultWebProxy = puvodni;
            }
        }

        public static T Prvek<T>(Control rodic, string nazev) where T : Control
        {
            // Searches all descendants; Single throws when the name is missing or occurs more than
            // once.
            return (T)rodic.Controls.Find(nazev, true).Single();
        }

        public static FlowLayoutPanel Panel(Form1 okno)
        {
            return Prvek<FlowLayoutPanel>(okno, "flowLayoutPanel1");
        }

        public static List<Kamera> Dlazdice(Form1 okno)
        {
            // Cast throws if the panel ever holds a control that is not a tile.
            return Panel(okno).Controls.Cast<Kamera>().ToList();
        }

        /// <summary>
        /// A shown main window with the given cameras in its list and, for those marked active,
        /// as tiles, the way PridaniKamery places them.
        /// </summary>
        public static Form1 Okno(params KameraInfo[] kamery)
        {
            // After the reset in Spust, the constructor starts from an empty saved state. The
            // given entries are then appended to the static list.
            Form1 okno = new Form1();
            okno.Show();
            Form1.PoleKamer.AddRange(kamery);
            foreach (KameraInfo info in kamery.Where(k => k.AktivniKamera))
            {
                // The camera type's enum value indexes TypyKamer to pick the tile class.
                Kamera kamera = (Kamera)Activator.CreateInstance(Form1.TypyKamer[(int)info.TypKamery]);
                kamera.NazevKamery = info.NazevKamery;
                kamera.AdresaKamery = info.AdresaKamery;
                kamera.AdresaNahledu = info.AdresaNahledu;
                kamera.Souradnicekamery = info.SouradniceKamery;
                Panel(okno).Controls.Add(kamera);
            }
            return okno;
        }

        public static KameraInfo Info(string nazev, string adresa, bool aktivni = false)
        {
            // Every entry shares the same type, locality, empty preview, mode and coordinates;
            // only name, address and the active flag vary.
            KameraInfo info = new KameraInfo(SpolecnostiKamer.Vlastní, LokalityKamer.Praha, nazev, adresa, "", RezimKamery.Stále, new PointF(50.08f, 14.42f));
            info.AktivniKamera = aktivni;
            return info;
        }

        public static byte[] Obrazek(Color barva, int sirka = 64, int vyska = 48)
        {
            using (Bitmap obrazek = new Bitmap(sirka, vyska))
            using (Graphics g = Graphics.FromImage(obrazek))
            using (MemoryStream proud = new MemoryStream())
            {
                g.Clear(barva);
                obrazek.Save(proud, ImageFormat.Png);
                return proud.ToArray();
            }
        }
    }

    /// <summary>
    /// A small HTTP server on 127.0.0.1 that serves bytes by the start of the path, also
    /// when it is asked as a proxy, and records every path asked for.
    /// </summary>
    sealed class Server : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port, which Adresa reads back after Start.
        /// </summary>
        readonly TcpListener posluchac = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Keys are path prefixes matched against the request's absolute path, ignoring any query.
        /// </summary>
        public readonly ConcurrentDictionary<string, byte[]> Soubory = new ConcurrentDictionary<string, byte[]>();
        /// <summary>
        /// Holds the path and query of every request, including those answered with 404.
        /// </summary>
        public readonly ConcurrentQueue<string> Dotazy = new ConcurrentQueue<string>();

        public Server()
        {
            posluchac.Start();
            Thread vlakno = new Thread(Obsluha);
            vlakno.IsBackground = true;
            vlakno.Start();
        }

        public string Adresa
        {
            get { return "http://127.0.0.1:" + ((IPEndPoint)posluchac.LocalEndpoint).Port; }
        }

        void Obsluha()
        {
            while (true)
            {
                TcpClient klient;
                try
                {
                    // Stop in Dispose makes the accept call throw, which ends this thread.
                    klient = posluchac.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    NetworkStream proud = klient.GetStream();
                    StreamReader cteni = new StreamReader(proud, Encoding.ASCII);
                    // The second word of the request line is a bare path for direct requests and a
                    // full URI for proxy requests.
                    string cil = cteni.ReadLine().Split(' ')[1];
                    while (cteni.ReadLine() != "")
                    {
                    }
                    Uri adresa = new Uri(new Uri("http://127.0.0.1/"), cil);
                    Dotazy.Enqueue(adresa.PathAndQuery);
                    byte[] telo = Soubory.Where(s => adresa.AbsolutePath.StartsWith(s.Key)).Select(s => s.Value).FirstOrDefault();
                    string stav = telo != null ? "200 OK" : "404 Not Found";
                    telo = telo ?? new byte[0];
                    // Content-Length plus Connection: close tell the client where the body ends;
                    // each connection serves one request.
                    byte[] hlavicka = Encoding.ASCII.GetBytes("HTTP/1.1 " + stav + "\r\nContent-Length: " + telo.Length + "\r\nConnection: close\r\n\r\n");
                    proud.Write(hlavicka, 0, hlavicka.Length);
                    proud.Write(telo, 0, telo.Length);
                }
                catch (Exception)
                {
                }
                finally
                {
                    // The connection is closed after every request, whether it was answered or
                    // failed.
                    klient.Close();
                }
            }
        }

        public void Dispose()
        {
            posluchac.Stop();
        }
    }
}
