using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Global;
using BaseApi = BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Core
{
	/// <summary>
	/// Предопределенный класс для реализации получения списка объектов (Роли Role) в базе, 
	/// связанных ссылкой со свойством "UzivatelGK" класса Uzivatel
	/// </summary>
	[System.Serializable]
	public class RoleDataPack : BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack
	{
		protected override string GetPrvekAlias()
		{
			return "sRole";
		}

		protected override object LoadData(System.Guid idUser)
		{
			List<BRILAVIO.BriroVio.Client.Core.Role> result = null;
			// Cast requires a Uzivatel parent, otherwise it throws.
			result = new UzivatelClient().GetRole((BRILAVIO.BriroVio.Client.Core.Uzivatel)base.ParentRecord);
		    // A null from the client becomes an empty list, so consumers can iterate without a
		    // null check.
		    if (result == null)
		    {
				result = new List<Role>();
		    }
			return result;
		}
	}

}
