/*
 * Per-user configuration read and write contract. Because it derives from MarshalByRefObject,
 * callers can use it through a proxy across application domains, and both methods throw
 * NotImplementedException until overridden.
 */
using System;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Global
{
    public class ConfigManagerClient : MarshalByRefObject
    {
        // Členy přepisuje ConfigManagerService na serveru.
        public virtual List<ConfigItem> GetConfigItems(Guid idUser) { throw new NotImplementedException(); }
        public virtual void SetConfigItems(List<ConfigItem> configItems, Guid idUser) { throw new NotImplementedException(); }
    }
}
