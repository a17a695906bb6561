using System;
using System.Data.Common;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.Access
{
    public partial class PristupPravoObjektClient : MarshalByRefObject
    {
    }
}
