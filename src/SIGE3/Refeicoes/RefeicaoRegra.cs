/*
 * Represents one meal rule row: its name, the fine-free and fined day windows, the cancellation
 * window and the fine ceiling type, stored through the generated table class. CanUpdate sets
 * Error, which NoError and ErrorMsg then read back. The static lookups find the rule for a meal in
 * two steps. They first resolve the matching RefeicaoAgenda, then ask that agenda for the rule by
 * tier or by user and date. A business helper object is created on first use and kept for the life
 * of the instance.
 */
using System;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Types.Enums;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Sige3.Escaloes;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;


namespace QuabeLor.Sige3.Refeicoes
{
    public class RefeicaoRegra : tblRefeicaoRegra, ItblRefeicaoRegra
    {
        RefeicaoRegraBusinessBase _business;
        public enum Errors
        {
            none,
            NomeNull,
            SemMultasDiasInvalido,
            ComMultasDiasInvalido,
            CancelamentoMarcacaoDiasInvalido
        }


        public RefeicaoRegra.Errors Error;

        /// <summary>
        /// New rules start as not deleted, stamped with the current time, and with zero user and
        /// PC.
        /// </summary>
        public RefeicaoRegra(Sige3Database db)
            : base(db)
        {
            this.deleted = QuabeLor.Data.Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }


        public DateTime Now
        {
            get { return Sige3AppBase.Now; }
        }

        public RefeicaoRegraBusinessBase Business
        {
            get { return GetBusiness(); }
        }

        /// <summary>
        /// Created once per instance and reused on later calls, so any state it keeps lives as long
        /// as this rule object.
        /// </summary>
        public RefeicaoRegraBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new RefeicaoRegraBusinessBase(this);
            return _business;
        }

        /// <summary>
        /// Stored as an int in the base row. The cast does not check the value, so an int outside
        /// the enum still comes back as an enum value.
        /// </summary>
        public MultaMaximoTipos MultaMaximoTipo
        {
            get => (MultaMaximoTipos)base.MultaMaximoTipo;
            set => base.MultaMaximoTipo = (int)value;
        }

        public int MultaMaximoTipoAsInt
        {
            get => base.MultaMaximoTipo;
            set => base.MultaMaximoTipo = value;
        }

        public override bool Select(long ID)
        {
            return base.Select(ID);
        }


        public RefeicaoRegra Clone()
        {
            return (RefeicaoRegra)MemberwiseClone();
        }

        public bool Equals(RefeicaoRegra exemplo)
        {
            return (exemplo == null) ? false : exemplo.ID == this.ID;
        }

        public static RefeicaoRegra GetRegra(QuabeLor.Business.Refeicoes.ItblRefeitorio refeitorio, QuabeLor.Business.Refeicoes.ItblRefeicaoPeriodo periodo, QuabeLor.Business.ItblProduto produto, DateTime data, EscalaoRefeicao escalao)
        {
            // Returns null when no agenda fits the refectory, period, product and date; otherwise
            // the agenda picks the rule for the tier.
            RefeicaoAgenda agenda = RefeicaoAgenda.GetAgenda(refeitorio, periodo, produto, data);

            if (agenda == null) return null;

            return agenda.GetRegra(escalao);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        public string ErrorMsg(RefeicaoRegra.Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.É_necessário_preencher_o_nome;
                case Errors.CancelamentoMarcacaoDiasInvalido:
                    return MioResources.CancelamentoRefeicoes_NumDiasInvalido;
                case Errors.ComMultasDiasInvalido:
                    return MioResources.PeriodoComMulta_NumeroDiasInvalido;
                case Errors.SemMultasDiasInvalido:
                    return MioResources.PeriodoSemMulta_NumeroDiasInvalido;

                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// The name is checked first, and only the first failure is kept. SemMultaDias must always
        /// be within 0 to 365, while ComMultaDias and CancelarDias are checked only when their
        /// feature is active. For example, ComMultaDias of -1 with ComMultaActivo false still
        /// passes, but SemMultaDias of 400 gives SemMultasDiasInvalido.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && string.IsNullOrEmpty(Nome)) Error = Errors.NomeNull;

            if (NoError && (SemMultaDias < 0 || SemMultaDias > 365)) Error = Errors.SemMultasDiasInvalido;
            if (NoError && ComMultaActivo && (ComMultaDias < 0 || ComMultaDias > 365)) Error = Errors.ComMultasDiasInvalido;
            if (NoError && CancelarActivo && (CancelarDias < 0 || CancelarDias > 365)) Error = Errors.CancelamentoMarcacaoDiasInvalido;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public static RefeicaoRegra GetByID(Sige3Database db, long ID)
        {
            RefeicaoRegra item = new RefeicaoRegra(db);
            if (!item.Select(ID)) return null;
            return item;
        }

        /// <summary>
        /// Finds an agenda compatible with the meal, then lets it choose the rule for the meal's
        /// user and date; returns null when no agenda is compatible.
        /// </summary>
        public static RefeicaoRegra GetBy(QuabeLor.Business.Produtos.Refeicoes.Refeicao rm)
        {
            RefeicaoAgenda agenda = RefeicaoAgenda.GetCompatible(rm);
            if (agenda == null) return null;
            return agenda.GetRegra(rm.Utilizador, rm.Data);
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new RefeicaoRegraList(Database);
        }



        public override string DisplayName
        {
            get { return Nome; }
        }

        /// <summary>
        /// Read from the application point-of-sale parameters on every access rather than stored in
        /// the rule.
        /// </summary>
        public bool DivideRefeitoriosLimiteMulta
        {
            get { return QuabeLor.Business.MioApplication.SIGE.POS.Params.DivideRefeitoriosLimiteMulta; }
        }

        public bool MarcarRefeicoesEDesmarcarSemTerEmContaAsRegras { 
            get
            {
                // Runs the security check for this named action on every read and returns its Ok
                // result.
                return SecurityNS.Securities.CheckSecurity(ActionType.none, SecurityNS.Securities.ComprasVendasCarregamentos.Refeicoes.MarcarRefeicoesEDesmarcarSemTerEmContaAsRegras.ActionName).Ok;
            } 
        }
    }
}
