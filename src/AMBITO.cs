/*
 * Planning scopes an Invar project can take; FONDIARIO has its own significance bands.
 */
namespace InvarFVG
{
    public enum AMBITO
    {
        COMUNALE,
        INFRAREG,
        EDILIZIO,
        FONDIARIO
    }
}
