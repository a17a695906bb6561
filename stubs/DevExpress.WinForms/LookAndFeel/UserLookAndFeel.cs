// Stand-in for the DevExpress control library (not served by any registry), written from the calling code:
// look-and-feel and skin settings. They are kept and can be read back; the controls draw as Windows Forms does.
using System;
using System.Collections.Generic;

namespace DevExpress.LookAndFeel
{
  public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

  public class UserLookAndFeel
  {
    private static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel(null);
    public UserLookAndFeel(object owner) { Owner = owner; SkinName = "Default"; UseDefaultLookAndFeel = true; }
    public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }
    public object Owner { get; private set; }
    public string SkinName { get; set; }
    public LookAndFeelStyle Style { get; set; }
    public bool UseDefaultLookAndFeel { get; set; }
    public bool UseWindowsXPTheme { get; set; }
    public void SetSkinStyle(string skinName) { SkinName = skinName; Style = LookAndFeelStyle.Skin; }
  }

  public static class LookAndFeelHelper
  {
    public static void ForceDefaultLookAndFeelChanged() { }
  }
}

namespace DevExpress.Skins
{
  public class SkinContainer
  {
    public SkinContainer(string skinName) { SkinName = skinName; }
    public string SkinName { get; private set; }
  }

  /// <summary>The skins registered so far, by name.</summary>
  public class SkinManager
  {
    private static readonly SkinManager defaultManager = new SkinManager();
    private readonly List<SkinContainer> skins = new List<SkinContainer> { new SkinContainer("Default") };
    public static SkinManager Default { get { return defaultManager; } }
    public List<SkinContainer> Skins { get { return skins; } }
    public static void EnableFormSkins() { }

    public void RegisterSkin(string skinName)
    {
      foreach (var s in skins) if (s.SkinName == skinName) return;
      skins.Add(new SkinContainer(skinName));
    }
  }
}

namespace DevExpress.UserSkins
{
  /// <summary>Registers the office skin names with the skin manager.</summary>
  public static class OfficeSkins
  {
    public static void Register() { DevExpress.Skins.SkinManager.Default.RegisterSkin("Office"); }
  }

  /// <summary>Registers the additional skin names (among them the dark one the client starts with).</summary>
  public static class BonusSkins
  {
    public static void Register() { DevExpress.Skins.SkinManager.Default.RegisterSkin("Black"); }
  }
}
