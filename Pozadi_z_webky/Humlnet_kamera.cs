/*
 * Represents one webcam as a Kamera whose wallpaper and preview images are fetched from URLs built
 * on AdresaKamery. Pozadi picks a size suffix from the primary screen, appends ".jpg" and a
 * timestamp query, and hands the URI to the inherited StahniPozadi. Any failure there is
 * swallowed. DejAdresuNahledu returns the explicit AdresaNahledu when one is set, and otherwise
 * the 640x480 image. The private constructor rebuilds an instance from binary serialization data
 * and does not run InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using Pozadi_z_webky.Properties;
using System.Xml.Schema;

namespace Pozadi_z_webky
{
    [Serializable]
    public class Humlnet_kamera : Kamera
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// 
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Instances made by the deserialization constructor skip InitializeComponent, so
            // components stays null for them and this check is needed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion

        /// <summary>
        /// Konstruktor bez parametrů
        /// </summary>
        public Humlnet_kamera()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor pro deserialzaci
        /// </summary>
        /// <param name="serInfo">informace o serializační třídě</param>
        /// <param name="context">informace o kontextu streamu</param>
        Humlnet_kamera(SerializationInfo serInfo, StreamingContext context)
        {
            // Each key must be present in the SerializationInfo, or the getter throws
            // SerializationException. The switching flag is read from "StridatKameru", and the two
            // locations from "Pozice" and "PolohaKamery".
            NazevKamery = serInfo.GetString("NazevKamery");
            AdresaKamery = serInfo.GetString("AdresaKamery");
            AdresaNahledu = serInfo.GetString("AdresaNahledu");
            StridaniKamery = serInfo.GetBoolean("StridatKameru");
            this.Location = (Point)serInfo.GetValue("Pozice", typeof(Point));
            Souradnicekamery = (PointF)serInfo.GetValue("PolohaKamery", typeof(PointF));
        }

        /// <summary>
        /// Stažení a uložení obrázku na ploše uživatele.
        /// </summary>
        public override void Pozadi()
        {
            try
            {
                String rozliseni = "1600x1200";
                // Landscape screens choose the size by height, and portrait or square ones by
                // width. For 1920x1080, height 1080 is over 768 but within 1200, giving
                // "1600x1200". Rotated to 1080x1920, width 1080 is over 1024 but within 1600,
                // giving the same size.
                if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
                {
                    if (Screen.PrimaryScreen.Bounds.Height <= 768)
                    {
                        rozliseni = "1024x768";
                    }
                    else if (Screen.PrimaryScreen.Bounds.Height <= 1200)
                    {
                        rozliseni = "1600x1200";
                    }
                    else
                    {
                        rozliseni = "2048x1536";
                    }
                }
                else
                {
                    if (Screen.PrimaryScreen.Bounds.Width <= 1024)
                    {
                        rozliseni = "1024x768";
                    }
                    else if (Screen.PrimaryScreen.Bounds.Width <= 1600)
                    {
                        rozliseni = "1600x1200";
                    }
                    else
                    {
                        rozliseni = "2048x1536";
                    }
                }
                // The file-time query makes every request URL different. If AdresaKamery does not
                // form an absolute URI, this constructor throws, and the empty catch hides it.
                Uri adr = new Uri(AdresaKamery + rozliseni + ".jpg?" + DateTime.Now.ToFileTime());
                StahniPozadi(adr);
            }
            catch (Exception)
            {
                
                
            }
        }

        /// <summary>
        /// Metoda vrací url adresu náhledu obrázku
        /// </summary>
        /// <returns></returns>
        public override Uri DejAdresuNahledu()
        {
            Uri adresaNahledu = null;
            if (AdresaNahledu == "")
            {
                // Only the empty string takes this branch. The generated preview URL gets a fresh
                // timestamp query, just like the wallpaper URL.
                adresaNahledu = new Uri(AdresaKamery + "640x480.jpg?" + DateTime.Now.ToFileTime());
            }
            else
            {
                adresaNahledu = new Uri(AdresaNahledu);
            }
            
            
            return adresaNahledu;
        }
    }
}
