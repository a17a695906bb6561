/*
 * Embedded data pack under the alias MessengerDefinice that loads the definition of its parent
 * Messenger through MessengerClient.
 */
using System;
using System.Xml.Serialization;
using BRILAVIO.BriroVio.Client.BaseObjects;


namespace BRILAVIO.BriroVio.Client.Access
{
    [Serializable]

    public class MessengerDefiniceDataPack : EmbeddedDataPack
    {

        protected override string GetPrvekAlias()
        {
            return "MessengerDefinice";
        }

        protected override object LoadData(Guid idUser)
        {
            MessengerDefinice data = null;
                // This pack passes idUser to the client along with the parent Messenger.
                data = new MessengerClient().GetDefinice((Messenger)ParentRecord, idUser);
            return data;
        }    
    }
}
