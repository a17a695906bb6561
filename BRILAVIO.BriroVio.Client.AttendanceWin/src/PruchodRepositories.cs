/*
 * Builds DevExpress grid cell editors chosen by a string alias, so a grid column can show a
 * readable label for a stored numeric code. CreateRepository matches the alias against two known
 * keys, "Udalost" and "Prichod", and for each builds a new image combo box whose items pair a
 * label with a code value. Labels mostly come from the shared ResourceManager, looked up at the
 * moment of the call, so they follow the resources loaded then. Any other alias yields null. The
 * class keeps no state, so every call returns a separate editor instance that callers can
 * configure or attach independently.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Static factory with no fields; the only link between calls is the ResourceManager lookups,
    /// which are made again on each call.
    /// </summary>
    public static class PruchodRepositories
    {
        /// <summary>
        /// Výroba repository itemu pro DevExpress gridy
        /// </summary>
        /// <param name="aliasKey">Alias repository itemu</param>
        /// <returns></returns>
        public static RepositoryItem CreateRepository(string aliasKey)
        {
            // Stays null unless one of the cases below assigns it, so callers must be ready for a
            // null result when they pass an unknown alias.
            RepositoryItem result = null;

            // A switch on a string compares ordinally and case-sensitively, so "udalost" or
            // "Udalost " with a trailing space falls through to the default branch and returns
            // null.
            switch (aliasKey)
            {
                // Event code editor. Item values here are int literals, not bytes, so with the
                // Equals matching an image combo uses, a cell only shows its label when it holds a
                // boxed int; for example a byte 33 would not match the int 33 item. The code list
                // is not contiguous: 45 to 47 have no item, 40 has an empty label, and the items
                // for 53 and 56 to 66 and 90 to 107 use fixed labels F1 to F30 instead of
                // resources. Every other item takes its text from a resource key that ends in the
                // same number as its value.
                case "Udalost":
                    // ShowDropDown.Never keeps the popup list closed, so the item list mainly
                    // translates stored values into labels. Each item has image index -1 and
                    // SmallImages is set to null, so no glyph is drawn and only the text appears.
                    result = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)result).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)result).Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_33"), 33, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_34"), 34, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_35"), 35, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_36"), 36, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_37"), 37, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_38"), 38, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_39"), 39, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(String.Empty, 40, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_41"), 41, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_42"), 42, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_43"), 43, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_44"), 44, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_48"), 48, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_49"), 49, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_50"), 50, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_51"), 51, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_52"), 52, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F1", 53, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_54"), 54, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_55"), 55, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F2", 56, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F3", 57, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F4", 58, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F5", 59, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F6", 60, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F7", 61, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F8", 62, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F9", 63, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F10", 64, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F11", 65, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F12", 66, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F13", 90, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F14", 91, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F15", 92, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F16", 93, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F17", 94, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F18", 95, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F19", 96, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F20", 97, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F21", 98, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F22", 99, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F23", 100, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F24", 101, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F25", 102, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F26", 103, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F27", 104, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F28", 105, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F29", 106, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem("F30", 107, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_67"), 67, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_68"), 68, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_69"), 69, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_70"), 70, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_71"), 71, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_72"), 72, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_73"), 73, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_74"), 74, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_75"), 75, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_76"), 76, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_77"), 77, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_78"), 78, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_79"), 79, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_80"), 80, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_81"), 81, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_82"), 82, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_83"), 83, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_84"), 84, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_85"), 85, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_86"), 86, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_87"), 87, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_88"), 88, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_89"), 89, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_108"), 108, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_109"), 109, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_110"), 110, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_111"), 111, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_112"), 112, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_113"), 113, -1),
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_PrijataDataUdalost_114"), 114, -1)});
                    ((RepositoryItemImageComboBox)result).SmallImages = null;
                    // Leaves the switch with the configured event editor in result; nothing after
                    // the switch changes it.
                    break;
                // Passage kind editor; the values are bytes like the bound Prichod column (an image
                // combo compares the cell value with each item value by Equals).
                case "Prichod":
                    // Built the same way as the event editor: popup kept closed, no images, image
                    // index -1 on each item. The seven items cover byte values 0 through 6 in
                    // order, and each label comes from a resource key under
                    // Attendance_Pruchod_PruchodName. GlyphAlignment is set to center as well.
                    result = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)result).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)result).Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Attendance_Pruchod_PruchodName_PruchodNerozlisen"), (byte)0, -1), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Attendance_Pruchod_PruchodName_PruchodPrichod"), (byte)1, -1), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Attendance_Pruchod_PruchodName_PruchodOdchod"), (byte)2, -1), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Attendance_Pruchod_PruchodName_PruchodZacatekPreruseni"), (byte)3, -1), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Attendance_Pruchod_PruchodName_PruchodKonecPreruseni"), (byte)4, -1), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Attendance_Pruchod_PruchodName_PruchodZacatekDne"), (byte)5, -1), 
                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Attendance_Pruchod_PruchodName_PruchodKonecDne"), (byte)6, -1)});
                    ((RepositoryItemImageComboBox)result).SmallImages = null;
                    ((RepositoryItemImageComboBox)result).GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
                    ((RepositoryItemImageComboBox)result).ShowDropDown = ShowDropDown.Never;
                    // Leaves the switch with the configured passage kind editor in result.
                    break;
                // Any alias other than the two above ends up here, for example an empty string or
                // a misspelled key.
                default:
                    // No editor is created, so result keeps its initial null and CreateRepository
                    // returns null; the caller then has to fall back to its own editor or leave
                    // the column without one.
                    break;
            }

            // Returns either a newly created editor that no other caller holds or null; nothing is
            // cached between calls, so asking twice for the same alias builds two independent item
            // lists.
            return result;
        }
    }
}
