using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Marshalled by reference, so calls run in the hosting process rather than on a copy.
    /// </summary>
    public class FormManagerClient : MarshalByRefObject
    {
    }
}
