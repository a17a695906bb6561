namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Druh zobrazení seznamu agendy: mřížka nebo strom; agendy píší druh pod různými jmény.
    /// </summary>
    public enum ListControlType
    {
        Grid = 0, Default = Grid, Normal = Grid, List = Grid, ListView = Grid, GridView = Grid, GridViewBase = Grid,
        DevExpressGrid = Grid, ExtendedGrid = Grid, FlatList = Grid, GridControl = Grid, ListGridControl = Grid,
        LC_Grid = Grid, MainListControl = Grid, Multiselect = Grid, View = Grid, Edit = Grid, Automaticky = Grid,
        TileLayoutControl = Grid, IkonaSPopisky = Grid, JeVyberu = Grid, ASPxGridView = Grid, ceoUzivatel = Grid,
        Tree = 1, TreeList = Tree, TreeControl = Tree, ListTreeControl = Tree, GridAndTreeList = Tree, AdresovyBod = Tree
    }

    /// <summary>
    /// Jak se seznam agendy otevírá (samostatně, k výběru jednoho nebo více záznamů, ...).
    /// </summary>
    public enum ListFormShowState
    {
        None, One, More, Multi = More, AsDialog, Considerate, EMBEDED, EditByClickOnCell, Editor, FromPrintOutItem,
        HalfScreen, InPickMode, Modal, SelectGrid, SelectMode, Transfer
    }

    /// <summary>
    /// Jak se otevírá editační formulář záznamu: nový, nebo uložený záznam (frmEdit.Show zná jen tyto dva;
    /// seznamy a dialogy otevírají uložený záznam pod dalšími jmény).
    /// </summary>
    public enum EditFormShowState
    {
        New, Edit, Update = Edit, Modal = Edit, ModalEdit = Edit, Search = Edit, Administration = Edit
    }

    /// <summary>
    /// Proč uživatel nesmí: nemá právo k agendě, k záznamu, k úpravám, práva se nenačetla,
    /// nemá plný přístup.
    /// </summary>
    public enum PravoManagerErrorType
    {
        PravoAgenda = 0, AgendaRight = PravoAgenda, NoPravoAgenda = PravoAgenda,
        NoPravoZaznam = 1, RecordRight = NoPravoZaznam,
        PravoEdit = 2, EditNotEnabled = PravoEdit,
        LoadPravo = 3,
        NotFullAccess = 4
    }
}
