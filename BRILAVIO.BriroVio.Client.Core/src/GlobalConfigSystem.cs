/*
 * Holds three domain-login strings as a serializable value that cannot change after construction.
 * The three-argument constructor sets them once and the private setters keep them fixed. The
 * parameterless constructor leaves all three null.
 */
using System;

using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.Core
{
    /// <summary>
    /// Systémová část globální konfigurace: atributy domény pro přihlášení doménového uživatele.
    /// </summary>
    [Serializable]
    public class GlobalConfigSystem : BaseObject
    {
        public GlobalConfigSystem() { }

        public GlobalConfigSystem(string domainAttribute, string bravavelAttribute, string domainLoginName)
        {
            DomainAttribute = domainAttribute;
            BravavelAttribute = bravavelAttribute;
            DomainLoginName = domainLoginName;
        }

        public string DomainAttribute { get; private set; }
        public string BravavelAttribute { get; private set; }
        public string DomainLoginName { get; private set; }
    }
}
