using BaseApi = BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Core
{
	/// <summary>
	/// Предопределенный класс для реализации получения списка объектов (Информция о лицензии Systemd) в базе, 
	/// связанных ссылкой со свойством "ReferenceGK" класса GlobalniKonfigurace
	/// </summary>
	[System.Serializable]
	public class LicenceInfoDataPack : BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack
	{
		protected override string GetPrvekAlias()
		{
			// Alias identifying this pack; lookups by name depend on this exact string.
			return "Licence";
		}
		protected override object LoadData(System.Guid idUser)
		{
			Global.LicenceInfo result = null;
			// Cast throws for any parent other than GlobalniKonfigurace; a null result is passed
			// through.
			result = new GlobalniKonfiguraceClient().GetLicenceInfo((GlobalniKonfigurace)base.ParentRecord);
			return result;
		}
	}

}
