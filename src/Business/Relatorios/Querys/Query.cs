/*
 * Models a stored report query: a Nome, an SQL text, a version number and a type, with its extra
 * filters loaded on first use. CanUpdate validates those values and records the first failure in
 * Error for ErrorMsg. GetListaCampos reloads the saved SQL, replaces the fixed placeholders and
 * then the user-parameter placeholders with values from the filter form, and asks the database for
 * the columns the resulting select returns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Sockets;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Strings;
using QuabeLor.Applications;
using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Business.Relatorios.Businesses;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Reports;

namespace QuabeLor.Business.Relatorios.Querys
{
    public class Query : rptQuery, IQuery
    {
        #region public enum Errors

        public enum Errors
        {
            none,
            Nome,
            Query,
            vercao
        }

        #endregion        

        #region variáveis

        /// <summary>
        /// Filled on first read of FiltrosExtra and kept afterwards; nothing in this class clears
        /// it.
        /// </summary>
        QueryFiltroExtraList _FiltrosExtra = null;
        public Errors Error;

        [NonSerialized]
        private QueryBusiness _business;

        #endregion

        #region Construtores

        /// <summary>
        /// The empty name, empty SQL and version 0 mean a new Query fails CanUpdate until all three
        /// are set. Nome is checked first.
        /// </summary>
        public Query(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            Nome = "";            
            VersaoQuery = 0;
            QuerySQL = "";
            Tipo = QueryTipos.none;
        }
        #endregion

        #region Propriedades

        public QueryFiltroExtraList FiltrosExtra
        {
            get
            {
                if (_FiltrosExtra == null)
                {
                    _FiltrosExtra = new QueryFiltroExtraList(this.Database);
                    _FiltrosExtra.SelectByQuery(this);
                }

                return _FiltrosExtra;
            }
        }

        public QueryTipos Tipo
        {
            get
            {
                return (QueryTipos)base.Tipo;
            }
            set
            {
                base.Tipo = (int)value;
            }
        }

        public int TipoAsInt
        {
            get
            {
                return base.Tipo;
            }
            set
            {
                base.Tipo = value; ;
            }
        }
        #endregion

        #region Metodos

        public Query Clone()
        {
            return (Query)this.MemberwiseClone();
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.Nome: return MioResources.Tem_de_introduzir_um_nome;
                case Errors.Query: return MioResources.Tem_de_introduzir_uma_query;
                case Errors.vercao: return MioResources.Tem_de_introduzir_uma_versao;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        /// <summary>
        /// Checks run in order Nome, QuerySQL, VersaoQuery and the first failure wins. For example,
        /// a query with a name but no SQL reports Query, even when its version is also 0.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            if (NoError && Nome.Length == 0)
                Error = Errors.Nome;
            if (NoError && QuerySQL.Length == 0)
                Error = Errors.Query;
            if (NoError && VersaoQuery == 0)
                Error = Errors.vercao;

            return (Error == Errors.none);
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return (Error == Errors.none);
        }

        public static Query GetByID(Sige3Database db, long ID)
        {
            Query item = new Query(db);

            if (!item.Select(ID)) return null;

            return item;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new QueryList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }

        /// <summary>
        /// Returns an empty list when the query has no ID or its row is missing. The SQL is read
        /// from the stored row, so unsaved edits to this instance's QuerySQL are not used.
        /// </summary>
        public List<Object> GetListaCampos(QuabeLor.Relatorios.FilterForm.FiltrosParametrosList parametros)
        {
            string parametroValor = "";
            string sql = "";
            int pos;
            int posPar = 0;
            int posInt = 0;
            int posVal = 0;

            List<object> ret = new List<object>();

            if (ID == 0)
                return ret;

            Query q = Query.GetByID(Sige3AppBase.Database, ID);

            if (q == null)
                return ret;

            sql = q.QuerySQL;

            // The fixed placeholders for operator, school year and entity are replaced before the
            // generic loop, so that loop only sees user parameters. The entity is set first so
            // that EntidadeActual can be read.
            sql = sql.Replace("<#0?Operador#>", MioApplicationBase.GetOperadorID().ToString());
            sql = sql.Replace("<#0?AnoLetivo#>", MioApplicationBase.AnoLectivoReports.ToString());
            Sige3AppBase.SetEntidadeIfNull();
            sql = sql.Replace("<#0?Entidade#>", Sige3AppBase.Database.EntidadeActual.ID.ToString());

            // Each pass replaces the first "<#...#>" span. The parameter ID is the text between
            // "<#" and "?", so "<#12?Nome#>" asks the parameters for ID 12. If a "!" comes before
            // "#>", the text between "?" and "!" is passed as a second argument. If "?" isn't
            // inside the span, the span is replaced by the previous value (initially ""). The loop
            // stops once "<#" or "#>" is absent.
            do
            {
                pos = sql.IndexOf("<#");
                posPar = sql.IndexOf("?");
                posInt = sql.IndexOf("!");
                posVal = sql.IndexOf("#>");

                if (pos != -1 && posVal != -1)
                {
                    if (posPar != -1 && posPar < posVal && posPar > pos + 2)
                    {
                        if (posInt == -1 || posInt > posVal)
                            parametroValor = parametros.GetSelectedValuesByID(MioConv.ToLong(sql.Substring(pos + 2, posPar - pos - 2)));
                        else
                            parametroValor = parametros.GetSelectedValuesByID(MioConv.ToLong(sql.Substring(pos + 2, posPar - pos - 2)), sql.Substring(posPar + 1, posInt - posPar - 1));
                    }

                    sql = sql.Substring(0, pos) + parametroValor + sql.Substring(posVal + 2);
                }

            } while (pos != -1 && posVal != -1);

            // The database works out the select's columns, and they are copied into an object list
            // for callers that need untyped items.
            List<ReportField> f = Sige3AppBase.Database.MioDatabase.GetSelectFields(sql);

            for (int i = 0; i < f.Count; i++)
            {
                ret.Add(f[i]);
            }

            return ret;
        }

        public QueryBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new QueryBusiness(this);

            return _business;
        }
        #endregion
    }
}
