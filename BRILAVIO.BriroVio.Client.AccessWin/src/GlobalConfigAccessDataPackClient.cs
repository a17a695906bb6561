/*
 * Embedded data-pack client whose only customization is returning the alias GlobalConfigAccess to
 * its base.
 */
using System;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    [Serializable()]
    public class GlobalConfigAccessDataPackClient : EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "GlobalConfigAccess";
        }
    }
}
