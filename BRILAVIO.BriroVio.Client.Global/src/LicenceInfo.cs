/*
 * Holds licence details as a serializable value. The full constructor stores eight fields and then
 * runs the base initialisation hook, and the parameterless constructor builds demo mode through
 * it. ToString flattens everything into one pipe-separated line, with empty fields for missing
 * values.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
    [Serializable]
    public class LicenceInfo : BaseObject
    {
		/// <summary>
		/// Setters are private, so values are fixed once the constructor finishes.
		/// </summary>
		public string LicenseType { get; private set; }
		public string LicenseVersion { get; private set; }
        public string LicenseNumber { get; private set; }
        public string Type { get; private set; }
        public string Owner { get; private set; }
        public DateTime? ProductExpiration { get; private set; }
        public DateTime? UpdatesExpiration { get; private set; }
        public DateTime? SupportExpiration { get; private set; }

        /// <summary>
        /// No licence (demo mode): empty texts, no dates.
        /// </summary>
        public LicenceInfo() : this(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, null, null, null) { }

        /// <summary>
        /// Stores the arguments as given with no checks; null strings and null dates are kept and
        /// only turned into empty text when formatting.
        /// </summary>
        public LicenceInfo(string licenseType, string licenseVersion, string licenseNumber, string type, string owner, DateTime? productExpiration, DateTime? updatesExpiration, DateTime? supportExpiration)
		{
			this.LicenseType = licenseType;
			this.LicenseVersion = licenseVersion;
            this.LicenseNumber = licenseNumber;
            this.Type = type;
            this.Owner = owner;
            this.ProductExpiration = productExpiration;
            this.UpdatesExpiration = updatesExpiration;
            this.SupportExpiration = supportExpiration;

			// Called last so the base hook sees every property already assigned.
			OnConstructor();
		}

        public override string ToString()
        {
            // Eight fields always give seven pipes, so the demo instance yields just "|||||||".
            // Dates use ToLongDateString, so their text follows the current culture.
            return string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}",
                string.IsNullOrEmpty(LicenseType) ? string.Empty : LicenseType,
				string.IsNullOrEmpty(LicenseVersion) ? string.Empty : LicenseVersion,
				string.IsNullOrEmpty(LicenseNumber) ? string.Empty : LicenseNumber,
                string.IsNullOrEmpty(Type) ? string.Empty : Type,
                string.IsNullOrEmpty(Owner) ? string.Empty : Owner,
                !ProductExpiration.HasValue ? string.Empty : ProductExpiration.Value.ToLongDateString(),
                !UpdatesExpiration.HasValue ? string.Empty : UpdatesExpiration.Value.ToLongDateString(),
                !SupportExpiration.HasValue ? string.Empty : SupportExpiration.Value.ToLongDateString());
        }
    }
}
