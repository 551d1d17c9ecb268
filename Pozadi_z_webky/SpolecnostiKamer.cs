/*
 * Camera providers, numbered implicitly from 0 for Humlnet to 4 for Vlastní.
 */
using System;

namespace Pozadi_z_webky
{
    [Flags]
    public enum  SpolecnostiKamer
    {
        Humlnet,
        ČHMÚ,
        Hydronet,
        Ostaní,
        Vlastní
        
    };

}
