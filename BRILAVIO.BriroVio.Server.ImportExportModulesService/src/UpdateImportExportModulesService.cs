using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.GlobalService;

namespace BRILAVIO.BriroVio.Server.ImportExportModulesService
{
    /// <summary>
    /// Schema modulů importu/exportu (MariaDB, sql_mode MSSQL): id záznamu agendy podle hodnoty sloupce
    /// (tabulka agendy z Agenda, schéma GlobalService).
    /// </summary>
    public class UpdateImportExportModulesService : UpdateAgendaObjects
    {
        public UpdateImportExportModulesService(BaseDataAccess dataAccess)
            : base(dataAccess)
        {
        }

        public override void UpdateDbObject(bool newDb)
        {
            Zalozit("proc_ImpExpGetIdRecord", @"CREATE PROCEDURE proc_ImpExpGetIdRecord(IN ID_Agenda int, IN Sloupec varchar(100), IN Hodnota varchar(100))
BEGIN
	DECLARE vTabulka nvarchar(128);
	SET vTabulka = (SELECT a.Tabulka FROM Agenda a WHERE a.ID_Agenda = ID_Agenda);
	EXECUTE IMMEDIATE CONCAT('SELECT ID_', vTabulka, ' AS ID FROM ', vTabulka, ' WHERE [', Sloupec, '] = ?') USING Hodnota;
END");
        }
    }
}
