/*
 * Eight-member enum numbered 1 to 8, so its default value 0 names no member.
 */
namespace BRILAVIO.BriroVio.Client.Catering
{
    public enum DruhPokrmuEnum
    {
        HlavniJidlo = 1,
        Priloha = 2,
        Polevka = 3,
        Dezert = 4,
        Salat = 5,
        Napoj = 6,
        Ostatni = 7,
        Pridavek = 8
    }
}
