/*
 * Holds the settings of one camera entry: its company type, locality, name, address, optional
 * preview address, active flag, coordinates and switching mode. Each value is exposed through a
 * plain get/set property with no validation. The constructor overloads differ only in which values
 * they take, and the rest get defaults. The class is marked serializable so that whole instances,
 * including the PointF coordinates, can be persisted by runtime serialization.
 */
using System;
using System.Drawing;

namespace Pozadi_z_webky
{
    /// <summary>
    /// Runtime serializers store the private fields below by name, so renaming or removing one can
    /// stop previously saved instances from loading.
    /// </summary>
    [Serializable]
    public class KameraInfo
    {
        private string Nazev;
        private string Nahled;
        private string Adresa;
        private bool Aktivni;
        private LokalityKamer Lokalita;
        private SpolecnostiKamer Typ;
        private PointF souradnice;
        private RezimKamery Rezim;

        /// <summary>
        /// Without a preview address, Nahled becomes an empty string rather than null. Coordinates
        /// start at the origin (0, 0), and the entry starts inactive.
        /// </summary>
        public KameraInfo(SpolecnostiKamer Typ, LokalityKamer Lokalita, string Nazev, string Adresa, RezimKamery Rezim)
        {
            this.Typ = Typ;
            this.Lokalita = Lokalita;
            this.Adresa = Adresa;
            this.Nahled = "";
            this.Nazev = Nazev;
            this.Aktivni = false;
            this.souradnice = new PointF(0, 0);
            this.Rezim = Rezim;
        }
        
        /// <summary>
        /// Keeps the given preview address; coordinates still start at (0, 0) and the entry starts
        /// inactive.
        /// </summary>
        public KameraInfo(SpolecnostiKamer Typ, LokalityKamer Lokalita, string Nazev, string Adresa, string AdresaNahledu, RezimKamery Rezim)
        {
            this.Typ = Typ;
            this.Lokalita = Lokalita;
            this.Adresa = Adresa;
            this.Nahled = AdresaNahledu;
            this.Nazev = Nazev;
            this.Aktivni = false;
            this.souradnice = new PointF(0, 0);
            this.Rezim = Rezim;
        }

        /// <summary>
        /// Takes explicit coordinates, but the preview address is still an empty string.
        /// </summary>
        public KameraInfo(SpolecnostiKamer Typ, LokalityKamer Lokalita, string Nazev, string Adresa, RezimKamery Rezim, PointF souradnice)
        {
            this.Typ = Typ;
            this.Lokalita = Lokalita;
            this.Adresa = Adresa;
            this.Nahled = "";
            this.Nazev = Nazev;
            this.Aktivni = false;
            this.souradnice = souradnice;
            this.Rezim = Rezim;
        }

        /// <summary>
        /// Sets every field except the active flag, which starts false.
        /// </summary>
        public KameraInfo(SpolecnostiKamer Typ, LokalityKamer Lokalita, string Nazev, string Adresa, string AdresaNahledu, RezimKamery Rezim, PointF souradnice)
        {
            this.Typ = Typ;
            this.Lokalita = Lokalita;
            this.Adresa = Adresa;
            this.Nahled = AdresaNahledu;
            this.Nazev = Nazev;
            this.Aktivni = false;
            this.souradnice = souradnice;
            this.Rezim = Rezim;
        }
        

        /// <summary>
        /// Only this overload takes the active flag. It sets neither Nahled nor Rezim, so
        /// AdresaNahledu returns null instead of an empty string, and RezimStridaniKamery returns
        /// the enum's zero value until they are assigned.
        /// </summary>
        public KameraInfo(SpolecnostiKamer Typ, LokalityKamer Lokalita, string Nazev, string Adresa, bool Aktivni)
        {
            this.Typ = Typ;
            this.Lokalita = Lokalita;
            this.Adresa = Adresa;
            this.Nazev = Nazev;
            this.Aktivni = Aktivni;
            this.souradnice = new PointF(0, 0);
        }

        public SpolecnostiKamer TypKamery
        {
            set
            {
                this.Typ = value;
            }
            get
            {
                return this.Typ;
            }
        }
        public LokalityKamer LokalitaKamery
        {
            set
            {
                this.Lokalita = value;
            }
            get
            {
                return this.Lokalita;
            }
        }

        public string NazevKamery
        {
            set
            {
                this.Nazev = value;
            }
            get
            {
                return this.Nazev;
            }
        }
        public string AdresaKamery
        {
            set
            {
                this.Adresa = value;
            }
            get
            {
                return this.Adresa;
            }
        }
        public string AdresaNahledu
        {
            set
            {
                this.Nahled = value;
            }
            get
            {
                return this.Nahled;
            }
        }

        public bool AktivniKamera
        {
            set
            {
                this.Aktivni = value;
            }
            get
            {
                return this.Aktivni;
            }
        }

        /// <summary>
        /// PointF is a struct, so the getter returns a copy. Changing X or Y on that copy leaves
        /// the stored coordinates unchanged; assign a whole new PointF instead.
        /// </summary>
        public PointF SouradniceKamery
        {
            get
            {
                return this.souradnice;
            }
            set
            {
                this.souradnice = value;
            }
        }

        public RezimKamery RezimStridaniKamery
        {
            get { return this.Rezim; }
            set { this.Rezim = value; }
        }
    }
}
