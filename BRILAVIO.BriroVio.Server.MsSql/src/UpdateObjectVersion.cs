/*
 * Creates the ObjectVersion table and the five stored procedures and functions built on it in an
 * MS SQL database, but only when the table is not there yet. UpdateDbObject runs the six CREATE
 * scripts inside one transaction and commits. It then records each new object at version 0 through
 * the base class and clears the cached version list. Any failure rolls the transaction back and
 * rethrows, with the name of the script that was running.
 */
using System;
using BRILAVIO.BriroVio.Server.BaseDbObjects;

namespace BRILAVIO.BriroVio.Server.MsSql
{
    class UpdateObjectVersion : UpdateDataObjects
    {
        #region -- Properties and fields --

        /// <summary>
        /// Serves both as the table's entry in the version list and as the label reported when the
        /// table script fails.
        /// </summary>
        private string moduleName = "ObjectVersion";

        const string sqlObjectVersion = @"CREATE TABLE [ObjectVersion]
(
	[ID] int IDENTITY(1,1) NOT NULL,
	[Name] nvarchar(128) NOT NULL, -- jméno tabulky, procedury, ...
	[CurrentVersion] int NOT NULL, -- aktuální verze 
	[LastUpdated] datetime NULL CONSTRAINT [DF_ObjectVersion_LastUpdated] DEFAULT getdate(), -- datum poslední změny
	
	CONSTRAINT [PK_ObjectVersion] PRIMARY KEY CLUSTERED
		([ID] ASC) WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY],
	CONSTRAINT [IX_ObjectVersion] UNIQUE NONCLUSTERED 
		([Name] ASC) WITH (IGNORE_DUP_KEY = OFF) ON [PRIMARY]
) ON [PRIMARY]
";

        /// <summary>
        /// A name with no row is inserted at the given version. Otherwise the stored version only
        /// ever rises: with 3 stored, passing 2 returns 0 and changes nothing, while passing 5
        /// updates it to 5.
        /// </summary>
        const string sqlObjectVersionInsertUpdate = @"CREATE PROCEDURE [ObjectVersionInsertUpdate]
(
	@Name nvarchar(128),
	@CurrentVersion int
)
AS
	DECLARE @current int
	SELECT @current = CurrentVersion FROM ObjectVersion WHERE [Name] = @Name
	IF (@current IS NULL)
	BEGIN
		INSERT ObjectVersion ([Name], [CurrentVersion]) VALUES (@Name, @CurrentVersion)
		RETURN @@ERROR
	END
	IF (@CurrentVersion <= @current)
		RETURN 0
		
	UPDATE ObjectVersion SET CurrentVersion = @CurrentVersion WHERE [Name] = @Name
	RETURN @@ERROR
";

        /// <summary>
        /// Returns -1 when no row matches, so callers can tell a missing object from one at version
        /// 0.
        /// </summary>
        const string sqlGetObjectVersion = @"CREATE FUNCTION [GetObjectVersion]
(
	@Name nvarchar(128)
)
RETURNS int
AS
BEGIN
	DECLARE @result int
	SELECT @result = CurrentVersion FROM ObjectVersion WHERE [Name] = @Name
	IF (@result IS NULL)
		SET @result = -1
	RETURN @result
END
";

        const string sqlGetObjectVersionList = @"CREATE PROCEDURE [GetObjectVersionList]
AS
	SELECT [Name], [CurrentVersion] FROM ObjectVersion ORDER BY [Name]
";

        const string sqlObjectVersionDelete = @"CREATE PROCEDURE [ObjectVersionDelete]
(
	@Name nvarchar(128)
)
AS
	DELETE FROM ObjectVersion WHERE [Name] = @Name
";

        /// <summary>
        /// Follows the same -1 convention as GetObjectVersion, but returns the identity ID instead
        /// of the version.
        /// </summary>
        const string sqlGetObjectID = @"CREATE FUNCTION [GetObjectID]
(
	@Name nvarchar(128)
)
RETURNS int
AS
BEGIN
	DECLARE @result int
	SELECT @result = ID FROM ObjectVersion WHERE [Name] = @Name
	IF (@result IS NULL)
		SET @result = -1
	RETURN @result
END
";

        #endregion

        #region -- Methods --

        #region -- Cnstructor --

        public UpdateObjectVersion(BaseDataAccess dataAccess)
            : base(dataAccess)
        {
        }

        #endregion

        #region -- Other functions --

        /// <summary>
        /// Update database
        /// </summary>
        public override void UpdateDbObject(bool newDb)
        {
            // Set before each script so the exception message names the step that failed. It stays
            // empty if the check for the table throws.
            string actFuncName = "";
            BaseTransaction trans = DataAccess.BeginTransaction();

            try
            {
                // Becomes false only when the objects were just created here and so still need
                // their version rows.
                bool isUpdated = true;

                // Table Version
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

                // When the table already existed, no version rows are written and the cache is
                // left alone.
                if (!isUpdated)
                {
                    base.UpdateObjectVersion(moduleName, 0);
                    base.UpdateObjectVersion("ObjectVersionInsertUpdate", 0);
                    base.UpdateObjectVersion("GetObjectVersion", 0);
                    base.UpdateObjectVersion("GetObjectVersionList", 0);
                    base.UpdateObjectVersion("ObjectVersionDelete", 0);
                    base.UpdateObjectVersion("GetObjectID", 0);

                    // After insert or update reboot cache object version
                    ClearVersionList();
                }
            }
            catch (Exception e)
            {
                trans.Rollback();
                // The rethrown message is the original message, a newline, then the failing
                // script's name.
                throw new MsSqlException(e.Message + "\n" + actFuncName);
            }
        }

        #endregion

        #endregion
    }
}
