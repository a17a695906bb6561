using BRILAVIO.BriroVio.Client.Global;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRILAVIO.BriroVio.Client.GlobalWin;

/// <summary>
/// Manazer konfiguracnich nastaveni
/// </summary>
public class ConfigManager
{
    #region Singleton
    private static ConfigManager objectCM;

    /// <summary>
    /// Metoda pro singleton
    /// </summary>
    public static ConfigManager ObjectCM
    {
        get
        {
            if (objectCM == null)
            {
                objectCM = new ConfigManager();
                // Saving is hooked to the main form only when this singleton is first created.
                // FormManager.ObjectFM.MainForm must already exist at that point, and the hook is
                // added once.
                FormManager.ObjectFM.MainForm.FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
            }
            return objectCM;
        }
    }
    #endregion

    /// <summary>
    /// Slovnik uchovavajici konfiguracni nastaveni
    /// </summary>
    private static Dictionary<string, ConfigItem> configItems;
    private static Dictionary<string, ConfigItem> ConfigItems
    {
        get
        {
            // Loaded from the server for AppManager.ObjectAM.IdUser on first access and kept for
            // the whole session. A duplicate Identifier in the server list makes Add throw
            // ArgumentException.
            if (configItems == null)
            {
                configItems = new Dictionary<string, ConfigItem>();
                System.Collections.Generic.List<ConfigItem> lstCI = null;
                ConfigManagerClient objCMC = new ConfigManagerClient();
                lstCI = objCMC.GetConfigItems(AppManager.ObjectAM.IdUser);
                if (lstCI != null)
                {
                    foreach (ConfigItem configItem in lstCI)
                    {
                        configItems.Add(configItem.Identifier, configItem);
                    }
                }
            }
            return configItems;
        }
    }

    /// <summary>
    /// Konstruktor
    /// </summary>
    public ConfigManager()
    {
    }

    /// <summary>
    /// Metoda vraci konfiguracni polozku podle zadaneho identifikatoru
    /// </summary>
    /// <param name="identifier">Unikatni identifikator konfiguracniho zaznamu</param>
    /// <returns>Konfiguracni zaznam nebo null pokud neni nalezen</returns>
    public ConfigItem GetConfigItem(string identifier)
    {
        // The first lookup may trigger the server load. A missing key returns null.
        if (ConfigItems.ContainsKey(identifier)) 
            return ConfigItems[identifier];

        return null;
    }

    /// <summary>
    /// Vlozi novou nebo nahradi existujici polozku konfigurace
    /// </summary>
    /// <param name="configItem">Polozka konfigurace</param>
    public void SetConfigItem(ConfigItem configItem)
    {
        if (ConfigItems.ContainsKey(configItem.Identifier))
        {
            // For an existing key, only ItemValue is copied into the cached item. The passed
            // object is not stored.
            ConfigItems[configItem.Identifier].ItemValue = configItem.ItemValue;
        }
        else
        {
            // New items are flagged so that SaveConfigItems sends them even though they never came
            // from the server.
            configItem.IsNew = true;
            ConfigItems.Add(configItem.Identifier, configItem);
        }
    }

    /// <summary>
    /// Ulozi konfiguraci do databaze. Ulozeni se provede pri zavreni hlavniho okna aplikace
    /// </summary>
    private static void SaveConfigItems()
    {
        // If the cache was never loaded, nothing is sent and no server load is triggered.
        if (configItems == null) 
            return;

        List<ConfigItem> lst = new List<ConfigItem>();

        foreach (KeyValuePair<string, ConfigItem> pair in ConfigItems)
        {
            // Only new or changed items are sent. The call is still made when the list is empty.
            if (pair.Value.IsNew || pair.Value.Changed)
            {
                lst.Add(pair.Value);
            }
        }

        ConfigManagerClient objCMC = new Global.ConfigManagerClient();
        objCMC.SetConfigItems(lst, AppManager.ObjectAM.IdUser);
    }

    /// <summary>
    /// Runs once, when the main form closes. Items set after that point are not saved.
    /// </summary>
    private static void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        SaveConfigItems();
    }
}
