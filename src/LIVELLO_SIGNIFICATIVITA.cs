/*
 * Significance levels Invar computes; the values ending in _F are the FONDIARIO scope's bands.
 */
namespace InvarFVG
{
    public enum LIVELLO_SIGNIFICATIVITA
    {
        TRASCURABILE,
        CONTENUTO,
        MODERATO,
        MEDIO,
        ELEVATO1,
        ELEVATO2,
        MOLTO_ELEVATO,
        TRASCURABILE_F,
        MODERATO_F,
        MEDIO_F,
        ELEVATO_F
    }
}
