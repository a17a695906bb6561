using System.Collections.Generic;
using BaseApi = BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Core
{
	/// <summary>
	/// Предопределенный класс для реализации получения списка объектов (Агенды Sloupce) в базе, 
	/// связанных ссылкой со свойством "AgendaGK" класса GlobalniKonfigurace
	/// </summary>
	[System.Serializable]
	public class AgendaPrvekConfigDataPack : BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack
	{
		protected override string GetPrvekAlias()
		{
			// Alias under which this pack is known; changing it breaks lookups that use the name.
			return "Columns";
		}

		protected override object LoadData(System.Guid idUser)
		{
			List<AgendaPrvekConfig> result = null;
			// The cast throws if the parent is not GlobalniKonfigurace, so this pack only fits
			// that parent type.
			result = new GlobalniKonfiguraceClient().GetColumns((GlobalniKonfigurace)base.ParentRecord);
			return result;
		}
	}

}
