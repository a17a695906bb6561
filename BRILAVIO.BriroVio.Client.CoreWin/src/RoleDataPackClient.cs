/*
 * Client for the "sRole" pack. When its role data changes, it hands the new role list to the
 * sibling AgendaPravoDataPack on the same parent record and flags that pack, so inherited rights
 * are recomputed. A parent with no such pack is left alone.
 */
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    public class RoleDataPackClient: EmbeddedDataPackClient
    {
        protected override string GetPrvekAlias()
        {
            return "sRole";
        }

        /// <summary>
        /// Změněné role uživatele: práva agend záznamu zdědí jejich práva, až se znovu zobrazí.
        /// </summary>
        protected override void OnEmbeddedControlDataChange(IEmbeddedControl embeddedControl)
        {
            Core.AgendaPravoDataPack prava = DataPack.ParentRecord.EmbeddedDataPacks.OfType<Core.AgendaPravoDataPack>().FirstOrDefault();
            if (prava == null) { return; }
            prava.DataRole = (List<Core.Role>)DataPack.Data;
            prava.AgendaPravoInheritToHandle = true;
        }
    }
}
