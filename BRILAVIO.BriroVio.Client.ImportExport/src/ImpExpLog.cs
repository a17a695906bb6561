/*
 * Records one run as an EditRecord under agenda code KodAgenda.ImpExpLog: the batch and definition
 * it concerns, an overall error text, the record and error counts, and per-item details. The
 * details are held as a LogData object that is stored as XML text in the log field. LogData parses
 * that text on its first read, and assigning LogData or calling Serialize writes the text back.
 * Code that edits the returned LogData in place must call LogData.Serialize and then this
 * Serialize before the Log text is saved.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using System.Xml.Serialization;
using System.IO;

namespace BRILAVIO.BriroVio.Client.ImportExport
{
    [Serializable]
    public class ImpExpLog : EditRecord
    {
        #region - Promenne -

        private LogData logData;
        private ImpExpDavka dpImpExpDavka;
        private ImpExpDefinice dpImpExpDefiniceDavky;
        private string celkovaChyba;
        private int pocetZaznamu;
        private int pocetChyby;
        private string log;
        
        #endregion

        /// <summary>
        /// Parses log only while no object is held, so once LogData has been read, a later
        /// assignment to Log is not picked up here. An empty or null log yields a new, empty
        /// LogData.
        /// </summary>
        public LogData LogData
        {
            get
            {
                if (this.logData == null && !string.IsNullOrEmpty(log))
                {
                    System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(LogData));
                    this.logData = (LogData)x.Deserialize(new StringReader(log));
                }
                if (this.logData == null) this.logData = new LogData();
                return this.logData; 
            }
            // Assigning a different object rewrites log at once. Assigning null clears log, and
            // the next read then returns a fresh empty LogData.
            set 
            { 
                if (this.logData != value)
                {
                    this.logData = value;
                    Serialize();
                }
            }
        }

        /// <summary>
        /// Writes the log field directly rather than through the Log property, so no
        /// PropertyChanged("Log") is raised.
        /// </summary>
        public void Serialize()
        {
            if (logData != null)
            {
                System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(LogData));
                StringWriter sw = new StringWriter();
                x.Serialize(sw, logData);
                log = sw.ToString();
            }
            else
            {
                log = null;
            }
        }

        #region - Konstruktory -
		
		public ImpExpLog(Guid id)
			:base((int)KodAgenda.ImpExpLog, id)
		{
			OnConstructor();
		}
		
		public ImpExpLog(Guid id, DateTime casZmeny, Guid idZmenil, string zmenil, bool history)
			: base((int)KodAgenda.ImpExpLog, id, casZmeny, idZmenil, zmenil, history)
		{
			OnConstructor();
		}

		/// <summary>
		/// Nový záznam logu běhu s časem a autorem běhu (ImpExpModuleService, ImpExpAutomat).
		/// </summary>
		public ImpExpLog(Guid id, DateTime casZmeny, Guid idZmenil)
			: this(id, casZmeny, idZmenil, null, false)
		{
			// The author name is passed as null and history as false. IsNew is set after the base
			// constructor and OnConstructor have run.
			IsNew = true;
		}

		#endregion

		#region - Properties -

		public virtual ImpExpDavka DpImpExpDavka
		{
			get { return this.dpImpExpDavka; }
			set
			{
				if (this.dpImpExpDavka != value)
				{
					this.dpImpExpDavka = value;
					base.PropertyChanged("DpImpExpDavka");
				}
			}
		}

		public virtual ImpExpDefinice DpImpExpDefiniceDavky
		{
			get { return this.dpImpExpDefiniceDavky; }
			set
			{
				if (this.dpImpExpDefiniceDavky != value)
				{
					this.dpImpExpDefiniceDavky = value;
					base.PropertyChanged("DpImpExpDefiniceDavky");
				}
			}
		}
		
		public virtual string CelkovaChyba
		{
			get { return this.celkovaChyba; }
			set
			{
				if (this.celkovaChyba != value)
				{
					this.celkovaChyba = value;
					base.PropertyChanged("CelkovaChyba");
				}
			}
		}
		
		public virtual int PocetZaznamu
		{
			get { return this.pocetZaznamu; }
			set
			{
				if (this.pocetZaznamu != value)
				{
					this.pocetZaznamu = value;
					base.PropertyChanged("PocetZaznamu");
				}
			}
		}
		
		public virtual int PocetChyby
		{
			get { return this.pocetChyby; }
			set
			{
				if (this.pocetChyby != value)
				{
					this.pocetChyby = value;
					base.PropertyChanged("PocetChyby");
				}
			}
		}
		
		public virtual string Log
		{
			get { return this.log; }
			set
			{
				if (this.log != value)
				{
					this.log = value;
					base.PropertyChanged("Log");
				}
			}
		}

		#endregion
		
		/// <summary>
		/// The text passed on is empty, so the description consists only of what SpecialDescription
		/// adds.
		/// </summary>
		public override string GetDescription()
		{
			string s = string.Format("");
			return SpecialDescription(s);
		}
	}
}
