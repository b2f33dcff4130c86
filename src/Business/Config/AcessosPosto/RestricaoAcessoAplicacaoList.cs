/*
 * Holds a loaded set of access restriction rows and adds ID-based lookups on top of the base
 * list's queries. CreateItem returns a new RestricaoAcessoAplicacao on the given database as the
 * row type the list holds. GetByCopier and GetByVending query through the application-wide
 * Sige3AppBase.Database, while SelectAll uses the database it is given.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.Aplicacoes;
using QuabeLor.Business.Config.AcessosPosto;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Config.AcessosPosto
{
    public class RestricaoAcessoAplicacaoList : tblRestricaoAcessoAplicacaoList<RestricaoAcessoAplicacao>
    {

        #region Construct
        public RestricaoAcessoAplicacaoList(Sige3Database db)
            : base(db)
        {
        }
        #endregion

        protected override RestricaoAcessoAplicacao CreateItem(Sige3Database database)
        {
            return new RestricaoAcessoAplicacao(database);
        }

        /// <summary>
        /// Builds a new List&lt;object&gt; on every read, holding the same row references rather
        /// than copies.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric()
        {
            List<object> retValList = new List<object>();
            for (int i = 0; i < this.Count; i++) retValList.Add(this[i]);
            return retValList;
        }

        public RestricaoAcessoAplicacaoList Clone()
        {
            // Shallow copy: fields are copied and the objects they reference are shared with the
            // original.
            return (RestricaoAcessoAplicacaoList)this.MemberwiseClone();
        }
        public bool Contains(RestricaoAcessoAplicacao item)
        {
            // Membership is by ID, so a different instance with the same ID counts as contained.
            return (this.IndexOf(item) != -1);
        }

        public void SelectByAplicacaoPosto(long AplicacaoID, long PostoID)
        {
            this.SelectRowByAplicacaoPosto(AplicacaoID, PostoID);
        }
        public static RestricaoAcessoAplicacao GetByCopier(long ID)
        {
            RestricaoAcessoAplicacaoList objs = new RestricaoAcessoAplicacaoList(Sige3AppBase.Database);
            objs.SelectByrefCopier(ID);
            // Only the first matching row is returned, or null when none matches.
            return objs.FirstOrDefault();
        }
        public static RestricaoAcessoAplicacao GetByVending(long ID)
        {
            RestricaoAcessoAplicacaoList objs = new RestricaoAcessoAplicacaoList(Sige3AppBase.Database);
            objs.SelectByrefVending(ID);
            return objs.FirstOrDefault();
        }
        public int IndexOfID(long ID)
        {
            int retVal = -1;
            // The retVal == -1 condition stops the loop at the first match, so duplicate IDs
            // resolve to the lowest index.
            for (int i = 0; i < Count && retVal == -1; i++) if (this[i].ID == ID) retVal = i;
            return retVal;
        }
        public int IndexOf(RestricaoAcessoAplicacao item)
        {
            // A null item is reported as absent instead of throwing.
            if (item == null) return -1;
            return this.IndexOfID(item.ID);
        }
        public int IndexOfUtilizadorGrupo(UtilizadorGrupo utilizadorGrupo)
        {
            int retVal = -1;
            // utilizadorGrupo must not be null when the list has rows, because its
            // UtilizadorGrupoID is read on each pass. The first row of that group wins.
            for (int i = 0; i < Count && retVal == -1; i++) 
                if (this[i].refUtilizadorGrupo == utilizadorGrupo.UtilizadorGrupoID) retVal = i;
            return retVal;

        }


        public static RestricaoAcessoAplicacaoList SelectAll(Sige3Database db)
        {
            RestricaoAcessoAplicacaoList list = new RestricaoAcessoAplicacaoList(db);
            // Loads every row into a new list bound to the given database.
            list.SelectAll();
            return list;
        }
    }
}
