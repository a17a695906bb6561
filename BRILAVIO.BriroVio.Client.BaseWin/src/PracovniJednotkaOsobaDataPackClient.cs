/*
 * Embedded data-pack client bound to the "dpClenJednotky" element, with all other behaviour
 * inherited from EmbeddedDataPackClient.
 */
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    public class PracovniJednotkaOsobaDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "dpClenJednotky";
        }
    }
}
