using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Ocorrencias
{
    /// <summary>
    /// List of card-less entries, with lookups by ID and by date range.
    /// </summary>
    public class OcorrenciaSemCartaoList : tblOcorrenciaSemCartaoList<OcorrenciaSemCartao>
    {
        public OcorrenciaSemCartaoList(Sige3Database db) : base(db) { }

        /// <summary>
        /// A new untyped copy is built on every read.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (int i = 0; i < this.Count; i++) lst.Add((object)this[i]);
            return lst;
        }

        /// <summary>
        /// Shallow copy: items and storage are shared with the clone.
        /// </summary>
        public new OcorrenciaSemCartaoList Clone() { return (OcorrenciaSemCartaoList)this.MemberwiseClone(); }

        /// <summary>
        /// Devolve se a lista contém um item com o mesmo ID do especificado.
        /// </summary>
        /// <param name="item">O item a verificar se se encontra na lista.</param>
        /// <returns>Devolve se a lista contém um item com o mesmo ID do especificado.</returns>
        public bool Contains(OcorrenciaSemCartao item)
        {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// Devolve o índice na lista do item com o ID especificado.
        /// </summary>
        /// <param name="ID">O ID do item a procurar na lista.</param>
        /// <returns>Devolve o índice na lista do item com o ID especificado, ou -1 se o item não existir na lista.</returns>
        public int IndexOfID(long ID)
        {
            int result = -1;
            // Returns the first matching index, or -1.
            for (int i = 0; i < Count && result == -1; i++) if (this[i].ID == ID) result = i;
            return result;
        }


        /// <summary>
        /// Devolve o índice na lista do item especificado.
        /// </summary>
        /// <param name="item">O item a procurar na lista.</param>
        /// <returns>Devolve o índice na lista do item especificado, ou -1 se o item não existir na lista.
        /// Devolve o mesmo índice de um item com o mesmo ID do especificado (Comparação por ID).</returns>
        public int IndexOf(OcorrenciaSemCartao item)
        {
            // A null item is treated as absent.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static OcorrenciaSemCartaoList SelectAll(Sige3Database db)
        {
            OcorrenciaSemCartaoList result = new OcorrenciaSemCartaoList(db);
            result.SelectAll();
            return result;
        }

        protected override OcorrenciaSemCartao CreateItem(Sige3Database database)
        {
            return new OcorrenciaSemCartao(database);
        }

        public static OcorrenciaSemCartaoList GetAll()
        {
            return OcorrenciaSemCartaoList.SelectAll(Sige3AppBase.Database);
        }

        /// <summary>
        /// The range is passed as given. Whether the bounds are inclusive is decided by the table
        /// query.
        /// </summary>
        public void SelectEntreDatas(DateTime di, DateTime df)
        {
            this.SelectRowEntreDatas(di, df);
        }

        internal void SelectLast(long utilizadorID)
        {
            this.SelectRowLast(utilizadorID);
        }

        /// <summary>
        /// Returns the first row of the last-entry query for the user, or null when there are none.
        /// CheckValid uses it to enforce the one-per-day rule.
        /// </summary>
        internal static OcorrenciaSemCartao GetLast(Sige3Database db, long userid)
        {
            OcorrenciaSemCartaoList lst = new OcorrenciaSemCartaoList(db);
            lst.SelectLast(userid);
            if (lst.Count == 0) return null;
            return lst[0];
        }
    }
}
