using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Ocorrencias
{
    /// <summary>
    /// People involved in one incident, with helpers to load, save and tidy them.
    /// </summary>
    public class OcorrenciaUtilizadorList : tblOcorrenciaUtilizadorList<OcorrenciaUtilizador>
    {
        public OcorrenciaUtilizadorList(Sige3Database db) : base(db) { }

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
        public new OcorrenciaUtilizadorList Clone() { return (OcorrenciaUtilizadorList)this.MemberwiseClone(); }

        /// <summary>
        /// Devolve se a lista contém um item com o mesmo ID do especificado.
        /// </summary>
        /// <param name="item">O item a verificar se se encontra na lista.</param>
        /// <returns>Devolve se a lista contém um item com o mesmo ID do especificado.</returns>
        public bool Contains(OcorrenciaUtilizador item)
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
            // Returns the first index with the given ID, or -1.
            for (int i = 0; i < Count && result == -1; i++) if (this[i].ID == ID) result = i;
            return result;
        }


        /// <summary>
        /// Devolve o índice na lista do item especificado.
        /// </summary>
        /// <param name="item">O item a procurar na lista.</param>
        /// <returns>Devolve o índice na lista do item especificado, ou -1 se o item não existir na lista.
        /// Devolve o mesmo índice de um item com o mesmo ID do especificado (Comparação por ID).</returns>
        public int IndexOf(OcorrenciaUtilizador item)
        {
            // A null item gives -1.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static OcorrenciaUtilizadorList SelectAll(Sige3Database db)
        {
            OcorrenciaUtilizadorList result = new OcorrenciaUtilizadorList(db);
            result.SelectAll();
            return result;
        }

        protected override OcorrenciaUtilizador CreateItem(Sige3Database database)
        {
            return new OcorrenciaUtilizador(database);
        }

        public static OcorrenciaUtilizadorList GetAll()
        {
            return OcorrenciaUtilizadorList.SelectAll(Sige3AppBase.Database);
        }

        /// <summary>
        /// Never returns null. With no stored row for the incident, a new unsaved link with default
        /// values is returned. Otherwise it returns the first row.
        /// </summary>
        internal static OcorrenciaUtilizador GetArguido(long id)
        {
            OcorrenciaUtilizadorList lst = new OcorrenciaUtilizadorList(Sige3AppBase.Database);
            lst.SelectRowByOcorrencia(id);
            if (lst.Count == 0) return new OcorrenciaUtilizador(Sige3AppBase.Database);
            return lst[0];
        }

        /// <summary>
        /// Makes the stored set for incident id match this list. Rows whose ID is absent here are
        /// soft-deleted, then every item here is stamped with id and updated or inserted.
        /// </summary>
        internal void Save(long id)
        {
            OcorrenciaUtilizadorList lst = new OcorrenciaUtilizadorList(Sige3AppBase.Database);
            lst.SelectRowByOcorrencia(id);
            for (int i = 0; i < lst.Count; i++)
            {
                // Matching is by ID, so an unsaved item never matches a stored row.
                if (this.IndexOfID(lst[i].ID) == -1)
                {
                    // Rows are soft-deleted, not removed.
                    lst[i].deleted = Deleteds.Deleted;
                    lst[i].Update();
                }
            }
            for (int i = 0; i < this.Count; i++)
            {
                this[i].refOcorrencia = id;
                this[i].UpdateOrInsert();
            }
        }

        /// <summary>
        /// Drops entries with no user (refUtilizador 0). The loop runs backwards so RemoveAt does
        /// not skip the item that follows.
        /// </summary>
        internal void RemoveVazio()
        {
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].refUtilizador == 0) this.RemoveAt(i);
            }
        }

        /// <summary>
        /// Matches on the user reference, not on the record ID. Returns the first match or -1.
        /// </summary>
        public int IndexOfUtilizadorID(long p)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refUtilizador == p) return i;
            }
            return -1;
        }
    }
}
