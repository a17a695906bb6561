using System;
using BRILAVIO.BriroVio.Client.Base;
using System.Data.Common;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    /// <summary>
    /// Marshals by reference, so remoting callers hold a proxy to this object rather than a copy.
    /// It declares no members of its own.
    /// </summary>
    public partial class OsobaDochazkaClient : MarshalByRefObject
    {
    }
}
