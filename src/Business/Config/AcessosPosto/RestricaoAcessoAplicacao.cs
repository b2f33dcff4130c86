/*
 * Holds one access restriction row that ties a user group to an application at a posto, a vending
 * machine or a copier, chosen by refRestricaoAcessoTipo. The related posto, application and group
 * objects are loaded lazily from the entity's database and cached. Each matching ref setter clears
 * its cache, so the next read reloads. Before Insert or Update, SetReferences zeroes the
 * references that do not belong to the chosen type. CanUpdate must run before NoError or ErrorMsg
 * are read, because it is what sets Error.
 */
using System.Data;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Business.Config.Aplicacoes;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.Config.RedeSIGE.Vendings;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using QuabeLor.Strings;

namespace QuabeLor.Business.Config.AcessosPosto
{
    public class RestricaoAcessoAplicacao : tblRestricaoAcessoAplicacao
    {
        /// <summary>
        /// Caches for the lazy getters below. Each is reset to null by the setter of its ref
        /// property, which the object setters also go through.
        /// </summary>
        private UtilizadorGrupo _UtilizadorGrupo;
        private QuabeLor.Business.Config.RedeSIGE.Postos.Posto _posto;
        private Aplicacao _Aplicacao;

        #region Não Colunas
        // Errors
        #region Errors
        public enum Errors
        {
            none,
            PostoNull,
            AplicacaoNull,
            UtilizadorGrupoNull,
        }
        #endregion

        /// <summary>
        /// Starts as none, the enum's zero value. CanUpdate and CanDelete overwrite it, and it
        /// keeps its last value until one of them runs again.
        /// </summary>
        public Errors Error;
        #endregion

        public RestricaoAcessoAplicacao(Sige3Database db)
            : base(db)
        {
            // New rows start not deleted, stamped with the current time, and with USR and PC at 0.
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }

        public QuabeLor.Business.Config.RedeSIGE.Postos.Posto Posto
        {
            get
            {
                // Loads from refPosto on first read and caches the result. If the lookup yields
                // null, the next read queries again.
                if (_posto == null) _posto = QuabeLor.Business.Config.RedeSIGE.Postos.Posto.Select(base.Database, refPosto);
                return _posto;
            }
            set
            {
                // Null stores 0. The refPosto override then drops the cached object, so the
                // assigned instance is not kept and the next read reloads it by ID.
                if (value == null) this.refPosto = 0;
                else this.refPosto = value.PostoID;
            }
        }

        public string PostoNome
        {
            get
            {
                // Each call builds a fresh entity on the application-wide Sige3AppBase.Database
                // rather than this entity's Database, and nothing is cached.
                switch (this.refRestricaoAcessoTipo)
                {
                    case RestricaoAcessoTipos.Aplicacao:
                        var posto = new QuabeLor.Business.Config.RedeSIGE.Postos.Posto(Sige3AppBase.Database);
                        posto.Select(this.refPosto);
                        return string.IsNullOrEmpty(posto.Nome) ? "Todos": posto.Nome;
                    case RestricaoAcessoTipos.Vending:
                        var vending = new QuabeLor.Business.Config.RedeSIGE.Vendings.Vending(Sige3AppBase.Database);
                        vending.Select(this.refVending);
                        return vending.Nome;
                    case RestricaoAcessoTipos.Copier:
                        var copier = new QuabeLor.Business.Hardware.Copiers.Copier(Sige3AppBase.Database);
                        copier.Select(this.refCopier);
                        return copier.Nome;
                    // Type values outside the three known ones give an empty name.
                    default:
                        return "";
                }
            }
        }


        public override long refPosto
        {
            get
            {
                return base.refPosto;
            }
            set
            {
                // Changing the ID invalidates the cached Posto, so the getter reloads the matching
                // row.
                base.refPosto = value;
                _posto = null;
            }
        }


        public QuabeLor.Business.Config.Aplicacoes.Aplicacao Aplicacao
        {
            get
            {
                // Loaded from refAplicacao on first read and cached. A null result is looked up
                // again on the next read.
                if (_Aplicacao == null) _Aplicacao = Aplicacao.GetByID(base.Database, refAplicacao);
                return _Aplicacao;
            }
            set
            {
                if (value == null) this.refAplicacao = 0;
                else this.refAplicacao = value.AplicacaoID;
            }
        }

        public string AplicacaoNome
        {
            get
            {

                return this.Aplicacao != null ? this.Aplicacao.Nome : "Todos";
            }
        }

        public override long refAplicacao
        {
            get
            {
                return base.refAplicacao;
            }
            set
            {
                // Changing the ID drops the cached Aplicacao so it is reloaded.
                base.refAplicacao = value;
                _Aplicacao = null;
            }
        }


        public string TipoNome
        {
            get
            {
                switch (this.refRestricaoAcessoTipo)
                {
                    case RestricaoAcessoTipos.Aplicacao:
                        return MioResources.enumRestricaoAcessoTiposAplicacao;
                    case RestricaoAcessoTipos.Vending:
                        return MioResources.enumRestricaoAcessoTiposVending;
                    case RestricaoAcessoTipos.Copier:
                        return MioResources.enumRestricaoAcessoTiposCopier;
                    default:
                        // Values outside the three known types fall back to the enum's ToString,
                        // which for an undefined value is its number. For example, 7 gives "7".
                        return this.refRestricaoAcessoTipo.ToString();
                }
            }
        }




        public UtilizadorGrupo UtilizadorGrupo
        {
            get
            {
                // Loaded from refUtilizadorGrupo on first read and cached. A null result is looked
                // up again on the next read.
                if (_UtilizadorGrupo == null) _UtilizadorGrupo = UtilizadorGrupo.Select(base.Database, refUtilizadorGrupo);
                return _UtilizadorGrupo;
            }
            set
            {
                if (value == null) this.refUtilizadorGrupo = 0;
                else this.refUtilizadorGrupo = value.UtilizadorGrupoID;
            }
        }

        public string UtilizadorGrupoNome
        {
            get { return this.UtilizadorGrupo != null ? this.UtilizadorGrupo.Nome : ""; }
        }

        public override long refUtilizadorGrupo
        {
            get
            {
                return base.refUtilizadorGrupo;
            }
            set
            {
                // Changing the ID drops the cached group so it is reloaded.
                base.refUtilizadorGrupo = value;
                _UtilizadorGrupo = null;
            }
        }


        public RestricaoAcessoAplicacao Clone()
        {
            // Shallow copy. The clone shares the cached Posto, Aplicacao and UtilizadorGrupo
            // objects with the original until a ref setter on either side clears its own cache.
            return (RestricaoAcessoAplicacao)this.MemberwiseClone();
        }
        public bool Equals(RestricaoAcessoAplicacao RestricaoAcessoAplicacao)
        {
            // Identity is the ID alone, and other columns are not compared. A null argument is
            // never equal.
            if (RestricaoAcessoAplicacao == null) return false;
            return RestricaoAcessoAplicacao.ID == this.ID;
        }

        /// <summary>
        /// Gives the message for the Error left by the last CanUpdate or CanDelete.
        /// </summary>
        public override string ErrorMsg() { return ErrorMsg(this.Error); }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.PostoNull:
                    return MioResources.É_necessário_escolher_um_posto;
                case Errors.AplicacaoNull:
                    return MioResources.É_necessário_escolher_uma_aplicacao;
                case Errors.UtilizadorGrupoNull:
                    return MioResources.É_necessário_escolher_um_grupo;
                // none and unmapped values give an empty string.
                default:
                    return "";
            }
        }

        public override bool Update()
        {
            // References are normalised before saving, so a row of a known type keeps only the
            // links of that type.
            this.SetReferences();
            return base.Update();
        }

        public override long Insert()
        {
            this.SetReferences();
            return base.Insert();
        }

        private void SetReferences()
        {
            // Example: a row switched from Aplicacao to Vending with refAplicacao 5 and refPosto 3
            // is saved with both at 0, and only refVending is kept. The Aplicacao type keeps both
            // refAplicacao and refPosto. Unknown type values leave every reference untouched.
            switch (this.refRestricaoAcessoTipo)
            {
                case RestricaoAcessoTipos.Aplicacao:
                    this.refVending=0;
                    this.refCopier = 0;
                    break;
                case RestricaoAcessoTipos.Vending:
                    this.refAplicacao = 0;
                    this.refPosto = 0;
                    this.refCopier = 0;
                    break;
                case RestricaoAcessoTipos.Copier:
                    this.refAplicacao = 0;
                    this.refPosto = 0;
                    this.refVending = 0;
                    break;
            }
        }
        public override bool NoError
        {
            get
            {
                // Only meaningful after CanUpdate or CanDelete has set Error.
                return this.Error == Errors.none;
            }
        }

        public override bool CanUpdate()
        {
            // Each check is guarded by NoError, so the first failure is the one reported. A
            // missing vending or copier is reported as PostoNull, so its message asks for a posto.
            // The Aplicacao type requires only a user group, because refAplicacao and refPosto of
            // 0 are accepted.
            Error = Errors.none;
            if (NoError && this.refUtilizadorGrupo == 0) Error = Errors.UtilizadorGrupoNull;
            if (NoError && this.refRestricaoAcessoTipo == RestricaoAcessoTipos.Vending && this.refVending == 0) Error = Errors.PostoNull;
            if (NoError && this.refRestricaoAcessoTipo == RestricaoAcessoTipos.Copier && this.refCopier == 0) Error = Errors.PostoNull;
            return NoError;
        }

        public override bool CanDelete()
        {
            // Deletion has no preconditions, so this always returns true.
            Error = Errors.none;
            return NoError;
        }

        public static RestricaoAcessoAplicacao GetByID(Sige3Database db, long ID)
        {
            RestricaoAcessoAplicacao obj = new RestricaoAcessoAplicacao(db);
            // Returns null instead of an empty entity when no row with this ID is selected.
            if (!obj.Select(ID)) return null;
            return obj;
        }

        public override IDBEntityListBase GetListInstance() { return new RestricaoAcessoAplicacaoList(base.Database); }
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Hides the base integer column behind the enum view. Code that reaches this object
        /// through the base type still sees the raw int. The cast is unchecked, so any stored
        /// number becomes an enum value.
        /// </summary>
        public new RestricaoAcessoTipos refRestricaoAcessoTipo
        {
            get
            {
                return (RestricaoAcessoTipos)base.refRestricaoAcessoTipo;
            }
            set
            {
                base.refRestricaoAcessoTipo = (int)value;
            }
        }
    }
}
