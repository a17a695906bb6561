using BRILAVIO.BriroVio.Client.Global;
using BaseApi = BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Core
{
	/// <summary>
	/// Предопределенный класс для реализации получения списка объектов (Конфигурация Sloupce) в базе, 
	/// связанных ссылкой со свойством "ReferenceGK" класса GlobalniKonfigurace
	/// </summary>
	[System.Serializable]
	public class KonfiguraceDataPack : BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack
	{
		protected override string GetPrvekAlias()
		{
			return "Konfigurace";
		}
		protected override object LoadData(System.Guid idUser)
		{
			Global.UserConfig result = null;

			// Two parent types are supported; any other parent leaves the result null.
			if (this.ParentRecord is BRILAVIO.BriroVio.Client.Core.Uzivatel)
			{
				result = new UzivatelClient().GetUserConfig((BRILAVIO.BriroVio.Client.Core.Uzivatel)base.ParentRecord);
			}

			// Checked after the user case, so if both tests matched this result would win; a
			// parent can only be one of them.
			if (this.ParentRecord is BRILAVIO.BriroVio.Client.Core.GlobalniKonfigurace)
			{
				result = new GlobalniKonfiguraceClient().GetUserConfig((BRILAVIO.BriroVio.Client.Core.GlobalniKonfigurace)base.ParentRecord);
			}
			
			return result;
		}
	}

}
