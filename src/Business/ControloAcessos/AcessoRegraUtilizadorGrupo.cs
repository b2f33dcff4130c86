/*
 * Assigns an access rule to a user group, with an optional validity period, a product type and an
 * order value. The rule and the group are loaded on demand and cached until their reference fields
 * change. CanUpdate keeps the first failed check in Error and ends with VerificaRegra, which
 * compares this record with the group's other assignments of the same rule; CanDelete never
 * blocks. CarregarObjetoBD stores a database copy that RegistarBiometria then passes, with this
 * object, to the terminal transfer log.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Business.Biometria.ActivitySync;
using QuabeLor.Types.Enums;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.ControloAcessos
{
    [BioInfo("deleted", "refAcessoRegra", "refUtilizadorGrupo", "ValidadeInicio", "ValidadeFim", "ValidadeFimActiva", "UtilizaValidade")]
    public partial class AcessoRegraUtilizadorGrupo : tblAcessoRegraUtilizadorGrupo
    {
        public enum Errors
        {
            none,
            RegraNull,
            GrupoNull,
            ValidadeInvalid,
            RegraExiste,
            ProdutoNull,
            DataExpirada,
            ExisteVenda
        }

        private AcessoRegra _regra;
        public Errors Error;
        /// <summary>
        /// Database copy filled by CarregarObjetoBD and read by RegistarBiometria.
        /// </summary>
        AcessoRegraUtilizadorGrupo acessoRegraUtilizadorGrupoDB; 

        /// <summary>
        /// Both validity dates start at the current local time and both references at 0, so
        /// CanUpdate fails with GrupoNull until a group is set.
        /// </summary>
        public AcessoRegraUtilizadorGrupo(Sige3Database db)
            : base(db)
        {
            this.deleted = 0;
            this.UPD = DateTime.Now;
            this.USR = 0;
            this.PC = 0;
            this.ValidadeInicio = DateTime.Now;
            this.ValidadeFim = DateTime.Now;
            this.refAcessoRegra = 0;
            this.refUtilizadorGrupo = 0;
        }

        public override string DisplayName
        {
            get
            {
                return this.ToString();
            }
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoRegraUtilizadorGrupoList(this.Database);
        }

        public ParqueProdutoTipos tipoproduto
        {
            get
            {
                return (ParqueProdutoTipos)base.tipoproduto;
            }
            set
            {
                base.tipoproduto = (int)value;
            }
        }

        public int tipoprodutoAsInt
        {
            get
            {
                return base.tipoproduto;
            }
            set
            {
                base.tipoproduto = value;
            }
        }

        public AcessoRegra Regra
        {
            get { return GetRegra(); }
            set { SetRegra(value); }
        }

        /// <summary>
        /// Loads the rule only when nothing is cached; a null result is looked up again on the next
        /// read.
        /// </summary>
        public AcessoRegra GetRegra()
        {
            if (this._regra == null)
                this._regra = AcessoRegra.GetByID(this.Database, this.refAcessoRegra);
            return this._regra;
        }
        public void SetRegra(AcessoRegra value)
        {
            if (value == null)
                this.refAcessoRegra = 0;
            else
                this.refAcessoRegra = value.AcessoRegraID;
        }

        public override long refAcessoRegra
        {
            get { return base.refAcessoRegra; }
            set
            {
                base.refAcessoRegra = value;
                this._regra = null;
            }
        }

        public string NomeRegra
        {
            get
            {
                if (this.Regra == null)
                    return "";
                else
                    return this.Regra.Nome;
            }
        }

        public Utilizadores.Grupos.UtilizadorGrupo UtilizadorGrupo
        {
            get { return GetUtilizadorGrupo(); }
            set { SetUtilizadorGrupo(value); }
        }

        /// <summary>
        /// Looks up the group with UtilizadorGrupo.Select by refUtilizadorGrupo and caches it the
        /// same way GetRegra caches the rule.
        /// </summary>
        public Utilizadores.Grupos.UtilizadorGrupo GetUtilizadorGrupo()
        {
            if (this._utilizadorGrupo == null)
                this._utilizadorGrupo = Utilizadores.Grupos.UtilizadorGrupo.Select(this.Database, this.refUtilizadorGrupo);
            return this._utilizadorGrupo;
        }
        public void SetUtilizadorGrupo(Business.Utilizadores.Grupos.UtilizadorGrupo value)
        {
            if (value == null)
                this.refUtilizadorGrupo = 0;
            else
                this.refUtilizadorGrupo = value.UtilizadorGrupoID;
        }

        /// <summary>
        /// Each write clears the cached group, so the next read of UtilizadorGrupo reloads it.
        /// </summary>
        public override long refUtilizadorGrupo
        {
            get { return base.refUtilizadorGrupo; }
            set
            {
                base.refUtilizadorGrupo = value;
                this._utilizadorGrupo = null;
            }
        }

        /// <summary>
        /// Empty string when no group resolves, otherwise the group's Nome.
        /// </summary>
        public string NomeGrupo
        {
            get
            {
                if (this.UtilizadorGrupo == null)
                    return "";
                else
                    return this.UtilizadorGrupo.Nome;
            }
        }

        /// <summary>
        /// Clamps negatives to 0: setting -1 stores 0.
        /// </summary>
        public override int Ordem
        {
            get
            {
                return base.Ordem;
            }
            set
            {
                if (value < 0)
                    base.Ordem = 0;
                else
                    base.Ordem = value;
            }
        }

        /// <summary>
        /// Shallow copy that shares the cached rule, the cached group and the database copy.
        /// </summary>
        public AcessoRegraUtilizadorGrupo Clone()
        {
            return (AcessoRegraUtilizadorGrupo)this.MemberwiseClone();
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        /// <summary>
        /// ProdutoNull and ExisteVenda fall through to the empty default, as none does.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.RegraNull:
                    return MioResources.Tem_de_indicar_uma_regra;
                case Errors.GrupoNull:
                  return MioResources.Tem_de_indicar_um_grupo_de_utilizadores;
                case Errors.ValidadeInvalid:
                  return MioResources.A_data_de_fim_de_validade_e_inferior_a_data_de_inicio;
                case Errors.DataExpirada:
                    return MioResources.ValidadeTemSerSuperiorDataAtual_;
                case Errors.RegraExiste:
                    return MioResources.Esta_regra_ja_existe;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return this.Error == Errors.none; }
        }

        /// <summary>
        /// Checks run in order, and only the first failure is recorded: group reference, rule
        /// reference, end before start, expiry against Sige3AppBase.Now, then VerificaRegra. The
        /// references are only tested for being non-zero, not for a matching row.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;

            if (this.NoError && this.refUtilizadorGrupo == 0)
                this.Error = Errors.GrupoNull;
            if (this.NoError && this.refAcessoRegra == 0)
                this.Error = Errors.RegraNull;
            
            // This order check needs only ValidadeFimActiva, while the expiry check below also
            // needs UtilizaValidade. The end is passed first, so a result above 0 raises
            // ValidadeInvalid.
            if (this.NoError && this.ValidadeFimActiva && MioCompare.Dates(this.ValidadeFim, this.ValidadeInicio) > 0)
                this.Error = Errors.ValidadeInvalid;

            if (this.NoError && this.UtilizaValidade && this.ValidadeFimActiva && MioCompare.Dates(Sige3AppBase.Now, this.ValidadeFim) == -1)
                this.Error = Errors.DataExpirada;


            if (this.NoError)
                if (!VerificaRegra())
                    this.Error = Errors.RegraExiste;

            return this.NoError;
        }

        /// <summary>
        /// Returns true when there is no group or its list is empty. Otherwise it walks the list in
        /// order and decides on the first entry that is either this record or uses the same rule.
        /// This record passes. A same-rule entry without validity blocks, and one with validity
        /// passes only when MioCompare.Dates(this.ValidadeInicio, its ValidadeFim) is -1. Entries
        /// after that first one are not examined.
        /// </summary>
        private bool VerificaRegra()
        {
            if (this.UtilizadorGrupo == null)
                return true;
         
            AcessoRegraUtilizadorGrupoList l = new AcessoRegraUtilizadorGrupoList(this.UtilizadorGrupo);
            if (l.Count == 0)
                return true;

            for (int i = 0; i < l.Count; i++)
            {
                if (l[i].ID == this.ID)
                    return true;

                if (l[i].refAcessoRegra == this.refAcessoRegra)
                {
                    if(!l[i].UtilizaValidade)
                        return false;
                    if (MioCompare.Dates(this.ValidadeInicio, l[i].ValidadeFim) == -1)
                        return true;
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Always returns true: Error is reset and nothing is checked.
        /// </summary>
        public override bool CanDelete()
        {
            this.Error = Errors.none;
            return this.NoError;
        }

        /// <summary>
        /// Ignores the Select result, so an instance is returned even when no row has this ID.
        /// </summary>
        public static AcessoRegraUtilizadorGrupo GetByID(Sige3Database db, long ID)
        {
            AcessoRegraUtilizadorGrupo o = new AcessoRegraUtilizadorGrupo(db);
            o.Select(ID);
            return o;
        }

        /// <summary>
        /// Reads the copy through Sige3AppBase.Database; an exception is logged and gives false.
        /// </summary>
        protected override bool CarregarObjetoBD()
        {
            try
            {
                this.acessoRegraUtilizadorGrupoDB = AcessoRegraUtilizadorGrupo.GetByID(Sige3AppBase.Database, this.ID);
                return true;
            }
            catch (Exception ex)
            {
                Applications.MioApplicationBase.Log("AcessoRegraUtilizadorGrupo | CarregarObjetoBD | " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Uses the copy from CarregarObjetoBD, which is null if that has not run; exceptions are
        /// logged and give false.
        /// </summary>
        protected override bool RegistarBiometria()
        {
            try
            {
                RegistoTerminalTransferHelper.LogCreateOrUpdate<AcessoRegraUtilizadorGrupo>(this.acessoRegraUtilizadorGrupoDB, this);
                return true;
            }
            catch (Exception ex)
            {
                Applications.MioApplicationBase.Log("AcessoRegraUtilizadorGrupo | RegistarBiometria | " + ex.Message);
                return false;
            }
        }
    }
}
