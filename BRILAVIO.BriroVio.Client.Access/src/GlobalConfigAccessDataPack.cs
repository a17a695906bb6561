/*
 * Embedded data pack under the alias GlobalConfigAccess that fetches the global configuration for
 * its parent GlobalniKonfigurace through PristupPravoClient.
 */
using System;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;

namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]

    public class GlobalConfigAccessDataPack : EmbeddedDataPack
    {

        protected override string GetPrvekAlias()
        {
            return "GlobalConfigAccess";
        }

        protected override object LoadData(Guid idUser)
        {
            GlobalniKonfigurace data = null;
                data = new PristupPravoClient().GetGlobalConfig((BRILAVIO.BriroVio.Client.Core.GlobalniKonfigurace)ParentRecord);
            // A null result from the client is replaced by a new GlobalniKonfigurace, so this pack
            // returns an object rather than null.
            if (data == null)
            {
                data = new GlobalniKonfigurace();
            }
            return data;
        }    
    }
}
