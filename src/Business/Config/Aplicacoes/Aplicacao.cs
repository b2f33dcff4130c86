/*
 * Wraps one application record: it gives enum-typed access to the stored integer type, checks the
 * name before saves, and finds records by ID or by type. Lookups build an AplicacaoList or a fresh
 * instance and run a select against the given database, returning null when nothing matches. The
 * per-workstation keys come from the PostoAplicacao row that links the current machine's
 * workstation to this record. CanUpdate or CanDelete sets the error state that ErrorMsg and
 * NoError report afterwards.
 */
using System;

using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Applications.Infos;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Types.Enums2;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.Config.Aplicacoes
{
    public class Aplicacao : corAplicacao, IApplicationBase, IParamValue
    {
        #region errors

        public enum Errors
        {
            none = 0,
            NomeNull = 1,
        }
        /// <summary>
        /// Holds the result of the last CanUpdate or CanDelete call, so run a check before reading
        /// ErrorMsg or NoError.
        /// </summary>
        public Errors Error = 0;

        #endregion errors

        /// <summary>
        /// Starts the record as not deleted and with an empty name, so CanUpdate fails with
        /// NomeNull until a name is set.
        /// </summary>
        public Aplicacao(Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            this.Nome = "";
            this.Tipo = AplicacaoTipos.Empty;
        }

        #region propriedades

        public AplicacaoTipos Tipo
        {
            get
            {
                return (AplicacaoTipos)base.Tipo;
            }
            set
            {
                base.Tipo = (int)value;
            }
        }
        /// <summary>
        /// Raw integer view of the same stored type, so values outside AplicacaoTipos can be read
        /// or written without a cast.
        /// </summary>
        public int TipoAsInt
        {
            get
            {
                return base.Tipo;
            }
            set
            {
                base.Tipo = value;
            }
        }

        /// <summary>
        /// Returna a versão da aplicação
        /// </summary>
        public string Version
        {
            // Comes from the running executable, not from this record, so every instance reports
            // the same value.
            get
            {
                return Sige3AppBase.Info.GetExeVersion();
            }
        }

        #endregion propriedades

        #region metodos

        public Aplicacao Clone()
        {
            return (Aplicacao)this.MemberwiseClone();
        }

        /// <summary>
        /// Devolve a chave de utilizcao da aplicacao no posto
        /// </summary>
        internal string GetChaveUtilizcao()
        {
            // Looks up the link row for the current machine's workstation and this application;
            // when there is no row the key is an empty string rather than null.
            PostoAplicacao pa = PostoAplicacao.GetByPostoTipoAplicacao(Database, MioApplication.PostoPC, this);
            if (pa == null) return "";
            return pa.ChaveUtilizacao;
        }

        /// <summary>
        /// Devolve a chave de activa da aplicacao no posto
        /// </summary>
        internal string GetChaveActivacao()
        {
            // Same lookup as GetChaveUtilizcao, returning the activation key instead.
            PostoAplicacao pa = PostoAplicacao.GetByPostoTipoAplicacao(Database, MioApplication.PostoPC, this);
            if (pa == null) return "";
            return pa.ChaveActivacao;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.O_nome_nao_pode_ser_vazio;
            }
            return "";
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;

            // Only an empty name is rejected; the NoError guard keeps an earlier error from being
            // overwritten.
            if (NoError && (Nome.Length == 0)) Error = Errors.NomeNull;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        public override bool Select(long ID)
        {
            return base.Select(ID);
        }

        public static Aplicacao GetByTipo(Sige3Database db, AplicacaoTipos tipo)
        {
            AplicacaoList list = new AplicacaoList(db);
            list.SelectByTipo(tipo);
            // When several rows share the type, only the first one in the list's order is
            // returned.
            if (list.Count == 0)
                return null;
            return list[0];
        }

        public static Aplicacao GetByID(Sige3Database database, long ID)
        {
            Aplicacao aplicacao = new Aplicacao(database);
            // A failed select discards the instance, so callers get null rather than an unfilled
            // record.
            if (!aplicacao.Select(ID))
                aplicacao = null;
            return aplicacao;
        }
        #endregion metodos

        #region IMioDBEntity
        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new AplicacaoList(Database);
        }
        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }
        #endregion IMioDB
    }
}
