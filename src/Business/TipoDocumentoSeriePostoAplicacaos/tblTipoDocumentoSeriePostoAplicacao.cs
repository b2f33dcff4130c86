using QuabeLor.Business.Config.Aplicacoes;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using QuabeLor.Types.Enums;
using System;

namespace QuabeLor.Business.TipoDocumentoSeriePostoAplicacaos
{
    public class TipoDocumentoSeriePostoAplicacao : QuabeLor.Data.Sige3.tblTipoDocumentoSeriePostoAplicacao
    {
        public TipoDocumentoSeriePostoAplicacao(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db) { }

        public static TipoDocumentoSeriePostoAplicacao GetByID(long id)
        {
            TipoDocumentoSeriePostoAplicacao res = new TipoDocumentoSeriePostoAplicacao(Sige3AppBase.Database);
            return (res.Select(id) ? res : null);
        }

        public enum Errors
        {
            none,
        }
        #region IDBEntityBase Members
        private Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                default: return "";
            }
        }

        public override bool NoError { get { return (Error == Errors.none); } }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new TipoDocumentoSeriePostoAplicacaoList(this.Database);
        }
        #endregion

        public override string DisplayName
        {
            get { return (""); }
        }

        /// <summary>
        /// Hides the base int column: reads cast it to the enum and writes store the enum's integer
        /// value; an int with no matching member still casts without error.
        /// </summary>
        public TipoConfiguracaoSerie Tipo
        {
            get
            {
                return (TipoConfiguracaoSerie)base.Tipo;
            }
            set
            {
                base.Tipo = (int)value;
            }
        }

        public string TipoNome
        {
            get
            {
                // Text comes from EnumList.GetTipoConigSerie for the current Tipo.
                return BusinessLayer.Enums.EnumList.GetTipoConigSerie(this.Tipo);
            }
        }

        public Posto Posto
        {
            get
            {
                // Only a non-null result is kept, so when refPosto matches no posto the lookup
                // runs again on every read; Aplicacao and Serie follow the same pattern.
                if (_Posto != null)
                    return _Posto;
                _Posto = Posto.GetByID(Sige3AppBase.Database, refPosto);
                return _Posto;
            }
        }
        public Aplicacao Aplicacao
        {
            get
            {
                if (_Aplicacao != null)
                    return _Aplicacao;
                _Aplicacao = Aplicacao.GetByID(Sige3AppBase.Database, refAplicacao);
                return _Aplicacao;
            }
        }

        public TipoDocumentoSerie Serie
        {
            get
            {
                if (_Serie != null)
                    return _Serie;
                _Serie = TipoDocumentoSerie.GetByID(Sige3AppBase.Database, refTipoDocumentoSerie);
                return _Serie;
            }
        }

        /// <summary>
        /// Lazy caches for Posto, Aplicacao and Serie; once filled they are not reloaded if
        /// refPosto, refAplicacao or refTipoDocumentoSerie change.
        /// </summary>
        private Posto _Posto;
        private Aplicacao _Aplicacao;
        private TipoDocumentoSerie _Serie;



        public string PostoNome
        {
            get { return (Posto != null ? Posto.Nome : MioResources.Todos); }
        }

        public string AplicacaoNome
        {
            get { return (Aplicacao != null ? Aplicacao.Nome : MioResources.Todas); }
        }
        public string SerieNome
        {
            get { return (Serie != null ? Serie.Nome : MioResources.Todas); }
        }
    }
    public class TipoDocumentoSeriePostoAplicacaoList : QuabeLor.Data.Sige3.tblTipoDocumentoSeriePostoAplicacaoList<TipoDocumentoSeriePostoAplicacao>
    {
        public TipoDocumentoSeriePostoAplicacaoList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db) { }

        /// <summary>
        /// CreateItem makes each loaded row a TipoDocumentoSeriePostoAplicacao, so the wrapper
        /// properties are available on query results.
        /// </summary>
        protected override TipoDocumentoSeriePostoAplicacao CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new TipoDocumentoSeriePostoAplicacao(database);
        }

        public static TipoDocumentoSeriePostoAplicacaoList GetAll()
        {
            TipoDocumentoSeriePostoAplicacaoList res = new TipoDocumentoSeriePostoAplicacaoList(Sige3.Business.Sige3AppBase.Database);
            res.SelectAll();
            return (res);
        }

        /// <summary>
        /// The enum is passed to SelectByDataTipo as its integer value, matching how Tipo is
        /// stored.
        /// </summary>
        public static TipoDocumentoSeriePostoAplicacaoList GetByData(DateTime dateTime, TipoConfiguracaoSerie c)
        {
            TipoDocumentoSeriePostoAplicacaoList list = new TipoDocumentoSeriePostoAplicacaoList(Sige3.Business.Sige3AppBase.Database);
            list.SelectByDataTipo(dateTime, (int)c);
            return list;
        }

        /// <summary>
        /// Filters through SelectByTipo using the integer value of c.
        /// </summary>
        public static TipoDocumentoSeriePostoAplicacaoList GetByTipo(TipoConfiguracaoSerie c)
        {
            TipoDocumentoSeriePostoAplicacaoList list = new TipoDocumentoSeriePostoAplicacaoList(Sige3.Business.Sige3AppBase.Database);
            list.SelectByTipo((int)c);
            return list;
        }
    }
}
