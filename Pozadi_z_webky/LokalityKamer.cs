/*
 * Camera regions; members take implicit values counting up from 0 for Krkonoše to 13 for
 * Východní_čechy.
 */
using System;

namespace Pozadi_z_webky
{
    [Flags]
    public enum LokalityKamer
    {
        Krkonoše,
        Jizerské_hory,
        Beskydy,
        České_středohoří,
        Západní_čechy,
        Střední_čechy,
        Morava,
        Praha,
        Ostatní,
        Severní_Čechy,
        Jižní_Čechy,
        Vysočina,
        Šumava,
        Východní_čechy
    };


    
}
