/*
 * Loads the PristupovyKalendarPolozka list of a PristupovyKalendar parent record and checks it for
 * repeated dates. The serializable pack fetches the items through the PristupovyKalendarClient,
 * while the web client class validates the loaded list and reports duplicated dates in a message
 * box.
 */
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.BriroVio.Server.AccessService;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRILAVIO.BriroVio.Client.AccessWeb
{
	#region PristupovyKalendarPolozkaDataPack

	[Serializable]
	public class PristupovyKalendarPolozkaDataPack : WebEmbeddedDataPack
	{
		protected override String GetPrvekAlias()
		{
			return "PristupovyKalendarPolozka";
		}

		protected override Object LoadData(Guid idUser)
		{
			List<PristupovyKalendarPolozka> data = null;
			data = (new PristupovyKalendarService() as PristupovyKalendarClient).GetPolozky(this.ParentRecord as PristupovyKalendar);
			return data;
		}
	}

	#endregion PristupovyKalendarPolozkaDataPack

	#region PristupovyKalendarPolozkaDataPackWeb

	public class PristupovyKalendarPolozkaDataPackWeb : WebEmbeddedDataPackClient
	{
		protected override String GetPrvekAlias()
		{
			return "PristupovyKalendarPolozka";
		}

		/// <summary>
		/// Returns true only when no date repeats. Otherwise it fills the localized
		/// Access_Validation_PristupovyKalendar_Polozky format with the duplicated dates, shows it
		/// and returns false.
		/// </summary>
		public override Boolean ValidateData()
		{
			String strDuplicityDays = GetDuplicityDays();

			if (strDuplicityDays != String.Empty)
			{
				WebMessageBox.Show(String.Format(WebResourceManager.GetString("Access_Validation_PristupovyKalendar_Polozky"), strDuplicityDays));
			}

			return strDuplicityDays == String.Empty;
		}

		private String GetDuplicityDays()
		{
			// A missing pack or missing data gives an empty string, which ValidateData treats as
			// valid.
			if (this.DataPack == null || this.DataPack.Data == null)
				return String.Empty;

			List<PristupovyKalendarPolozka> data = this.DataPack.Data as List<PristupovyKalendarPolozka>;
			String sb = String.Empty;

			foreach (PristupovyKalendarPolozka record in data)
			{
				// Skips a record whose short date is already in the result, so a date held by
				// three items is listed once.
				if (sb.IndexOf(record.Datum.ToShortDateString()) >= 0)
					continue;

				// Datum values are compared as full DateTime values, so two items on the same day
				// with different times do not count as duplicates. For items dated A, A, B, C, C
				// the result is "A, C".
				if (data.Where(item => item.Datum == record.Datum).ToList().Count > 1)
				{
					sb += (sb == String.Empty ? String.Empty : ", ") + record.Datum.ToShortDateString();
				}
			}
			return sb;
		}
	}

	#endregion PristupovyKalendarPolozkaDataPackWeb
}
