using System.Collections.Generic;
using BRILAVIO.BriroVio.Client.Global;
using BaseApi = BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Core
{
	/// <summary>
	/// Предопределенный класс для реализации получения списка объектов (Uzivatele Uzivatel) в базе, 
	/// связанных ссылкой со свойством "RoleGK" класса Role
	/// </summary>
	[System.Serializable]
	public class UzivateleDataPack : BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack
	{
		protected override string GetPrvekAlias()
		{
			return "sUzivatele";
		}

		protected override object LoadData(System.Guid idUser)
		{
			List<BRILAVIO.BriroVio.Client.Core.Uzivatel> result = null;
			// Cast requires a Role parent, otherwise it throws.
			result = new RoleClient().GetUzivatele((BRILAVIO.BriroVio.Client.Core.Role)base.ParentRecord);
			// A null from the client becomes an empty list, so a role without users yields an
			// iterable, empty result.
			if (result == null)
			{
				result = new List<BRILAVIO.BriroVio.Client.Core.Uzivatel>();
			}
			return result;
		}
	}

}
