/*
 * Declares the application-wide client calls (licence, user settings, agenda columns, record
 * visibility) as virtual members of a MarshalByRefObject. Every body here only throws
 * NotImplementedException, so each call works only through an override, and calling this type's
 * own members fails at once. Most signatures use types from BaseObjects, but LicenceInfo is the
 * serializable class in this namespace, so it returns by value.
 */
using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
	/// <summary>
	/// Třída pro volání funkcí na serveru na úrovni celé aplikace
	/// </summary>
	public class CommonClient : MarshalByRefObject
	{
		// Členy přepisuje CommonService na serveru; přes remoting proxy volání doběhne až k ní.
		public virtual LicenceExecResult LicenceCheck(out List<string> outOfLimitParams) { throw new NotImplementedException(); }
		/// <summary>
		/// The method has the same name as its return type LicenceInfo, which C# allows.
		/// </summary>
		public virtual LicenceInfo LicenceInfo() { throw new NotImplementedException(); }
		public virtual List<string> GetLicencedAgendy() { throw new NotImplementedException(); }
		public virtual void RefreshLicencedAgendy() { throw new NotImplementedException(); }
		public virtual void RefreshColumnsCache() { throw new NotImplementedException(); }
		/// <summary>
		/// An override must assign aktivacniCislo on every path that returns normally, as C#
		/// requires for out parameters.
		/// </summary>
		public virtual bool GetLicenseActivationId(out string aktivacniCislo) { throw new NotImplementedException(); }
		public virtual void LicenceAktivacniCisloSet(Guid idUzivatel, string aktivacniCislo) { throw new NotImplementedException(); }
		public virtual void LicDeaktiv() { throw new NotImplementedException(); }
		public virtual DateTime GetSystemTime() { throw new NotImplementedException(); }
		/// <summary>
		/// This pairs with SetUserConfig, which keys the same UserConfig by idUser but takes the
		/// user id as its last argument.
		/// </summary>
		public virtual UserConfig GetUserConfig(Guid idUser) { throw new NotImplementedException(); }
		public virtual void SetUserConfig(UserConfig userConfig, Guid idUser) { throw new NotImplementedException(); }
		public virtual bool UserPasswordChange(Guid idUser, string passwordCurrent, string passwordNew) { throw new NotImplementedException(); }
		/// <summary>
		/// Like LicenceCheck, it returns a LicenceExecResult and hands the list back through
		/// outOfLimitParams, which any override must assign.
		/// </summary>
		public virtual LicenceExecResult LicenceUpdate(Guid idUzivatel, string content, LicenceDownlodType type, out List<string> outOfLimitParams) { throw new NotImplementedException(); }
		public virtual string LicenceUpdateRequestString(string aktivacniCislo) { throw new NotImplementedException(); }
		public virtual string GetRequestParamsString() { throw new NotImplementedException(); }
		public virtual List<string> GetAgendaDataPackSloupce(int agendaId) { throw new NotImplementedException(); }
		/// <summary>
		/// It has the same signature as GetAgendaDataPackSloupce, so callers choose between the two
		/// only by name.
		/// </summary>
		public virtual List<string> GetAgendaDataPackSloupceForCopy(int agendaId) { throw new NotImplementedException(); }
		/// <summary>
		/// Unlike the two column-name calls above, it also takes idUser and returns AgendaPrvekItem
		/// objects rather than strings.
		/// </summary>
		public virtual List<AgendaPrvekItem> GetAgendaSloupecAll(int agendaId, Guid idUser) { throw new NotImplementedException(); }
		public virtual bool CanUserViewObject(Guid idRecord, Guid idUser, int idAgenda) { throw new NotImplementedException(); }
	}
}
