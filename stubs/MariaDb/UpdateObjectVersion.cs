// Stand-in provider for SQL Server on MariaDB: creates the ObjectVersion table and its routines
// (as the SQL Server provider's UpdateObjectVersion does) in MariaDB's dialect.
using System;
using BRILAVIO.BriroVio.Server.BaseDbObjects;

namespace BRILAVIO.BriroVio.Server.MariaDb
{
    /// <summary>
    /// Inside one transaction, creates the version table and its five routines only when
    /// ExistObjectVersion reports no table. It notes each object's name before running its
    /// statement, so a failure can roll back and rethrow a MariaDbException that names it. Only
    /// after the commit are the six objects recorded at version 0 through the base class and the
    /// version list cleared; an existing table changes nothing.
    /// </summary>
    class UpdateObjectVersion : UpdateDataObjects
    {
        private string moduleName = "ObjectVersion";

        const string sqlObjectVersion = @"CREATE TABLE ObjectVersion
(
	ID int NOT NULL AUTO_INCREMENT,
	Name nvarchar(128) NOT NULL,
	CurrentVersion int NOT NULL,
	LastUpdated datetime NULL DEFAULT CURRENT_TIMESTAMP,
	CONSTRAINT PK_ObjectVersion PRIMARY KEY (ID),
	CONSTRAINT IX_ObjectVersion UNIQUE (Name)
)";

        const string sqlObjectVersionInsertUpdate = @"CREATE PROCEDURE ObjectVersionInsertUpdate(IN Name nvarchar(128), IN CurrentVersion int)
BEGIN
	DECLARE vCurrent int;
	SET vCurrent = (SELECT ov.CurrentVersion FROM ObjectVersion ov WHERE ov.Name = Name);
	IF vCurrent IS NULL THEN
		INSERT INTO ObjectVersion (Name, CurrentVersion) VALUES (Name, CurrentVersion);
	ELSEIF CurrentVersion > vCurrent THEN
		UPDATE ObjectVersion ov SET ov.CurrentVersion = CurrentVersion WHERE ov.Name = Name;
	END IF;
END";

        const string sqlGetObjectVersion = @"CREATE FUNCTION GetObjectVersion(Name nvarchar(128)) RETURNS int
READS SQL DATA
RETURN IFNULL((SELECT ov.CurrentVersion FROM ObjectVersion ov WHERE ov.Name = Name), -1)";

        const string sqlGetObjectVersionList = @"CREATE PROCEDURE GetObjectVersionList()
SELECT Name, CurrentVersion FROM ObjectVersion ORDER BY Name";

        const string sqlObjectVersionDelete = @"CREATE PROCEDURE ObjectVersionDelete(IN Name nvarchar(128))
DELETE FROM ObjectVersion WHERE ObjectVersion.Name = Name";

        const string sqlGetObjectID = @"CREATE FUNCTION GetObjectID(Name nvarchar(128)) RETURNS int
READS SQL DATA
RETURN IFNULL((SELECT ov.ID FROM ObjectVersion ov WHERE ov.Name = Name), -1)";

        public UpdateObjectVersion(BaseDataAccess dataAccess)
            : base(dataAccess)
        {
        }

        public override void UpdateDbObject(bool newDb)
        {
            string actFuncName = "";
            BaseTransaction trans = DataAccess.BeginTransaction();

            try
            {
                bool isUpdated = true;

                if (!DataAccess.ExistObjectVersion())
                {
                    isUpdated = false;

                    actFuncName = moduleName;
                    DataAccess.ExecuteNonQuery(sqlObjectVersion);

                    actFuncName = "ObjectVersionInsertUpdate";
                    DataAccess.ExecuteNonQuery(sqlObjectVersionInsertUpdate);

                    actFuncName = "GetObjectVersion";
                    DataAccess.ExecuteNonQuery(sqlGetObjectVersion);

                    actFuncName = "GetObjectVersionList";
                    DataAccess.ExecuteNonQuery(sqlGetObjectVersionList);

                    actFuncName = "ObjectVersionDelete";
                    DataAccess.ExecuteNonQuery(sqlObjectVersionDelete);

                    actFuncName = "GetObjectID";
                    DataAccess.ExecuteNonQuery(sqlGetObjectID);
                }

                trans.Commit();

                if (!isUpdated)
                {
                    base.UpdateObjectVersion(moduleName, 0);
                    base.UpdateObjectVersion("ObjectVersionInsertUpdate", 0);
                    base.UpdateObjectVersion("GetObjectVersion", 0);
                    base.UpdateObjectVersion("GetObjectVersionList", 0);
                    base.UpdateObjectVersion("ObjectVersionDelete", 0);
                    base.UpdateObjectVersion("GetObjectID", 0);

                    ClearVersionList();
                }
            }
            catch (Exception e)
            {
                trans.Rollback();
                throw new MariaDbException(e.Message + "\n" + actFuncName);
            }
        }
    }
}
