namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Výsledek uložení (Ok, AlreadyExists: uživatel už má jiný pohled téhož jména, ForbiddenEditing: pohled
    /// je cizí) a smazání (Exec, ExecNotEditable: pohled je cizí) pohledu seznamu nebo formuláře.
    /// </summary>
    public enum ExecListOrEditLayoutResult
    {
        Ok,
        AlreadyExists,
        ForbiddenEditing,
        Exec,
        ExecNotEditable
    }
}
