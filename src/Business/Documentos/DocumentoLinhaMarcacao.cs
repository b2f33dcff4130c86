/*
 * Business object for one booking line of a document: it resolves the linked Utilizador and
 * Periodo from stored reference IDs, derives the list of working days the booking covers, and
 * loads the Refeicoes and Prolongamentos tied to the line. Related objects and lists are loaded on
 * first read and cached in private fields. Filtering of the working days depends on the owning
 * document: reversals drop cancelled entries, other documents can drop days already booked.
 * CanUpdate, CanDelete and CanIntegar validate the line, with CanUpdate and CanDelete recording
 * the outcome in Error for ErrorMsg to turn into text.
 */
using System;
using System.Data;

using QuabeLor.Data.Sige3;

using QuabeLor;
using QuabeLor.Copyright;
using QuabeLor.Exceptions;

using QuabeLor.Applications;

using QuabeLor.Strings;

using QuabeLor.BusinessLayer;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;

using QuabeLor.Business.Utilizadores;



namespace QuabeLor.Business.Documentos
{
	/// <summary>
	/// Business object for DocumentoLinhaMarcacao
	/// </summary>
	[Serializable()]
	public class DocumentoLinhaMarcacao
        : DocumentoLinhaMarcacaoBase
	{
        /// <summary>
        /// Last validation outcome, reset and set by CanUpdate and CanDelete; NoError and the
        /// parameterless ErrorMsg read it.
        /// </summary>
        public Errors Error;

        public DocumentoLinhaMarcacao(DocumentoLinha parent)
            : base(parent)
        {
        }

        private Utilizador _utilizador;
        public Utilizador Utilizador
        {
            get { return GetUtilizador(); }
            set { SetUtilizador(value); }
        }
        /// <summary>
        /// Loads once and caches; if Select finds no record for refUtilizador the cache stays null,
        /// so the next read queries the database again.
        /// </summary>
        private Utilizador GetUtilizador()
        {
            if (_utilizador != null)
                return _utilizador;

            _utilizador = new Utilizador(Database);
            if (!_utilizador.Select(this.refUtilizador))
                _utilizador = null;

            return _utilizador;
        }
        /// <summary>
        /// Only the reference ID changes: null stores 0, which CanUpdate reports as UtilizadorNull.
        /// The cached _utilizador is left untouched, so a getter call after this returns whatever
        /// was already cached.
        /// </summary>
        private void SetUtilizador(Utilizador value)
        {
            if (value == null)
                this.refUtilizador = 0;
            else
                this.refUtilizador = value.ID;
        }

        private Periodo _periodo;
        public Periodo Periodo
        {
            get { return GetPeriodo(); }
            set { SetPeriodo(value); }
        }
        /// <summary>
        /// Same lazy pattern as GetUtilizador, keyed on refPeriodo; a failed Select leaves the
        /// cache null so later reads retry.
        /// </summary>
        private Periodo GetPeriodo()
        {
            if (_periodo != null)
                return _periodo;

            _periodo = new Periodo(Database);
            if (!_periodo.Select(this.refPeriodo))
                _periodo = null;

            return _periodo;
        }
        /// <summary>
        /// Stores the period's ProdPeriodoID, or 0 for null, without touching the cached _periodo.
        /// </summary>
        private void SetPeriodo(Periodo value)
        {
            if (value == null)
                this.refPeriodo = 0;
            else
                this.refPeriodo = value.ProdPeriodoID;
        }

        /// <summary>
        /// Delegates to the parent line, so reading or setting it here reads or changes the
        /// parent's Refeitorio.
        /// </summary>
        public Config.RedeSIGE.Refeitorios.Refeitorio Refeitorio
        {
            get { return parent.Refeitorio; }
            set { parent.Refeitorio = value; }
        }

        private DiasUteisList2 _DiasUteis;
        public DiasUteisList2 DiasUteis
        {
            // Built once from Inicio, Fim, Week and the user, then filtered only when the line has
            // a non-rejected document, a user and a product. Outside reversals, days already
            // booked are removed for Bar products, or for RefeicaoExtra when the user lacks
            // RefeicoesMultiplas; in a reversal, the line's cancelled Refeicoes are removed
            // instead.
            get
            {
                if (_DiasUteis == null)
                {
                    _DiasUteis = DiasUteisList2.GetList(this.Inicio, this.Fim, this.Week, Utilizador);

                    if (this.DocumentoLinha != null && this.DocumentoLinha.Documento != null  &&
                        this.DocumentoLinha.Documento.Status != DocumentoStatus.Rejeitado    &&
                        Utilizador != null &&
                        this.DocumentoLinha.Produto != null)
                    {
                        if (!this.DocumentoLinha.Documento.IsExtorno())
                        {
                            if ((!Utilizador.RefeicoesMultiplas &&
                                this.DocumentoLinha.Produto.Tipo == ProdutoTipos.RefeicaoExtra) ||
                                this.DocumentoLinha.Produto.Tipo == ProdutoTipos.Bar)
                            {
                                _DiasUteis.RemoveDiasComMarcacao(Utilizador, Periodo, this.DocumentoLinha.Produto);
                            }
                        }
                        else
                        {
                            _DiasUteis.RemoveAnulacoes(this.DocumentoLinha.Refeicoes);
                        }
                    }

                    return _DiasUteis;
                }
                else
                {
                    return _DiasUteis;
                }
            }
            // An assigned list gets the same filtering as the getter before being cached;
            // assigning null clears the cache so the next read rebuilds the list.
            set
            { 
                if (value != null && this.DocumentoLinha != null && this.DocumentoLinha.Documento != null && this.DocumentoLinha.Documento.Status != DocumentoStatus.Rejeitado && Utilizador != null &&
                    this.DocumentoLinha.Produto != null)
                {
                    if (!this.DocumentoLinha.Documento.IsExtorno())
                    {
                        if ((!Utilizador.RefeicoesMultiplas && this.DocumentoLinha.Produto.Tipo == ProdutoTipos.RefeicaoExtra) || this.DocumentoLinha.Produto.Tipo == ProdutoTipos.Bar)
                            value.RemoveDiasComMarcacao(Utilizador, Periodo, this.DocumentoLinha.Produto);
                    }
                    else
                    {
                        value.RemoveAnulacoes(this.DocumentoLinha.Refeicoes);
                    }
                }
                _DiasUteis = value;
            }
        }

        private RefeicaoList _refeicoes;
        public RefeicaoList Refeicoes
        {
            get { return GetRefeicoes(); }
        }
        /// <summary>
        /// Loads the stored Refeicoes for this line; when a user is set and their count differs
        /// from the line's Quant (say 3 stored for Quant 5), the list is replaced by
        /// GetLogicalRefeicoes.
        /// </summary>
        private RefeicaoList GetRefeicoes()
        {
            if (_refeicoes != null)
                return _refeicoes;

            _refeicoes = RefeicaoList.GetRefeicoes(this);
            if (Utilizador != null && this.DocumentoLinha != null && _refeicoes.Count != this.DocumentoLinha.Quant)
                _refeicoes = RefeicaoList.GetLogicalRefeicoes(this);

            return _refeicoes;
        }
        /// <summary>
        /// Sums Saldo only over Refeicoes with at least one booked unit; an empty list gives 0.
        /// </summary>
        public int GetSaldoMarcacao()
        {
            int total = 0;

            foreach (Refeicao r in this.Refeicoes)
            {
                if (r.RefeicoesMarcadas > 0)
                    total += r.Saldo;
            }
        
            return total;
        }
        /// <summary>
        /// Adds up the Quant of each Refeicao's booking, skipping those where GetMarcacao returns
        /// null.
        /// </summary>
        public int GetMarcacoesQuant()
        {
            int total = 0;

            foreach (Refeicao r in this.Refeicoes)
            {
                if (r.GetMarcacao() != null)
                    total += r.GetMarcacao().Quant;
            }

            return total;
        }

        private RefeicaoList _prolongamentos;
        public RefeicaoList Prolongamentos
        {
            get { return GetProlongamentos(); }
        }
        /// <summary>
        /// Same count check as GetRefeicoes against Quant, but applied without requiring a user.
        /// </summary>
        private RefeicaoList GetProlongamentos()
        {
            if (_prolongamentos != null)
                return _prolongamentos;

            _prolongamentos = RefeicaoList.GetProlongamentos(this);
            if (this.DocumentoLinha != null && _prolongamentos.Count != this.DocumentoLinha.Quant)
                _prolongamentos = RefeicaoList.GetLogicalProlongamentos(this);

            return _prolongamentos;
        }

        public string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Maps each code to its resource message; none or any other value yields an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.UtilizadorNull:
                    return MioResources.Tem_de_indicar_um_utilizador;
                case Errors.PeriodoNull:
                    return MioResources.Tem_de_indicar_um_periodo;
                case Errors.DataNull:
                    return MioResources.Tem_de_indicar_uma_data;
                default:
                    return "";
            }
        }
        public bool NoError
        {
            get { return this.Error == Errors.none; }
        }
        /// <summary>
        /// Checks run in order and each is guarded by NoError, so only the first failure is kept. A
        /// year below 1900 counts as no date, e.g. DateTime.MinValue has year 1.
        /// </summary>
        public bool CanUpdate()
        {
            Error = Errors.none;

            if (NoError == true && refUtilizador == 0)
                Error = Errors.UtilizadorNull;
            if (NoError == true && refPeriodo == 0)
                Error = Errors.PeriodoNull;
            if (NoError == true && Inicio.Year < 1900)
                Error = Errors.DataNull;
            if (NoError == true && Fim.Year < 1900)
                Error = Errors.DataNull;

            return NoError;
        }
        /// <summary>
        /// Always clears Error and returns true.
        /// </summary>
        public bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// Returns false as soon as any working day has a booked balance of 0 for this user,
        /// canteen and period; an empty day list returns true.
        /// </summary>
        internal bool CanCanel()
        {
            foreach (DateTime d in DiasUteis)
            {
                if (Utilizador.Refeicoes.GetMarcadasSaldo(d, this.Refeitorio, this.Periodo) == 0)
                    return false;
            }
            return true;
        }

        public override QuabeLor.Business.Documentos.Integracoes.IntegracaoResult CanIntegar()
        {
            QuabeLor.Business.Documentos.Integracoes.IntegracaoResult result = base.CanIntegar();

            if (!result.IsOk())
                return result;

            // Equivalent to: product type is RefeicaoExtra or Bar, or RefeicaoInterna; other
            // product types skip these checks and return Ok.
            if (!(this.parent.Produto.Tipo != ProdutoTipos.RefeicaoExtra && this.parent.Produto.Tipo != ProdutoTipos.Bar) || this.parent.Produto.Tipo == ProdutoTipos.RefeicaoInterna)
            {

                if (this.Periodo == null)
                    return Business.Documentos.Integracoes.IntegracaoResult.Linha_MarcacaoPeriodoNull();
                // A missing user is accepted when the RefeicoesVendasDinheiro application
                // parameter is on.
                if (this.Utilizador == null && !QuabeLor.Business.MioApplication.Params.RefeicoesVendasDinheiro)
                    return Business.Documentos.Integracoes.IntegracaoResult.Linha_MarcacaoUtilizadorNull();

                // Lines with unit UnicaDiaria skip the quantity check.
                if (_parent.Unidade != "UnicaDiaria")
                {
                    // The number of working days must equal the line quantity: 5 days with Quant 5
                    // passes, 5 days with Quant 10 is logged and rejected.
                    if (this.DiasUteis.Count != _parent.Quant)
                    {
                        QuabeLor.Applications.MioApplicationBase.Log("Linha_MarcacaoQuantidadeErrada > DiasUteis: " + DiasUteis.Count + " | Quant: " + _parent.Quant);
                        return Business.Documentos.Integracoes.IntegracaoResult.Linha_MarcacaoQuantidadeErrada();
                    }
                    if (this.DiasUteis.Count != _parent.Quant &&
                        (this.Utilizador.RefeicoesMultiplas == false || (int)_parent.Quant / DiasUteis.Count != _parent.Quant / DiasUteis.Count))
                    {
                        QuabeLor.Applications.MioApplicationBase.Log("Linha_MarcacaoQuantidadeErrada 2 > DiasUteis: " + DiasUteis.Count + " | Quant: " + _parent.Quant);
                        return Business.Documentos.Integracoes.IntegracaoResult.Linha_MarcacaoQuantidadeErrada();
                    }
                }
            }

            return Business.Documentos.Integracoes.IntegracaoResult.Ok();
        }
        public DocumentoLinha parent
        {
            get { return _parent; }
        }
        /// <summary>
        /// Each bus factory builds its object on the parent line's Database.
        /// </summary>
        public override Autocarros.Data.ItblBusPasse NewBusPasse()
        {
            return new QuabeLor.Business.Autocarros.BusPasse(this.parent.Database);
        }
        public override Autocarros.Data.ItblBusPeriodo NewBusPeriodo()
        {
            return new QuabeLor.Business.Autocarros.BusPeriodo(this.parent.Database);
        }
        public override Autocarros.Data.ItblBusZona NewBusZona()
        {
            return new QuabeLor.Business.Autocarros.BusZona(this.parent.Database);
        }



        #region ErrorCodes

        /// <summary>
        /// Codes returned through Error; the numbered values continue from 1 upward.
        /// </summary>
        public enum Errors
        {
            none = 0,

            // Get
            UtilizadorNull = 1,
            PeriodoNull,
            DataNull,
        }

        #endregion



        /// <summary>
        /// Hides the base member with new and returns the same _parent as parent.
        /// </summary>
        public new DocumentoLinha DocumentoLinha
        {
            get { return _parent; }
        }

        /// <summary>
        /// Taken from the parent line, so every lazy load above queries the parent's database.
        /// </summary>
        public Sige3Database Database
        {
            get { return this.parent.Database; }
        }

        /// <summary>
        /// Produces the resource text for the range from the first to the last listed day, then the
        /// abbreviations of every weekday present. The range uses list order, while the weekday
        /// names always run from Sunday to Saturday; an empty list gives an empty string.
        /// </summary>
        public string GetDiasMarcacao()
        {
            string dias = "";

            // One slot per DayOfWeek value, 0 for Sunday through 6 for Saturday, marking which
            // weekdays occur.
            int[] done = new int[7];

            if (DiasUteis.Count > 0)
            {
                dias = MioResources.Dias_de + " " + DiasUteis[0].Day + "/" + DiasUteis[0].Month
                     + " " + MioResources.A + " " + DiasUteis[DiasUteis.Count - 1].Day + "/" + DiasUteis[DiasUteis.Count - 1].Month + ",";
            }

            for (int i = 0; i < DiasUteis.Count; i++)
            {
                done[(int)DiasUteis[i].DayOfWeek] = 1;
            }

            for (int i = 0; i < done.Length; i++)
            {
                if (done[i] == 1)
                {
                    dias += " " + GetDiaSemana(i);
                }
            }

            return dias;
        }
        /// <summary>
        /// The cases follow DayOfWeek numbering, so 0 gives the Sunday abbreviation; values outside
        /// 0–6 give an empty string.
        /// </summary>
        private string GetDiaSemana(int i)
        {
            switch (i)
            {
                case 0:
                    return MioResources.AbrvDom;
                case 1:
                    return MioResources.AbrvSeg;
                case 2:
                    return MioResources.AbrvTer;
                case 3:
                    return MioResources.AbrvQua;
                case 4:
                    return MioResources.AbrvQui;
                case 5:
                    return MioResources.AbrvSex;
                case 6:
                    return MioResources.AbrvSab;
                default:
                    return "";
            }
        }
    }
}
