/*
 * Holds stored report queries, loaded by type or through the base selects. It finds items by ID,
 * gives an untyped copy of its items, and creates one business wrapper per list on demand.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Net.Sockets;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Applications;
using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Business.Relatorios.Businesses;

namespace QuabeLor.Business.Relatorios.Querys
{
    public class QueryList : rptQueryList<Query>, IQueryList
    {
        #region variáveis
        [NonSerialized]
        private QueryListBusiness _business;
        #endregion

        #region Construtores

        public QueryList(Sige3Database db)
            : base(db)
        {
        }

        protected override Query CreateItem(Sige3Database database)
        {
            return new Query(database);
        }

        #endregion

        #region Propriedades

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        /// <summary>
        /// Builds a new list on each read, so changes to it don't affect this collection.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<Object> ret = new List<Object>();

            for (int i = 0; i < this.Count; i++)
                ret.Add(this[i]);

            return ret;
        }

        #endregion

        #region Metodos

        public QueryList Clone()
        {
            return (QueryList)this.MemberwiseClone();
        }

        public bool Contains(Query item)
        {
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// The enum is passed to the row select as its integer value, which is the form Query
        /// stores in its Tipo column.
        /// </summary>
        public void SelectByTipo(QueryTipos tipo)
        {
            SelectRowbyTipo((int)tipo);
        }

        /// <summary>
        /// Linear scan that stops at the first matching ID and returns -1 when none matches.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int ret = -1;

            for (int i = 0; i < this.Count && ret == -1; i++)
                if (this[i].ID == ID)
                    ret = i;

            return ret;
        }

        public int IndexOf(Query item)
        {
            if (item == null)
                return -1;

            return IndexOfID(item.ID);
        }

        /// <summary>
        /// Factory that builds a new list on the given database and loads only the queries of one
        /// type.
        /// </summary>
        public static QueryList GetByTipo(Sige3Database database, QueryTipos tipo)
        {
            QueryList list = new QueryList(database);

            list.SelectByTipo(tipo);

            return list;
        }

        public QueryListBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new QueryListBusiness(this);

            return _business;
        }



        #endregion
    }
}
