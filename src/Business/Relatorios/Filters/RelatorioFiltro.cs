using System;
using System.Data;
using QuabeLor.Business.Relatorios.Desenhos;
using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types;
using System.Windows.Forms;
using QuabeLor.Forms;
using QuabeLor.Copyright;
using QuabeLor.Business.Relatorios.Businesses;
using QuabeLor.Business.Relatorios.Querys;

namespace QuabeLor.Business.Relatorios.Filters
{
    /// <summary>
    /// Classe para armazenar filtros no relatorio
    /// </summary>
    public class RelatorioFiltro : QuabeLor.Data.Sige3.rptRelatorioFiltro, IRelatorioFiltro
    {
        /// <summary>
        /// Caches for the linked Filtro and Query, loaded on first read from refFiltro and
        /// refQuery.
        /// </summary>
        private Filtro _Filtro;
        private Querys.Query _Query;

        /// <summary>
        /// Holds the result of the last CanUpdate or CanDelete call; ErrorMsg and NoError read it.
        /// </summary>
        public Errors Error;
        public enum Errors
        {
            none,
            filtroNULL,
            queryNULL
        }

        [NonSerialized]
        private RelatorioFiltroBusiness _business;

        /// <summary>
        /// Construtor padrão para RelatorioFiltro
        /// </summary>
        /// <param name="db"></param>
        public RelatorioFiltro(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
            // New rows start as not deleted, stamped with the current time, with user and machine
            // set to 0.
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Filtro no relatorio
        /// </summary>
        public Filtro Filtro
        {
            get
            {
                // Loaded once; a null result is not cached, so it is looked up again on each read
                // until a match exists.
                if (_Filtro == null)
                    _Filtro = Filtro.GetByID(this.Database, this.refFiltro);
                return _Filtro;
            }
            set
            {
                // A null Filtro is stored as reference 0.
                if (value == null)
                    this.refFiltro = 0;
                else
                    this.refFiltro = value.ID;
            }
        }

        /// <summary>
        /// Query no relatorio
        /// </summary>
        public Query Query
        {
            get
            {
                if (_Query == null)
                    _Query = Query.GetByID(this.Database, this.refQuery);
                return _Query;
            }
            set
            {
                if (value == null)
                    this.refQuery = 0;
                else
                    this.refQuery = value.ID;
                _Query = null;
            }
        }

        public String FiltroNome
        {
            // Empty text when no Filtro is linked, so grids can bind to it without a null check.
            get { return (this.Filtro != null ? this.Filtro.Titulo : ""); }
        }
        /// <summary>
        /// Identificador do Filtro
        /// </summary>
        public override long refFiltro
        {
            get { return base.refFiltro; }
            set
            {
                // Clears the cached Filtro so the next read loads the one that matches the new
                // reference.
                base.refFiltro = value;
                _Filtro = null;
            }
        }

        public RelatorioFiltro Clone()
        {
            // Shallow copy that shares the cached Filtro, Query and business objects with the
            // original.
            return (RelatorioFiltro)this.MemberwiseClone();
        }

        /// <summary>
        /// Retorna mensagem de erro
        /// </summary>
        /// <returns>mensagem de erro</returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }
        /// <summary>
        /// Retorna mensagem de erro
        /// </summary>
        /// <param name="error">enum do erro</param>
        /// <returns>mensagem de erro</returns>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.filtroNULL: return "Filtro não pode ser NULL";
                case Errors.queryNULL: return "Query não pode ser NULL";
                // Returns empty text for none.
                default: return "";
            }
        }

        /// <summary>
        /// Retorna falso caso tenha error
        /// </summary>
        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        /// <summary>
        /// Antes de salvar é feita a verificação para saber se não esqueceu de colocar alguma informação importante
        /// </summary>
        /// <returns>retorna false caso tenha error</returns>
        public override bool CanUpdate()
        {
            // Resets the previous result first, so an old error does not block a save that is now
            // valid. Checks run in order and only the first failure is kept.
            Error = Errors.none;
            // Reading Filtro here may hit the database when it is not cached yet.
            if (NoError && this.Filtro == null)
                Error = Errors.filtroNULL;
            if (NoError && (this.Query == null))
                Error = Errors.queryNULL;

            return (Error == Errors.none);
        }
        /// <summary>
        /// Antes de deletar é feita a verificação para saber se o ID vai ser deletado corretamente
        /// </summary>
        /// <returns>retorna false caso tenha error</returns>
        public override bool CanDelete()
        {
            // Deleting has no preconditions; it always succeeds and clears any earlier error.
            Error = Errors.none;
            return (Error == Errors.none);
        }

        /// <summary>
        /// Cria uma lista de RelatorioFiltro que implementa IDBEntityListBase
        /// </summary>
        /// <returns>retorna RelatorioFiltroList vazia</returns>
        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new RelatorioFiltroList(this.Database);
        }

        /// <summary>
        /// Retorna "" porque não se tem informação específica
        /// </summary>
        public override string DisplayName
        {
            get { return "";}
        }

        #region RelatorioFiltroBusiness Implementation

        public RelatorioFiltroBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new RelatorioFiltroBusiness(this);
            return _business;
        }
        #endregion

        public static RelatorioFiltro GetByID(long id)
        {
            // Uses the application-wide database. If the ID is not found the object is still
            // returned, so callers cannot tell a miss from a hit.
            RelatorioFiltro RelatorioFiltro = new RelatorioFiltro(Sige3AppBase.Database);
            RelatorioFiltro.Select(id);
            return RelatorioFiltro;
        }
    }
}
