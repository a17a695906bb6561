using System;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    /// <summary>
    /// Potíže uložení mzdové složky: nadřazená složka už má podřízenou složku stejného typu součtu.
    /// </summary>
    [Serializable]
    public class MzdovaSlozkaSystemovaExecRecordTroubles : ExecRecordTroubles
    {
        public override string GetErrorDetail()
        {
            return "Attendance_frmMzdovaSlozka_ErrSaveDuplicityQ";
        }
    }

    /// <summary>
    /// Potíže uložení mzdové složky: nadřazená složka neexistuje.
    /// </summary>
    [Serializable]
    public class MzdovaSlozkaNadraznaNotExistExecRecordTroubles : ExecRecordTroubles
    {
        public override string GetErrorDetail()
        {
            return "Attendance_frmMzdovaSlozka_ErrSaveNadrazenaNotExist";
        }
    }
}
