/*
 * Defines the enums that the client and the services use to name record operations, operation
 * results and restore results. In the first three enums, many names share one value, so every
 * spelling of a result is matched by the same value; a value's ToString may return any of its
 * names. The numbering is not shared between enums: OptionAgenda is 5 in ExecRecordResult but 1 in
 * ExecRestoreRecordResult, and Troubles means 1 in one enum and the Error value 7 in the other, so
 * converting between them by cast or by name is wrong. MethodType is the exception, because its
 * names are not aliases.
 */
namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Druh operace požadavku. Části programu ji píší pod různými jmény; jména jedné operace mají
    /// stejnou hodnotu, takže služba pozná operaci, ať ji klient pojmenoval jakkoli.
    /// </summary>
    public enum ExecRecordType
    {
        /// <summary>
        /// Insert starts at 1, so zero has no name and an unassigned ExecRecordType reads as an
        /// unnamed 0.
        /// </summary>
        Insert = 1, New = Insert, NewRow = Insert, SaveNew = Insert, InsertRecord = Insert, Add = Insert,
        etInsert = Insert, INSERT = Insert, N = Insert, ExecInsert = Insert,
        Update = 2, Modify = Update, Edit = Update, Change = Update, UpdateRecord = Update,
        etUpdate = Update, UPDATE = Update, U = Update, ExecUpdate = Update,
        Delete = 3, DeleteRecord = Delete, DeleteRec = Delete, etDelete = Delete, DELETE = Delete, D = Delete, ExecDelete = Delete,
        /// <summary>
        /// TransferActivity has no aliases.
        /// </summary>
        TransferActivity = 4
    }

    /// <summary>
    /// Výsledek ExecRecord. Jména jednoho výsledku (jak je služby a obrazovky píší) mají stejnou
    /// hodnotu; obrazovky rozlišují hodnoty: OK, Troubles (potíže k vyřešení uživatelem, nese
    /// ExecTroubles), Duplicity (nese Duplicities), RecordChanged (nese CurrentRecord),
    /// RecordDeleted, OptionAgenda, OptionRecord, DbConsistence, LicenceRestriction, Error.
    /// </summary>
    public enum ExecRecordResult
    {
        /// <summary>
        /// OK is 0, so an unassigned ExecRecordResult reads as success. Names such as
        /// OkWithTroubles and Deleted also equal plain OK.
        /// </summary>
        OK = 0, Ok = OK, Success = OK, Successful = OK, Successfull = OK, Succes = OK, Succeeded = OK,
        erOK = OK, ModifyOK = OK, Done = OK, Completed = OK, ExecRecord_OK = OK, RecordWasExecuted = OK,
        Deleted = OK, OkWithTroubles = OK, OkButExistsAnotherRecordsByRelation = OK,

        /// <summary>
        /// Every name here is the value 1, including names that mention errors, abortion or
        /// dependent records.
        /// </summary>
        Troubles = 1, Trouble = Troubles, TROUBLES = Troubles, HasTroubles = Troubles, ExecTroubles = Troubles,
        TakeTroubles = Troubles, ExceptionTroubles = Troubles, TroublesSet = Troubles, TroubleExist = Troubles,
        GeneralTroubles = Troubles, TroublesWhileInserting = Troubles, TroublesAtDel = Troubles,
        Trouble_DeletedRecord_SubItem = Troubles, RecordHasSubTroubles = Troubles, ExecTroublesoomeRecords = Troubles,
        ErrorAwaitsAnswerFromUser = Troubles, ManyItem = Troubles, FailedCheck = Troubles, CustomValidation = Troubles,
        IncorrectData = Troubles, BeforeOperationError = Troubles, erDvojiceVnitrniCislo = Troubles,
        UnableToRemoveInformations = Troubles, OperationAborted = Troubles, DependencyInDelete = Troubles,
        DependentRecord = Troubles, InUse = Troubles, DBRelationExists = Troubles,

        /// <summary>
        /// Value 2 covers the unique-key and existing-record names.
        /// </summary>
        Duplicity = 2, ErrorDuplicity = Duplicity, DbUniqueKonstrVio = Duplicity, ExistAnotherRecord = Duplicity,

        /// <summary>
        /// ErrorTime is the same value as RecordChanged.
        /// </summary>
        RecordChanged = 3, ErrorTime = RecordChanged,

        /// <summary>
        /// Value 4 covers the deleted, outdated and missing-record names alike.
        /// </summary>
        RecordDeleted = 4, ErrorRecordDeleted = RecordDeleted, DataOutdated = RecordDeleted,
        RecordNotExists = RecordDeleted, ZAZNAM_SE_NENACHAZI = RecordDeleted,

        OptionAgenda = 5, ErrorOptionAgenda = OptionAgenda, RestrictContext = OptionAgenda,

        /// <summary>
        /// ErrorUserRights is the same value as OptionRecord.
        /// </summary>
        OptionRecord = 6, ErrorOptionRecord = OptionRecord, ErrorUserRights = OptionRecord,

        /// <summary>
        /// Value 7 covers the consistency, child-record and relation names.
        /// </summary>
        DbConsistence = 7, ErrorDatabaseLogic = DbConsistence, ExistRecords = DbConsistence,
        ExitsChildRecords = DbConsistence, RecordRelated = DbConsistence, FailedIntegrity = DbConsistence,

        /// <summary>
        /// Value 8 covers every licence spelling.
        /// </summary>
        LicenceRestriction = 8, LicenceNotValid = LicenceRestriction, LicenseFailed = LicenceRestriction,
        LicensceNotEnough = LicenceRestriction, LicenceNok = LicenceRestriction, ExceededLicence = LicenceRestriction,
        erLicenceExceeded = LicenceRestriction,

        /// <summary>
        /// Value 9 is the catch-all, including cancelled and unknown outcomes.
        /// </summary>
        Error = 9, Failed = Error, Fail = Error, ExecFailed = Error, ExecError = Error, Exception = Error,
        Unknown = Error, UnknownError = Error, UnknowException = Error, Undefined = Error, DBError = Error,
        DBException = Error, SqlException = Error, SQLfailed = Error, DbFailed = Error, CommonError = Error,
        Other = Error, ConnectionFailed = Error, CanNotPerform = Error, OperationCanceled = Error,
        InsufficientCommands = Error, IncorrectInputData = Error, ErrorAtDel = Error, erDatabaseProcNull = Error
    }

    /// <summary>
    /// Výsledek obnovy smazaného záznamu z historie; jména jednoho výsledku mají stejnou hodnotu.
    /// </summary>
    public enum ExecRestoreRecordResult
    {
        /// <summary>
        /// OK is 0, so an unassigned restore result reads as success.
        /// </summary>
        OK = 0, Ok = OK, Success = OK, Successfull = OK, Successful = OK, Succeeded = OK, Succes = OK, erOK = OK,
        Done = OK, Completed = OK, Restored = OK, RecordRestored = OK, RecordWasRestored = OK, RecoveryOk = OK,
        Persisted = OK, OkCopy = OK, SpecialRestoreProceed = OK,

        /// <summary>
        /// OptionAgenda has no aliases here.
        /// </summary>
        OptionAgenda = 1,

        OptionRecord = 2, NoSecurityAccess = OptionRecord, DataLocked = OptionRecord,

        /// <summary>
        /// Value 3 covers every duplicity spelling, including DupicityOrNullValue.
        /// </summary>
        CannotShowRestoredRecord_Duplicity = 3, Duplicity = CannotShowRestoredRecord_Duplicity,
        Duplicita = Duplicity, Duplic = Duplicity, DuplicityExist = Duplicity, DuplicityObject = Duplicity,
        DuplicityPrevention = Duplicity, DUPLICITA_RECORD = Duplicity, errDuplicityKey = Duplicity,
        ErrorDuplicity = Duplicity, Error_ExistDuplicityRecords = Duplicity, IsDuplicit = Duplicity,
        NotUnique = Duplicity, MainDuplicity = Duplicity, RecoveryDuplicatedRecord = Duplicity,
        SourceRecordIsDuplicit = Duplicity, RecordExistForSameName = Duplicity, CheckDuplicity = Duplicity,
        DupicityOrNullValue = Duplicity,

        /// <summary>
        /// Value 4 means another current record already exists for the restored one.
        /// </summary>
        CannotShowRestoredRecord_CurrentRecord = 4, StillExistRecord = CannotShowRestoredRecord_CurrentRecord,
        RecordExists = CannotShowRestoredRecord_CurrentRecord, Existing = CannotShowRestoredRecord_CurrentRecord,
        ExistsOtherActiveRecord = CannotShowRestoredRecord_CurrentRecord, AlreadyExists = CannotShowRestoredRecord_CurrentRecord,
        Conflict = CannotShowRestoredRecord_CurrentRecord,

        /// <summary>
        /// Value 5 covers the names for a record that cannot be restored.
        /// </summary>
        RecordIsNotInHistory = 5, NotExisting = RecordIsNotInHistory, RecordNotRestored = RecordIsNotInHistory,
        NelzeObnovitZaznam = RecordIsNotInHistory, Undeleteable = RecordIsNotInHistory, IsNotValid = RecordIsNotInHistory,

        /// <summary>
        /// Value 6 covers the sub-item, dependency and parent-record names; the RestoreRecord
        /// overrides return such sub-items through subItems.
        /// </summary>
        RecordSubItems = 6, SubItems = RecordSubItems, SubItemsExists = RecordSubItems, errSubItems = RecordSubItems,
        SubitemsFound = RecordSubItems, Subordinates = RecordSubItems, SelectSubItems = RecordSubItems,
        RestoreItems = RecordSubItems, ExistSubItems = RecordSubItems, ExistSubrecords = RecordSubItems,
        ExistChilds = RecordSubItems, HaveChildRecords = RecordSubItems, HasSubRecords = RecordSubItems,
        ItemHasSubItems = RecordSubItems, ContainsDetailRecord = RecordSubItems, InvalidSubitems = RecordSubItems,
        InValidSubItem = RecordSubItems, BlockedSubitems = RecordSubItems, RecoveryDuplicatedSubItems = RecordSubItems,
        Error_RecordIsDeleted_ExistSubItems = RecordSubItems, ExistOtherSubItem = RecordSubItems,
        NotaAggregetion = RecordSubItems, UnitedEmbeddedDataPack = RecordSubItems,
        OperationCanceledBySecondaryRecords = RecordSubItems, OperationCanceledBySomeExistedRecords = RecordSubItems,
        Depedencies = RecordSubItems, DependencyInRestore = RecordSubItems, ExistDependence = RecordSubItems,
        DBRelationExists = RecordSubItems, UsedInLowLevel = RecordSubItems, RecordUsed = RecordSubItems,
        NotRestoredBecauseExistsHigherLevelDependency = RecordSubItems, ExistParentRecord = RecordSubItems,
        AnyParentNotExist = RecordSubItems, ErrorNotRestoredParentRecords = RecordSubItems, MainNoSummaryKeys = RecordSubItems,

        /// <summary>
        /// Unlike in ExecRecordResult, Troubles, Warning and CustomValidation here equal Error,
        /// which is 7.
        /// </summary>
        Error = 7, Failed = Error, Havarie = Error, Troubles = Error, Trouble = Error, TroublesWhileInsert = Error,
        Warning = Error, Userdefine = Error, CustomValidation = Error, NESPECIFIKOVANY_KOD_STRUKTURA = Error
    }

    /// <summary>
    /// Druh operace, který služba předává svým háčkům (AfterSelect, ParameterModify, AfterOperation).
    /// </summary>
    public enum MethodType
    {
        /// <summary>
        /// No values are given, so the names are numbered from 0 in order of declaration, giving
        /// Get = 0 and Select = 1, and each name has its own value. Inserting a name in the middle
        /// shifts every value after it.
        /// </summary>
        Get, Select, GetRecord, GetById, GetFull, GetShort, GetValue, SelectId, SelectRow, RecordSelect, Detail,
        ExecGetRow, mtGet,
        GetRecords, List, SelectList, GetList, SelectAll, SelectInList, RecordList, ExecGetRows, mtGetRecords,
        Insert, Ins, InsertRecord, RecordInsert, ExecInsert, InsertRow, InsertExt, InsertForce, InsertList, Insert2,
        Insert_Call, SaveInsert, New, PUTNew, PUTNewP, mtInsert,
        Update, Upd, UpdateRecord, RecordUpdate, ExecUpdate, UpdateRow, UpdateExt, UpdateFull, SaveUpdate, Edit,
        PUTEdit, mtUpdate,
        InsertUpdate, Insert_Update, InsertOrUpdate, RecordInsertUpdate, ExecInsertUpdate, InsertByUpdate, Upsert,
        Save, mtInsertUpdate,
        Delete, Del, DELETE, DeleteById, DeleteRecord, RecordDelete, DeleteRow, DeleteExt, ExecDelete, mtDelete,
        Restore, InsertRestore, RestoreTypInsert,
        CheckInsert, CheckUpdate, CheckDuplicityForInsert, CheckDuplicityForUpdate, AfterInsert, AfterUpdate,
        ExecRecord, Commit, Copy, Reload
    }
}
