using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using NLog;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace BRILAVIO.BriroVio.Client.GlobalWin;

/// <summary>
/// Centralni aplikacni manazer
/// </summary>
public class AppManager
{
	/// <summary>
	/// Created on first read of ObjectAM. The constructor subscribes to FormManager.ObjectFM, so
	/// reading this also creates that instance.
	/// </summary>
	private static AppManager _ObjectAM;

	/// <summary>
	/// Instance aplikacniho manazera
	/// </summary>
	public static AppManager ObjectAM
	{
		get
		{
			if (_ObjectAM == null)
            {
                _ObjectAM = new AppManager();
            }

            return _ObjectAM;
		}
		// Only null is stored here. Assigning null drops the instance, and the next read creates a
		// fresh AppManager.
		set
		{
			if (value == null)
				_ObjectAM = value;
		}
	}

	/// <summary>
	/// Identifikator uzivatele
	/// </summary>
	public Guid IdUser { get; set; }

    /// <summary>
    /// Assigned by callers; nothing in this class reads it.
    /// </summary>
    public Guid? IdOsoba { get; set; }


    /// <summary>
	/// Událost vyvolaná po ukončení editačního dialogu
	/// </summary>
	public event EditRecordExecutedEventHandler EditRecordExecuted;
	
	/// <summary>
	/// Událost vyvolaná po změně jazyka aplikace
	/// </summary>
	public event System.EventHandler LanguageChanged;

	/// <summary>
	/// Událost vyvolaná ve chvíli, kdy se změnily globální oprávnění
	/// </summary>
	public event System.EventHandler NavigatorDataExplicitChanged;

	/// <summary>
	/// Událost vyvolaná ve chvíli, kdy se změnila kompetence uživatele
	/// </summary>
	public event System.EventHandler CompetenceDataChanged;

	/// <summary>
	/// Událost vyvolaná ve chvíli, kdy se změnila licence
	/// </summary>
	public event System.EventHandler LicenceChanged;	

	/// <summary>
	/// Událost vyvolaná ve chvíli, kdy jsou vyčištěny posledně zadané prvky sekcí
	/// </summary>
	public event System.EventHandler NavigatorLastCleared;


	/// <summary>
	/// Uživatelská konfigurace
	/// </summary>
	private UserConfig userConfig = null;

    /// <summary>
    /// Reprezentuje jazyk, který v danou chvíli aplikace používá.
    /// Implicitně se používá jazyk nastavený v uživatelské konfiguraci (viz. <see cref="UserConfig"/>).
    /// </summary>
    public string CurrentLanguage
	{
		get
		{
            return Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
		}
	}

	/// <summary>
	/// Holds the numeric value of the last applied ApplicationLanguage. It starts at -1 so the
	/// first ApplyLanguage always sets a culture.
	/// </summary>
	int lastLanguage = -1;
    /// <summary>
    /// Indexed by the numeric value of ApplicationLanguage, so the order must match that enum. A
    /// value outside 0..4 throws IndexOutOfRangeException in ApplyLanguage.
    /// </summary>
    string[] cultureInfos = new string[] { "en-us", "cs-cz", "hu-hu", "de-de", "sk-sk" };

	/// <summary>
	/// Overrides only the four XtraMessageBox button captions. Every other string falls back to the
	/// base Localizer.
	/// </summary>
	public class CsHackLocalizer: Localizer
	{
		public override string GetLocalizedString(StringId id)
		{
			switch (id)
			{
				case StringId.XtraMessageBoxOkButtonText:
					return "&OK";
				case StringId.XtraMessageBoxCancelButtonText:
					return "&Storno";
				case StringId.XtraMessageBoxYesButtonText:
					return "&Ano";
				case StringId.XtraMessageBoxNoButtonText:
					return "&Ne";
				default:
					return base.GetLocalizedString(id);
			}
		}
    }

	/// <summary>
	/// Uživatelská konfigurace. V případě, že není uživatelská konfigurace definována, 
	/// určí se pomoci metody <see cref="LoadUserConfig"/>
	/// </summary>
	public UserConfig UserConfig
	{
		get
		{
			// The first read loads from the server using IdUser, and the result is then cached, so
			// IdUser must be set before this. A null from the server becomes a default UserConfig.
			if (userConfig == null)
			{
				userConfig = LoadUserConfig();
				if (userConfig == null)
				{
					userConfig = new UserConfig();
				}
			}
            return this.userConfig;
		}
		// Assigning reapplies the language and raises NavigatorDataExplicitChanged.
		set
		{
			userConfig = value;
			ApplyLanguage();
			NavigatorDataExplicitChange();
		}		
	}

	public AppManager()
	{
		// Layout changes in FormManager are passed on as NavigatorDataExplicitChanged.
		FormManager.ObjectFM.ListLayoutExecuted += new System.EventHandler(this.FormManager_ListLayoutExecuted);
	}

    public void ClearNavigatorLast()
    {
        // The server-side clear runs before the event, so handlers reload data that is already
        // cleared.
        NavigatorClient objNC = new NavigatorClient();
        objNC.ClearLastSection(ObjectAM.IdUser);
		if (NavigatorLastCleared != null)
			NavigatorLastCleared(this, new System.EventArgs());

    }

	/// <summary>
	/// Metoda, která vyvolá událost <see cref="NavigatorDataExplicitChanged"/>
	/// </summary>
	private void NavigatorDataExplicitChange()
	{
		if (NavigatorDataExplicitChanged != null)
			NavigatorDataExplicitChanged(this, new System.EventArgs());
	}

	/// <summary>
	/// Metoda, která vyvolá událost <see cref="CompetenceDataChanged"/>
	/// </summary>
	public void CompetenceDataChange()
	{
		// Raises its own event first, then the agendas' (each reads its rights again), then NavigatorDataExplicitChanged.
		if (CompetenceDataChanged != null)
			CompetenceDataChanged(this, new System.EventArgs());
		foreach (Agenda agenda in ModuleRegister.ModuleRegister.ObjectRegister.Agendy)
			agenda.RefreshCompetenceData();
		NavigatorDataExplicitChange();
	}

	/// <summary>
	/// Metoda, která vyvolá událost <see cref="LicenceChanged"/>
	/// </summary>
	public void LicenceChange()
	{
		if (LicenceChanged != null)
			LicenceChanged(this, new System.EventArgs());
		NavigatorDataExplicitChange();
	}

	/// <summary>
	/// Metoda pro spuštění aplikace
	/// </summary>
	public void Start()
	{
		// The skin is applied before the language. Reading UserConfig here may be what first loads
		// the configuration from the server.
		ApplySkin(UserConfig.Skin);
		ApplyLanguage();
	}

	/// <summary>
	/// Metoda, která vyvolá událost <see cref="EditRecordExecuted"/>
	/// </summary>
	/// <param name="sender">Dialog pro editaci záznamu</param>
	/// <param name="args">Argument události v tomto případě sloužící k předání identifikátoru právě upravovaného záznamu</param>
	public void RecordExecuted(frmEdit sender, EditRecordExecutedEventArgs args)
	{
		if (EditRecordExecuted != null)
			EditRecordExecuted(sender, args);
	}

	/// <summary>
	/// Metoda pro otevření souboru s externími daty
	/// </summary>
	/// <param name="fileName">Jméno souboru</param>
	public void OpenFileExport(string fileName)
	{
		string strTxt = System.String.Format(ResourceManager.ObjectRM.GetString("Echo_Export_OpenFileQuestion"), fileName);
		// Resource texts carry a literal backslash-n. It is turned into a real line break for the
		// message box.
		strTxt = strTxt.Replace("\\n", "\n");
		if (DevExpress.XtraEditors.XtraMessageBox.Show(strTxt, ResourceManager.ObjectRM.GetString("ApplicationName"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
		{
			// With the "Open" verb and the .NET Framework default of shell execution, the file
			// opens in whatever application Windows associates with it.
			Process process = new Process();
			process.StartInfo.FileName = fileName;
			process.StartInfo.Verb = "Open";
			process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
			process.Start();
		}
	}

	/// <summary>
	/// Aplikuje nastaveni jazyka aplikace, v závislosti na objektu <see cref="UserConfig"/>
	/// </summary>
	private void ApplyLanguage()
	{
		// Runs only when the language differs from the last one applied, so repeated calls are
		// cheap.
		if (lastLanguage != (int)UserConfig.Language)
		{
			// zazalohuje si aktuálni konfiguraci uživatele
			UserConfig uc = (UserConfig)this.UserConfig.Clone();
			// nastaveni aktualniho jazyka aplikace
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureInfos[(int)UserConfig.Language]);
			
			// hack - lokalizace tlacitek v MessageBox pro cestinu pomoci vlastni tridy Localizer
			if (UserConfig.Language == ApplicationLanguage.Czech) 
				DevExpress.XtraEditors.Controls.Localizer.Active = new CsHackLocalizer();
			else
				DevExpress.XtraEditors.Controls.Localizer.Active = null;

			// Must be set before the event and before the restore. The UserConfig setter calls
			// ApplyLanguage again, and only this equality stops it from re-running.
			lastLanguage = (int)UserConfig.Language;
			// Upozorni vsechny okna, ze zmenili jazyk
			if (LanguageChanged != null)
				LanguageChanged(this, new System.EventArgs());
			// obnovi zazalohovanou konfiguraci uzivatele
			this.UserConfig = uc;
		}
	}

    public void ApplySkin()
    {
        ApplySkin(UserConfig.Skin);
    }

	/// <summary>
	/// Metoda pro nastavení tématu vzhledu aplikace
	/// </summary>
	/// <param name="skin">Název tématu</param>
	public void ApplySkin(string skin)
	{
		// slouzi k nastaveni tematu v aktualnim okne a dalsich otevrenych oknech
		UserLookAndFeel.Default.SetSkinStyle(skin);
	}

	/// <summary>
	/// Načte uživatelskou konfiguraci z databáze.
	/// Uživatelská konfigurace nemusí existovat, v tom případě vrací null.
	/// </summary>
	private UserConfig LoadUserConfig()
	{
		UserConfig objUserCfgGrp = null;
		CommonClient objCC = new CommonClient();
		objUserCfgGrp = objCC.GetUserConfig(ObjectAM.IdUser);

		return objUserCfgGrp;
	}
		
	/// <summary>
	/// metoda, ktera zjisti systemovy cas
	/// </summary>
	public bool GetSystemTime(out DateTime time)
	{
		// Always returns true. Failures in the server call surface as exceptions, not as false.
		time = DateTime.MinValue;
		CommonClient objCC = new CommonClient();			
		time = objCC.GetSystemTime();
		return true;
	}

	/// <summary>
	/// Událost vyvolaná po změně globální konfigurace
	/// </summary>
	public event BRILAVIO.BriroVio.Client.GlobalWin.Events.ConfigChangedEventHandler ConfiguraceChanged;

	public void GlobalConfigChange()
	{
		if (ConfiguraceChanged != null)
			ConfiguraceChanged(this, new System.EventArgs());
	}

	#region Help
    NLog.Logger errorLogger = null;
	
	/// <summary>
	/// Identifikátor souboru, kde je uložena nápověda
	/// </summary>
	public string HelpFileName
	{
		// Resolves to a path such as <exe folder>\cs\Bravavel.NEXT.chm, with the folder named by the
		// current UI culture's two-letter code.
		get { return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Path.Combine(CurrentLanguage, "Bravavel.NEXT.chm")); }
	}
    
    /// <summary>
    /// Vraci objekt <see cref="NLog.Logger"/> 
    /// </summary>
    public NLog.Logger ErrorLogger
    {
        get
        {
            // The "error" logger is fetched lazily on first use and then reused.
            if (errorLogger == null)
                errorLogger = NLog.LogManager.GetLogger("error");

            return errorLogger;
        }
    }
	#endregion

	private void FormManager_ListLayoutExecuted(object sender, System.EventArgs e)
	{
		NavigatorDataExplicitChange();
	}
}
