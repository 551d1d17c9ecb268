/*
 * Declares an internal contract of two parameterless void operations that implementing types must
 * supply.
 */
namespace Pozadi_z_webky
{
    interface IZakladniObjekt
    {
        void NastavPozadi();
        void NacistNahled();
    }
}
