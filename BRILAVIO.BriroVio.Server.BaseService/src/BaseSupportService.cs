/*
 * Combines a user's own object rights with the rights granted through their roles, and collects
 * the user's role ids as query text. GetActualUzivatelPravoObject reads the user's direct rights
 * from an embedded data pack. MergeObjektPravo folds each right option with the matching role
 * option through the pravaMerge lookup, and GetActualRoleIDs writes the role ids as a quoted,
 * parenthesized list. The constructor fills the lookup once, and the other members only read it.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using BRILAVIO.BriroVio.Server.CoreService;

using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Server.BaseService
{
    /// <summary>
    /// Pair of option values used as the lookup key. As a struct holding only these two fields it
    /// compares by value, so two separately built keys with equal numbers find the same dictionary
    /// entry.
    /// </summary>
    public struct Key
    {
        public readonly Int32 Uzivatel;
        public readonly Int32 Role;
        public Key(Int32 uzivatel, Int32 role)
        {
            this.Uzivatel = uzivatel;
            this.Role = role;
        }
    }
    public class BaseSupportService
    {
        /// <summary>
        /// Maps (user value, role value) to the merged value for values 0 to 3. In the rows below,
        /// a user value of 0 always gives 0 and a user value of 1 always gives 1. A user value of 2
        /// gives 1 only when the role value is 1. A user value of 3 gives 0 only when the role
        /// value is 0. Pairs outside 0 to 3 are absent, so looking one up throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<Key, Int32> pravaMerge = new Dictionary<Key, int>();
        public BaseSupportService()
        {
            pravaMerge.Add(new Key(0, 0), 0);
            pravaMerge.Add(new Key(0, 1), 0);
            pravaMerge.Add(new Key(0, 2), 0);
            pravaMerge.Add(new Key(0, 3), 0);

            pravaMerge.Add(new Key(1, 0), 1);
            pravaMerge.Add(new Key(1, 1), 1);
            pravaMerge.Add(new Key(1, 2), 1);
            pravaMerge.Add(new Key(1, 3), 1);

            pravaMerge.Add(new Key(2, 0), 0);
            pravaMerge.Add(new Key(2, 1), 1);
            pravaMerge.Add(new Key(2, 2), 0);
            pravaMerge.Add(new Key(2, 3), 0);

            pravaMerge.Add(new Key(3, 0), 0);
            pravaMerge.Add(new Key(3, 1), 1);
            pravaMerge.Add(new Key(3, 2), 1);
            pravaMerge.Add(new Key(3, 3), 1);
        }
        internal string GetActualRoleIDs(Uzivatel uzivatel)
        {
            string roleIds = "('00000000-0000-0000-0000-000000000000";
            List<Guid> roleIdRecords = new List<Guid>();
            // Takes the first pack aliased sRole, so the user record must carry one; when present,
            // its Data already holds the role list.
            EmbeddedDataPack dp = ((EditRecord)uzivatel).EmbeddedDataPacks.Where(d => d.PrvekAlias == "sRole").ToList()[0];
            // Nedostupná data v databázi (nový uživatel)
            if (dp != null && dp.Data != null)
            {
                roleIdRecords = ((List<BRILAVIO.BriroVio.Client.Core.Role>)dp.Data).Select(role => ((EditRecord)role).IdRecord).ToList();
            }
            else
            {
                roleIdRecords = new UzivatelService().GetRole(uzivatel).Select(role => ((EditRecord)role).IdRecord).ToList();
            }
            // Each id is appended after a quote-comma-quote separator, so roles a and b give
            // ('<fixed first id>','a','b'), and no roles give a one-entry list.
            foreach (Guid idRose in roleIdRecords)
            {
                roleIds += "','" + idRose.ToString();
            }
            roleIds += "')";
            return roleIds;
        }
        /// <summary>
        /// Only Osoba and Vozidlo select a pack; any other type, or a pack without data, yields an
        /// empty list.
        /// </summary>
        internal List<ObjektPravoItem> GetActualUzivatelPravoObject(Uzivatel uzivatel, PravoObjektType objektTyp)
        {
            EmbeddedDataPack dp = null;
            switch (objektTyp)
            {
                case PravoObjektType.Osoba:
                    dp = ((EditRecord)uzivatel).EmbeddedDataPacks.Where(d => d.PrvekAlias == "ObjektPravoOsoba").ToList()[0];
                    break;
                case PravoObjektType.Vozidlo:
                    dp = ((EditRecord)uzivatel).EmbeddedDataPacks.Where(d => d.PrvekAlias == "ObjektPravoVozidlo").ToList()[0];
                    break;
            }
            return (dp != null && dp.Data != null) ? ((ObjektPravo)dp.Data).DirectOptions : new List<ObjektPravoItem>();
        }
        /// <summary>
        /// Only ids present in both lists appear in the result; user items with no role counterpart
        /// and role-only items are dropped. Each merged item is a Clone of the user item, with
        /// every option looked up as (user, role); for example, user 3 and role 2 give 1.
        /// </summary>
        internal List<ObjektPravoItem> MergeObjektPravo(List<ObjektPravoItem> uzivatelObjektPravo, List<ObjektPravoItem> roleObjektPravo)
        {
            List<ObjektPravoItem> items = new List<ObjektPravoItem>();
            ObjektPravoItem roleItem = null;
            ObjektPravoItem mergeItem = null;
            foreach (ObjektPravoItem item in uzivatelObjektPravo)
            {
                if (item.IdRecord != new Guid("22222222-2222-2222-2222-222222222222"))
                {
                    roleItem = roleObjektPravo.Find(t => t.IdRecord == item.IdRecord);
                    if (roleItem != null)
                    {
                        mergeItem = (ObjektPravoItem)item.Clone();
                        mergeItem.OptionDelete = pravaMerge[new Key(item.OptionDelete, roleItem.OptionDelete)];
                        mergeItem.OptionEdit = pravaMerge[new Key(item.OptionEdit, roleItem.OptionEdit)];
                        mergeItem.OptionEditAccess = pravaMerge[new Key(item.OptionEditAccess, roleItem.OptionEditAccess)];
                        mergeItem.OptionEditStructure = pravaMerge[new Key(item.OptionEditStructure, roleItem.OptionEditStructure)];
                        mergeItem.OptionNew = pravaMerge[new Key(item.OptionNew, roleItem.OptionNew)];
                        mergeItem.OptionShow = pravaMerge[new Key(item.OptionShow, roleItem.OptionShow)];
                        mergeItem.OptionWatchData = pravaMerge[new Key(item.OptionWatchData, roleItem.OptionWatchData)];
                        items.Add(mergeItem);
                    }
                }
            }
            return items;
        }
    }
}
