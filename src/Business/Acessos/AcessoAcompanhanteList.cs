/*
 * Typed list of AcessoAcompanhante records over a generic data-layer list. CreateItem gives the
 * base list each new item, bound to the list's database. Lookups and Contains match records by ID
 * rather than by reference.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Acessos
{
    public class AcessoAcompanhanteList : regAcessoAcompanhanteList<AcessoAcompanhante>
    {
                public AcessoAcompanhanteList(Sige3Database db)
                        : base(db)
                {

                }
                /// <summary>
                /// Shallow copy, so the clone shares the same item objects.
                /// </summary>
                public AcessoAcompanhanteList Clone()
                {
                        return (AcessoAcompanhanteList)base.MemberwiseClone();
                }
                /// <summary>
                /// Matches by ID, so a different object with the same ID counts as contained.
                /// </summary>
                public bool Contains(AcessoAcompanhante item)
                {
                        return this.IndexOf(item) != -1;
                }
                public List<object> AsGeneric
                {
                        get
                        {
                                return GetGenericList();
                        }

                }
                /// <summary>
                /// Builds a new List&lt;object&gt; on each read of AsGeneric, so later changes to
                /// this list do not show in it.
                /// </summary>
                private List<object> GetGenericList()
                {
                        List<object> l = new List<object>();
                        for (int i = 0; i < this.Count; i++)
                                l.Add(this[i]);
                        return l;
                }
                /// <summary>
                /// Linear scan that stops at the first match and returns -1 when nothing matches;
                /// for example, with IDs [5, 7, 7], searching for 7 returns 1.
                /// </summary>
                public int IndexOfID(long ID)
                {
                        int i = -1;
                        for (int j = 0; j < this.Count && i == -1; j++)
                        {
                                if (this[j].ID == ID)
                                        i = j;
                        }
                        return i;

                }
                /// <summary>
                /// A null item gives -1 instead of throwing.
                /// </summary>
                public int IndexOf(AcessoAcompanhante item)
                {
                        if (item == null)
                                return -1;
                        else
                                return IndexOfID(item.ID);
                }
                protected override AcessoAcompanhante CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
                {
                        return new AcessoAcompanhante(database);
                }
        }
}
