/*
 * Embedded data pack under the alias OsobaBiometrie that loads the OsobaOtisky data of its parent
 * Osoba through PristupPravoClient.
 */
using System;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]

    public class OsobaBiometrieDataPack : EmbeddedDataPack
    {

        protected override string GetPrvekAlias()
        {
            return "OsobaBiometrie";
        }

        protected override object LoadData(Guid idUser)
        {
            OsobaOtisky data = null;
                data = new PristupPravoClient().GetBiometrie((Osoba)ParentRecord);
            // A null result is replaced by an empty OsobaOtisky, so callers get an object even
            // when the client finds nothing.
            if (data == null)
            {
                data = new OsobaOtisky();
            }
            return data;
        }    
    }
}
