using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Ocorrencias
{
    /// <summary>
    /// List of alert counters loaded through the generated table list. Lookups in this class
    /// compare items by ID, not by reference.
    /// </summary>
    public class OcorrenciaAlertaList : tblOcorrenciaAlertaList<OcorrenciaAlerta>
    {
        public OcorrenciaAlertaList(Sige3Database db) : base(db) { }

        /// <summary>
        /// A new untyped copy is built on every read, so changes to the returned list do not affect
        /// this list.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (int i = 0; i < this.Count; i++) lst.Add((object)this[i]);
            return lst;
        }

        /// <summary>
        /// MemberwiseClone is shallow: the clone shares its items and internal storage with this
        /// list, so adding to one may show up in the other.
        /// </summary>
        public new OcorrenciaAlertaList Clone() { return (OcorrenciaAlertaList)this.MemberwiseClone(); }

        /// <summary>
        /// Devolve se a lista contém um item com o mesmo ID do especificado.
        /// </summary>
        /// <param name="item">O item a verificar se se encontra na lista.</param>
        /// <returns>Devolve se a lista contém um item com o mesmo ID do especificado.</returns>
        public bool Contains(OcorrenciaAlerta item)
        {
            // An item with the same ID counts as contained even if it is a different object.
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
            // The loop stops at the first match, so with duplicate IDs the lowest index is
            // returned.
            for (int i = 0; i < Count && result == -1; i++) if (this[i].ID == ID) result = i;
            return result;
        }


        /// <summary>
        /// Devolve o índice na lista do item especificado.
        /// </summary>
        /// <param name="item">O item a procurar na lista.</param>
        /// <returns>Devolve o índice na lista do item especificado, ou -1 se o item não existir na lista.
        /// Devolve o mesmo índice de um item com o mesmo ID do especificado (Comparação por ID).</returns>
        public int IndexOf(OcorrenciaAlerta item)
        {
            // A null item is reported as absent instead of throwing.
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static OcorrenciaAlertaList SelectAll(Sige3Database db)
        {
            OcorrenciaAlertaList result = new OcorrenciaAlertaList(db);
            result.SelectAll();
            return result;
        }

        protected override OcorrenciaAlerta CreateItem(Sige3Database database)
        {
            return new OcorrenciaAlerta(database);
        }

        /// <summary>
        /// Always reads from the application-wide database, not a caller-supplied one.
        /// </summary>
        public static OcorrenciaAlertaList GetAll()
        {
            return OcorrenciaAlertaList.SelectAll(Sige3AppBase.Database);
        }
        /// <summary>
        /// Obtem um Alerta que pertece a um Utilizador
        /// </summary>
        public static OcorrenciaAlertaList GetByUtilizador(Utilizador ut)
        {
            OcorrenciaAlertaList lst = new OcorrenciaAlertaList(Sige3AppBase.Database);
            // A null user gives an empty list attached to the shared database, never null.
            if (ut == null) return lst;
            lst.SelectByUtilizador(ut.UtilizadorID);
            return lst;
        }

        private void SelectByUtilizador(long utilizadorid)
        {
            this.SelectRowByUtilizador(utilizadorid);
        }

        /// <summary>
        /// Never returns null. When the user has no stored alert, a temporary record is created and
        /// its deleted flag is set to Current before it is returned.
        /// </summary>
        internal static OcorrenciaAlerta GetByUtilizador(long utilizadorid)
        {
            OcorrenciaAlertaList lst = new OcorrenciaAlertaList(Sige3AppBase.Database);
            lst.SelectByUtilizador(utilizadorid);
            // When several rows match, only the first one the query returns is used.
            if (lst.Count == 0) //Se não existir, é criado um novo
            {
                OcorrenciaAlerta res = new OcorrenciaAlerta(Sige3AppBase.Database);
                // InsertTemp runs before the deleted flag is set, so the flag is assigned on the
                // object after that call.
                res.InsertTemp();
                res.deleted = Deleteds.NotDeleted;
                return res;
            }
            else return lst[0];
        }
    }

}
