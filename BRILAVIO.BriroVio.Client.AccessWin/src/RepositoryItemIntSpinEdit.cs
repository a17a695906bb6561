using System.Windows.Forms;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.Accessibility;


namespace BRILAVIO.BriroVio.Client.AccessWin
{
    // Summary:
    //     Represents an edit item within a control used for viewing and editing spin
    //     edits.
    [UserRepositoryItem("RegisterIntSpinEdit")]
    public class RepositoryItemIntSpinEdit : RepositoryItemSpinEdit
    {
        // Summary:
        //     Contains the IntSpinEdit editor name.
        public const string IntSpinEditName = "IntSpinEdit";

        /// <summary>
        /// The static constructor registers the editor once per type load, so the designer and
        /// repository lookups can find "IntSpinEdit" before any instance is created.
        /// </summary>
        static RepositoryItemIntSpinEdit()
        {
            RepositoryItemIntSpinEdit.RegisterIntSpinEdit();
        }
        // Summary:
        //     Initializes a new instance of the RepositoryItemIntSpinEdit class.
        public RepositoryItemIntSpinEdit() { }

        // Summary:
        //     Gets the editor type name.
        //
        // Returns:
        //     A string value which specifies the editor type name.
        public override string EditorTypeName { get { return IntSpinEditName; } }

        // Summary:
        //     Registers the IntSpinEdit.
        public static void RegisterIntSpinEdit()
        {
            // Binds the name to the editor, repository item, view info, painter and accessibility
            // types; calling this twice adds a second entry for the same name.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(IntSpinEditName,
                                                                                typeof(IntSpinEdit),
                                                                                typeof(RepositoryItemIntSpinEdit),
                                                                                typeof(BaseSpinEditViewInfo),
                                                                                new BaseEditPainter(),
                                                                                true,
                                                                                null,
                                                                                typeof(BaseSpinEditAccessible)));
        }

    }
}
