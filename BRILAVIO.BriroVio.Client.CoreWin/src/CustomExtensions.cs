/*
 * Extension methods that turn rights and column configuration items into display captions, and
 * that convert print report definitions between byte arrays and Report objects. Captions are
 * looked up in ResourceManager.ObjectRM under keys built from KodAgenda names or zero-padded group
 * ids. When the lookup returns null, they fall back to the enum name or the column alias.
 */
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraReports.UI;

namespace BRILAVIO.BriroVio.Client.CoreWin
{
    public static class AgendaPravoRealItemExtension
    {
        /// <summary>
        /// Returns null for items that are neither agenda nor group; an agenda uses the plural key
        /// built from its KodAgenda name.
        /// </summary>
        public static string GetCaption(this Core.AgendaPravoRealItem pravoItem)
        {
            string result = null;

            if (pravoItem.IsAgenda)
            {
                result = string.Format("AgendaItemAgenda_Plural_{0}", ((Global.KodAgenda)pravoItem.IdAgenda.Value).ToString());
                result = ResourceManager.ObjectRM.GetString(result);
                if (result == null) { result = ((Global.KodAgenda)pravoItem.IdAgenda.Value).ToString(); }
            }
            else if (pravoItem.IsSkupina)
            {
                // Group ids are padded to three digits, so IdSkupina 7 gives the key
                // AgendaItemSkupina_007. The fallback casts the id to KodAgenda, whose ToString
                // prints the number itself when no member has that value.
                result = string.Format("AgendaItemSkupina_{0}", pravoItem.IdSkupina.ToString("000"));
                result = ResourceManager.ObjectRM.GetString(result);
                if (result == null) { result = ((Global.KodAgenda)pravoItem.IdSkupina).ToString(); }
                
            }
            else   { result = null; }

            return result;
        }       
    }

    public static class AgendaPrvekConfigExtension
    {
        #region -- Private --

        private static string GetCaptionGroup(Core.AgendaPrvekConfig agendaPrvekConfig)
        {
            string caption = string.Format("AgendaItemSkupina_{0}", agendaPrvekConfig.IdSkupina.ToString("000"));
            caption = ResourceManager.ObjectRM.GetString(caption);

            if (caption == null) { caption = ((Global.KodAgenda)agendaPrvekConfig.IdSkupina).ToString(); }

            return caption;
        }

        private static string GetCaptionAgenda(Core.AgendaPrvekConfig agendaPrvekConfig)
        {
            string caption = string.Format("AgendaItemAgenda_Plural_{0}", ((Global.KodAgenda)agendaPrvekConfig.IdAgenda.Value).ToString());
            caption = ResourceManager.ObjectRM.GetString(caption);
            
            if (caption == null) { caption = ((Global.KodAgenda)agendaPrvekConfig.IdAgenda.Value).ToString(); }

            return caption;
        }

        private static string GetCaptionColumn(Core.AgendaPrvekConfig agendaPrvekConfig)
        {
            string caption = null;

            // A built-in column uses a resource key made of the agenda name and ColumnAlias, while
            // a user-defined column uses its own caption. Either one falls back to ColumnAlias
            // when it is null.
            if (agendaPrvekConfig.UserColumnDefinition == null)
            {
                caption = string.Format("AgendaItemPrvek_{0}_{1}", ((Global.KodAgenda)agendaPrvekConfig.IdAgenda.Value).ToString(), agendaPrvekConfig.ColumnAlias);
                caption = ResourceManager.ObjectRM.GetString(caption);
            }
            else
            {
                caption = agendaPrvekConfig.UserColumnCaption;
            }

            if (caption == null) { caption = agendaPrvekConfig.ColumnAlias; }

            return caption;
        }

        #endregion

        #region -- Public --

        public static string GetCaption(this Core.AgendaPrvekConfig agendaPrvekConfig)
        {
            string result = null;

            // IsPrvek is tested first, so an item flagged as both column and agenda gets the
            // column caption.
            if (agendaPrvekConfig.IsPrvek) result = GetCaptionColumn(agendaPrvekConfig);
            else if (agendaPrvekConfig.IsAgenda) result = GetCaptionAgenda(agendaPrvekConfig);
            else if (agendaPrvekConfig.IsSkupina) result = GetCaptionGroup(agendaPrvekConfig);
            else result = null;            

            return result;
        }

        #endregion
    }

    public static class TiskovaSestavaExtension
    {
        public static Report GetReport(this Core.TiskovaSestava tiskovaSestava)
        {
            Report result = null;

            // Without a stored definition no Report is created. Otherwise each call builds a new
            // Report whose layout is loaded from the bytes.
            if (tiskovaSestava.Definice != null)
            {
                result = new Report();

                System.IO.MemoryStream stream = new System.IO.MemoryStream(tiskovaSestava.Definice);
                result.LoadLayout(stream);
                stream.Close();
            }

            return result;
        }

        public static void SetReport(this Core.TiskovaSestava tiskovaSestava, Report value)
        {
            // A null report clears the stored definition. Otherwise the layout is saved to memory
            // and its bytes replace Definice.
            if (value == null)
            {
                tiskovaSestava.Definice = null;
                return;
            }

            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            value.SaveLayout(stream);
            tiskovaSestava.Definice = stream.ToArray();
            stream.Close();
        }
    }
}
