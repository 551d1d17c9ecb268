/*
 * Camera mode with explicit values: Den 0, Noc 1, Stále 2.
 */
using System;

namespace Pozadi_z_webky
{
    [Flags]
    public enum  RezimKamery
    {
        Den = 0,
        Noc = 1,
        Stále = 2
      
    };
}
