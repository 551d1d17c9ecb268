/*
 * Keeps one camera of a group together with the preview and background pictures downloaded for it.
 * The public constructor turns the saved KameraInfo into a preview address and a background
 * address by creating a temporary Kamera of the matching type. StahniNahled and StahniPozadi then
 * start asynchronous downloads, and the completion handlers store the decoded pictures in fields
 * read through Nahled and Pozadi. KameraForm starts StahniPozadi, polls Pozadi until it is
 * non-null, draws it into the composite and then calls VyprazdniPozadi. Only the addresses and the
 * KameraInfo are serialized, never the pictures.
 */
using System;
using System.Drawing;
using System.Net;
using System.Runtime.Serialization;
using System.IO;
using System.Windows.Forms;

namespace Pozadi_z_webky
{
    //OBSLUHA SKUPIN KAMER - toto je třída pro skupinu kamer, POZOR nepleťte si s třídou SkupinaKamer
    [Serializable]
    public class KameraInfoSkupina : ISerializable
    {
        private KameraInfo info;
        private Uri adresaNahledu, adresaPozadi;
        private Image pozadi, nahled;
        /// <summary>
        /// Each client may be replaced by a new one while a download runs, so the completion
        /// handlers are attached again wherever a client is created.
        /// </summary>
        WebClient klientNahled = new WebClient();
        WebClient klientPozadi = new WebClient();

        /// <summary>
        /// rychlý konstruktor pro tvorbu další kamery ze skupiny
        /// </summary>
        /// <param name="info">informace o kameře</param>
        public KameraInfoSkupina(KameraInfo info)
        {
            // Without this setting, both clients keep the default WebClient proxy.
            if (Properties.Settings.Default.ProxyPouzit)
            {
                klientPozadi.Proxy = Form1.Proxy;
                klientNahled.Proxy = Form1.Proxy;
            }
            klientNahled.DownloadDataCompleted += new DownloadDataCompletedEventHandler(NahledStazen);
            klientPozadi.DownloadDataCompleted += new DownloadDataCompletedEventHandler(PozadiStazeno);

            this.info = info;
            Kamera kam = null;
            // The matching enum value is used as an index into Form1.TypyKamer, so that array has
            // to follow the enum's order. If no value matches, kam stays null and both addresses
            // stay null, and the download methods then do nothing.
            foreach (SpolecnostiKamer akt in Enum.GetValues(typeof(SpolecnostiKamer)))
            {
                if (info.TypKamery == akt)
                {
                    kam = (Kamera)Activator.CreateInstance(Form1.TypyKamer[(int)akt]);
                    break;
                }
            }

            if (kam != null)
            {
                kam.AdresaKamery = info.AdresaKamery;
                kam.AdresaNahledu = info.AdresaNahledu;
                adresaNahledu = kam.DejAdresuNahledu();
                adresaPozadi = kam.DejAdresuPozadi();
                // The Kamera instance is needed only to compute the two addresses.
                kam.Dispose();
            }

        }
        /// <summary>
        /// metody pro serializaci
        /// </summary>
        /// <param name="serInfo"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo serInfo, StreamingContext context)
        {
            // The pictures and the web clients are not stored, so a deserialized object starts
            // with both pictures null.
            serInfo.AddValue("adresaPozadi", adresaPozadi, typeof(Uri));
            serInfo.AddValue("adresaNahledu", adresaNahledu, typeof(Uri));
            serInfo.AddValue("Info", info, typeof(KameraInfo));
        }
        /// <summary>
        /// The public constructor does not run during deserialization, so this one sets up the
        /// proxy and the handlers again. The addresses are read back as stored rather than
        /// recomputed from info.
        /// </summary>
        private KameraInfoSkupina(SerializationInfo serInfo, StreamingContext context)
        {
            adresaNahledu = (Uri)serInfo.GetValue("adresaNahledu", typeof(Uri));
            adresaPozadi = (Uri)serInfo.GetValue("adresaPozadi", typeof(Uri));
            info = (KameraInfo)serInfo.GetValue("Info", typeof(KameraInfo));
            if (Properties.Settings.Default.ProxyPouzit)
            {
                klientPozadi.Proxy = Form1.Proxy;
                klientNahled.Proxy = Form1.Proxy;
            }
            klientNahled.DownloadDataCompleted += new DownloadDataCompletedEventHandler(NahledStazen);
            klientPozadi.DownloadDataCompleted += new DownloadDataCompletedEventHandler(PozadiStazeno);
        }

        /// <summary>
        /// metody pro rychlé stažení obrázku z kamery
        /// </summary>
        public void StahniNahled()
        {
            try
            {
                // A WebClient refuses a second async request while one is running, so the old one
                // is cancelled first. It stays busy until its handler has run, so the new request
                // gets a new client with the same proxy.
                if (klientNahled.IsBusy)
                {
                    klientNahled.CancelAsync();
                    klientNahled = new WebClient { Proxy = klientNahled.Proxy };
                    klientNahled.DownloadDataCompleted += new DownloadDataCompletedEventHandler(NahledStazen);
                }
                if (adresaNahledu != null)
                {
                    this.klientNahled.DownloadDataAsync(this.adresaNahledu);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("chyba - StahniNahled: " + e.Message);
            }
        }
        public void StahniPozadi()
        {
            try
            {
                if (klientPozadi.IsBusy)
                {
                    klientPozadi.CancelAsync();
                    klientPozadi = new WebClient { Proxy = klientPozadi.Proxy };
                    klientPozadi.DownloadDataCompleted += new DownloadDataCompletedEventHandler(PozadiStazeno);
                }
                if (adresaPozadi != null)
                {
                    this.klientPozadi.DownloadDataAsync(this.adresaPozadi);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("chyba - StahniPozadi: " + e.Message);
            }
        }

        /// <summary>
        /// handley asynchronního stažení
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PozadiStazeno(object sender, DownloadDataCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    // The picture stays tied to its MemoryStream, which is kept open here, unlike
                    // in NahledStazen.
                    pozadi = Image.FromStream(new MemoryStream(e.Result));
                }
                else
                {
                    // A failed download leaves Pozadi null, so KameraForm's polling treats this
                    // camera as not yet loaded until its wait of about five seconds runs out.
                    pozadi = null;
                }
            }
            catch (Exception)
            {
            }
        }
        private void NahledStazen(object sender, DownloadDataCompletedEventArgs e)
        {
            // A decoding failure is swallowed, and the previous picture is kept.
            try
            {
                if (e.Error == null)
                {
                    MemoryStream stream = new MemoryStream(e.Result);
                    // a copy, so that the image does not need the stream that is closed below
                    using (Image obrazek = Image.FromStream(stream))
                    {
                        // For example, a stream holding a valid JPEG gives an independent Bitmap,
                        // so closing the stream afterwards does not affect nahled.
                        nahled = new Bitmap(obrazek);
                    }
                    stream.Close();
                }
                else
                {
                    nahled = null;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// metody pro vyprázdnění uloženého pozadí. 
        /// zaručí, že obrázek nebude zbytečně načten stále do paměti
        /// </summary>
        public void VyprazdniNahled()
        {
            this.nahled = null;
        }
        /// <summary>
        /// After the composite is drawn, this reset lets the next refresh wait for a fresh download
        /// instead of reusing the old picture.
        /// </summary>
        public void VyprazdniPozadi()
        {
            this.pozadi = null;
        }

        /// <summary>
        /// property třídy
        /// </summary>
        public Image Pozadi
        {
            get
            {
                return pozadi;
            }
        }
        public Image Nahled
        {
            get
            {
                return nahled;
            }
        }
        /// <summary>
        /// Reading this property or AdresaNahledu requires the address to be set, which it is not
        /// when the camera type matched no enum value.
        /// </summary>
        public string AdresaPozadi
        {
            get
            {
                return adresaPozadi.ToString();
            }
        }
        public string AdresaNahledu
        {
            get
            {
                return adresaNahledu.ToString();
            }
        }
        public KameraInfo InformaceKamery
        {
            get
            {
                return info;
            }
        }
    }
}
