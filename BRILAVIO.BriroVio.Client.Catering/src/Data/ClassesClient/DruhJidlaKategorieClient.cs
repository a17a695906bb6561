/*
 * Declares an empty internal class with no members or behaviour.
 */
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Catering.Data.ClassesClient
{
    class DruhJidlaKategorieClient
    {
    }
}
