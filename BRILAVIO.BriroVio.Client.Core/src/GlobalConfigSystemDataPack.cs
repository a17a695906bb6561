using BaseApi = BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Core
{
	/// <summary>
	/// Предопределенный класс для реализации получения списка объектов (Глобальная конфигурация Systemd) в базе, 
	/// связанных ссылкой со свойством "ReferenceGK" класса GlobalniKonfigurace
	/// </summary>
	[System.Serializable]
	public class GlobalConfigSystemDataPack : BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack
	{
		protected override string GetPrvekAlias()
		{
			// Alias identifying this pack; lookups by name depend on this exact string.
			return "GlobalConfigSystem";
		}
		protected override object LoadData(System.Guid idUser)
		{
			GlobalConfigSystem result = null;
			// Parent must be GlobalniKonfigurace or the cast throws; a null from the client is
			// returned unchanged.
			result = new GlobalniKonfiguraceClient().GetGlobalConfigSystem((GlobalniKonfigurace)base.ParentRecord);
			return result;
		}
	}
}
