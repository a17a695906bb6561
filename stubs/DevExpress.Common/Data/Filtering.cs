// Stand-in for the DevExpress control library, written from the calling code: a filter criteria, kept as its text.
namespace DevExpress.Data.Filtering
{
    /// <summary>A filter condition such as "[Smazany] == 0"; the views evaluate its text.</summary>
    public class CriteriaOperator
    {
        private readonly string text;

        private CriteriaOperator(string text) { this.text = text; }

        /// <summary>Null for an empty text (no filter).</summary>
        public static CriteriaOperator Parse(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0) return null;
            return new CriteriaOperator(text.Trim());
        }

        public override string ToString() { return text; }
    }
}
