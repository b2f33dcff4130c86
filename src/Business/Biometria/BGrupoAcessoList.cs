/*
 * List of access groups built as BGrupoAcesso items. It offers linear lookups by ID or by item,
 * and SelectByDate, which loads the groups changed since a given time into a new list.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Biometria
{
    public class BGrupoAcessoList : BioGrupoAcessoList<BGrupoAcesso>
    {
        public BGrupoAcessoList(Sige3Database db) : base(db)
        {
        }

        protected override BGrupoAcesso CreateItem(Sige3Database database)
        {
            return new BGrupoAcesso(database);
        }

        public int IndexOfID(long ID)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].ID == ID)
                    return i;
            return -1;
        }

        public int IndexOf(BGrupoAcesso item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>Groups changed after data.</summary>
        public static BGrupoAcessoList SelectByDate(Sige3Database db, DateTime data)
        {
            // A fresh list is made on each call. Unlike the holiday list's SelectByDate there is
            // no upper date bound, only the start passed to GetUpdates.
            BGrupoAcessoList list = new BGrupoAcessoList(db);
            list.GetUpdates(data);
            return list;
        }
    }
}
