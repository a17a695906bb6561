using System;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;


namespace BRILAVIO.BriroVio.Client.Base
{
    /// <summary>
    /// Empty remoting base. Calls go through a reference across the remoting boundary.
    /// </summary>
    public class ObjektPravoClient : MarshalByRefObject
    {
    }
}
