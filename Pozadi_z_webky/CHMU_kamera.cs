/*
 * A Kamera whose image addresses are built from AdresaKamery by adding a suffix. Pozadi downloads
 * the full image at AdresaKamery plus ".jpg" through StahniPozadi. DejAdresuNahledu returns the
 * preview address and falls back to a "_small.jpg" suffix when no preview address is stored. The
 * private constructor rebuilds the control's settings from serialized values.
 */
using System;

namespace Pozadi_z_webky
{
    [Serializable]
    public class CHMU_kamera : Kamera
    {
        private System.ComponentModel.IContainer components = null;

        public CHMU_kamera()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Deserialization constructor. Each key read here, for example "StridatKameru" for
        /// StridaniKamery and "Pozice" for Location, must be present in the SerializationInfo, or
        /// the Get call throws.
        /// </summary>
        private CHMU_kamera(System.Runtime.Serialization.SerializationInfo serInfo, System.Runtime.Serialization.StreamingContext context)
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
            // Any exception, including one from the Uri constructor for a malformed address, is
            // caught and dropped, so callers never see a failed download.
            try
            {
                Uri adr = new Uri(AdresaKamery + ".jpg");
                StahniPozadi(adr);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Vrací adresu náhledu.
        /// </summary>
        /// <returns>Uri na náhled kamery</returns>
        public override Uri DejAdresuNahledu()
        {
            Uri adr = null;
            // Only an empty string selects the derived preview. For example, AdresaKamery
            // ".../cam1" gives ".../cam1_small.jpg"; any other AdresaNahledu is used exactly as
            // stored.
            if (AdresaNahledu == "")
            {
                adr = new Uri(AdresaKamery + "_small.jpg");
            }
            else
            {
                adr = new Uri(AdresaNahledu);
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
