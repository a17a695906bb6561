/*
 * Names the numbers 0 to 3 Neutral, Insert, Update and Delete, the same numbering the TypSloupce
 * comment gives for record types.
 */
namespace BRILAVIO.BriroVio.Client.ImportExport
{
    public enum TypPrvku
    {
        Neutral = 0,
        Insert = 1,
        Update = 2,
        Delete = 3
    }
}
