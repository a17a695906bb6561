using System;
namespace BRILAVIO.BriroVio.Client.Attendance
{
    /// <summary>
    /// Marshals by reference for remoting and has no members, so any shared attendance calls live
    /// in another part.
    /// </summary>
    public partial class AttendanceCommonClient : MarshalByRefObject
    {
    }
}
