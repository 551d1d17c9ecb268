using System;

namespace Pozadi_z_webky
{
    [Serializable]
    public class HydronetKamera : Kamera
    {
        private System.ComponentModel.IContainer components = null;

        public HydronetKamera()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Deserialization constructor. The key names must match the stored entries;
        /// "StridatKameru" feeds StridaniKamery and "PolohaKamery" feeds Souradnicekamery.
        /// </summary>
        private HydronetKamera(System.Runtime.Serialization.SerializationInfo serInfo, System.Runtime.Serialization.StreamingContext context)
        {
            this.NazevKamery = serInfo.GetString("NazevKamery");
            this.AdresaKamery = serInfo.GetString("AdresaKamery");
            this.AdresaNahledu = serInfo.GetString("AdresaNahledu");
            this.StridaniKamery = serInfo.GetBoolean("StridatKameru");
            this.Location = (System.Drawing.Point)serInfo.GetValue("Pozice", typeof(System.Drawing.Point));
            this.Souradnicekamery = (System.Drawing.PointF)serInfo.GetValue("PolohaKamery", typeof(System.Drawing.PointF));
        }

        /// <summary>
        /// Stáhne aktuální obrázek kamery.
        /// </summary>
        public override void Pozadi()
        {
            try
            {
                Uri adr = null;
                // The segments "lysa", "polesi" and "Fotky_Hydro" get only "_now.jpg"; any other
                // segment gets "_1600x1200_now.jpg". An address with fewer than four pieces throws
                // IndexOutOfRangeException, and the catch below absorbs it.
                if (AdresaKamery.Split('/')[3] == "lysa" || AdresaKamery.Split('/')[3] == "polesi" || AdresaKamery.Split('/')[3] == "Fotky_Hydro")
                {
                    adr = new Uri(AdresaKamery + "_now.jpg");
                }
                else
                {
                    adr = new Uri(AdresaKamery + "_1600x1200_now.jpg");
                }
                StahniPozadi(adr);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Vrací adresu náhledu kamery.
        /// </summary>
        /// <returns>Uri na náhled kamery</returns>
        public override Uri DejAdresuNahledu()
        {
            Uri adr = null;
            // An empty AdresaNahledu derives the preview from AdresaKamery plus "_now_ct.jpg".
            // Otherwise AdresaNahledu is the base, and it gets the plain "_now.jpg" suffix only
            // when AdresaKamery's fourth piece is "polesi". That piece is inspected only in this
            // non-empty case.
            if (AdresaNahledu == "")
            {
                adr = new Uri(AdresaKamery + "_now_ct.jpg");
            }
            else if (AdresaKamery.Split('/')[3] == "polesi")
            {
                adr = new Uri(AdresaNahledu + "_now.jpg");
            }
            else
            {
                adr = new Uri(AdresaNahledu + "_now_ct.jpg");
            }
            return adr;
        }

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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
