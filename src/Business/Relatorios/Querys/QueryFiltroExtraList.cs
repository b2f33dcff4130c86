/*
 * Holds the extra filter rows that belong to a report query. It loads them by query or by a
 * report's linked query, finds items by ID, and offers an untyped copy for callers that need plain
 * objects.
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
using QuabeLor.Relatorios.FilterForm;
using QuabeLor.Business.Relatorios.Businesses;
using QuabeLor.Business.Relatorios.Enums;

namespace QuabeLor.Business.Relatorios.Querys
{
    public class QueryFiltroExtraList : rptQueryFiltroExtraList<QueryFiltroExtra>, IQueryFiltroExtraList
    {
        #region variáveis

        [NonSerialized]
        private QueryFiltroExtraListBusiness _business;

        #endregion

        #region Construtores

        public QueryFiltroExtraList(Sige3Database db)
            : base(db)
        {
        }

        protected override QueryFiltroExtra CreateItem(Sige3Database database)
        {
            return new QueryFiltroExtra(database);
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

        public QueryFiltroExtraList Clone()
        {
            return (QueryFiltroExtraList)this.MemberwiseClone();
        }

        public bool Contains(QueryFiltroExtra item)
        {
            return (IndexOf(item) != -1);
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

        public int IndexOf(QueryFiltroExtra item)
        {
            if (item == null)
                return -1;

            return IndexOfID(item.ID);
        }

        /// <summary>
        /// A null query leaves the list as it was and runs no select.
        /// </summary>
        public void SelectByQuery(IQuery q)
        {
            if (q == null) return;
            SelectRowByQuery(q.ID);
        }

        /// <summary>
        /// Loads the filters of the query the report points to through refRelatorioQuery. A null
        /// report gives an empty list.
        /// </summary>
        public static QueryFiltroExtraList SelectByRelatorio(Sige3Database dB, Relatorio relatorio)
        {
            QueryFiltroExtraList list = new QueryFiltroExtraList(dB);

            if (relatorio == null)
                return list;

            list.SelectRowByQuery(relatorio.refRelatorioQuery);

            return list;
        }

        /// <summary>
        /// The business wrapper is created once per list. The field is marked NonSerialized, so it
        /// is left out of serialization.
        /// </summary>
        public QueryFiltroExtraListBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new QueryFiltroExtraListBusiness(this);

            return _business;
        }
        #endregion
    }
}
