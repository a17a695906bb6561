using System;

namespace BRILAVIO.BriroVio.Client.Global
{
    /// <summary>
    /// Zdroj seznamu agendy, který si seznam určí sám místo pohledu agendy: pohled (nebo funkce)
    /// ViewName s aliasem Alias a jménem sloupce id záznamu (AgendaIdName, v historii AgendaHistIdName).
    /// </summary>
    [Serializable]
    public struct AgendaInfoStruct
    {
        public string ViewName { get; set; }
        public string Alias { get; set; }
        public string AgendaIdName { get; set; }
        public string AgendaHistIdName { get; set; }
    }
}
