/*
 * Takeaway order entity built over the generated table row. It adds lazily held links to the
 * order's document, user, post and meal period, display strings for state and pickup time, and the
 * static ordering workflow. Encomendar looks up the period, then opens a transaction. Inside it,
 * it rejects duplicate, out-of-date and late orders, builds a priced document from the item lists,
 * and enforces drink, weight and optional balance limits. It then inserts and integrates the
 * document and inserts the order row that points at it. Each failure after the transaction opens
 * rolls back before returning an error result.
 */
using System;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.Takeaways
{
    public class TakeawayEncomendas : tblTakeawayEncomendas
    {
        public enum Errors 
        { 
            none = 0,
        }

        private Errors Error;

        /// <summary>
        /// The getters pass the matching ref field to GetValue. The setters copy the Lazy's ID back
        /// into that ref field, so the stored key follows the assigned object.
        /// </summary>
        private QuabeLor.Data.Lazy<Documento> _Documento = new QuabeLor.Data.Lazy<Documento>(new Documento(Sige3.Business.Sige3AppBase.Database));
        private QuabeLor.Data.Lazy<Utilizador> _Utilizador = new QuabeLor.Data.Lazy<Utilizador>(new Utilizador(Sige3.Business.Sige3AppBase.Database));
        private QuabeLor.Data.Lazy<TakeawayPostos> _TakeawayPostos = new QuabeLor.Data.Lazy<TakeawayPostos>(new TakeawayPostos(Sige3.Business.Sige3AppBase.Database));
        private QuabeLor.Data.Lazy<Produtos.Refeicoes.Periodo> _Periodo = new QuabeLor.Data.Lazy<Produtos.Refeicoes.Periodo>(new Produtos.Refeicoes.Periodo(Sige3.Business.Sige3AppBase.Database));

        public TakeawayEncomendas(Sige3Database db)
            : base(db)
        {
        }

        public Documento Documento
        {
            get
            {
                return _Documento.GetValue(refDocumento);
            }
            set
            {
                _Documento.SetValue(value);
                refDocumento = _Documento.ID;
            }
        }

        public Utilizador Utilizador
        {
            get
            {
                return _Utilizador.GetValue(refUtilizador);
            }
            set
            {
                _Utilizador.SetValue(value);
                refUtilizador = _Utilizador.ID;
            }
        }
        /// <summary>
        /// Gives an empty string when no user resolves, so display code needs no null check.
        /// PostoNome and PeriodoNome follow the same pattern.
        /// </summary>
        public string UtilizadorNome
        {
            get
            {
                if (Utilizador == null) return "";
                return Utilizador.Nome;
            }
        }

        public TakeawayPostos Posto
        {
            get
            {
                return _TakeawayPostos.GetValue(refPosto);
            }
            set
            {
                _TakeawayPostos.SetValue(value);
                refPosto = _TakeawayPostos.ID;
            }
        }
        public string PostoNome
        {
            get
            {
                if (Posto == null) return "";
                return Posto.Nome;
            }
        }

        public Produtos.Refeicoes.Periodo Periodo 
        {
            get
            {
                return _Periodo.GetValue(refPeriodo);
            }
            set
            {
                _Periodo.SetValue(value);
                refPeriodo = _Periodo.ID;
            }
        }

        public string PeriodoNome
        {
            get
            {
                if (Periodo == null) return "";
                return Periodo.Nome;
            }
        }

        /// <summary>
        /// Hides the base integer column behind the enum type. The cast is unchecked, so a stored
        /// integer with no enum name reaches EstadoAsStr and comes back as an empty string.
        /// </summary>
        public TakeawayEncomendasEstados Estado 
        {
            get { return (TakeawayEncomendasEstados)base.Estado; }
            set { base.Estado = (int)value;}
        }

        /// <summary>
        /// Zero-padded 24-hour hours and minutes; for example, 9:05 gives "09:05".
        /// </summary>
        public string HoraRecolhaAsStr
        {
            get
            {
                return HoraRecolha.Hour.ToString("00") + ":" + HoraRecolha.Minute.ToString("00");
            }
        }
        public string EstadoAsStr
        {
            get
            {
                switch (Estado)
                {
                    case TakeawayEncomendasEstados.Encomendado:
                        return Strings.MioResources.Encomendado;
                    case TakeawayEncomendasEstados.Pronto:
                        return Strings.MioResources.Pronto;
                    case TakeawayEncomendasEstados.Entregue:
                        return Strings.MioResources.Entregue;
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// Reads and writes the same base column as Estado, without the enum cast.
        /// </summary>
        public int EstadoAsInt
        {
            get
            {
                return base.Estado;
            }
            set
            {
                base.Estado = value;
            }
        }
        /// <summary>
        /// Errors has only none and the switch below has only a default branch, so this always
        /// returns an empty string.
        /// </summary>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return (Error == Errors.none); }
        }

        /// <summary>
        /// No checks are made: Error is reset to none, so both this and CanDelete always return
        /// true.
        /// </summary>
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

        public override IDBEntityListBase GetListInstance()
        {
            return new TakeawayEncomendasList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }

        /// <summary>
        /// Uses the application's current time as the order date.
        /// </summary>
        public static PosSessionResult Encomendar(ProdutoQuantidadeList lagendas, ProdutoQuantidadeList lbebidas, ProdutoQuantidadeList lacompanha, Utilizador ut, DateTime horaprevista, long refeitorioid, long periodoid, bool analisasaldo)
        {
            return Encomendar(lagendas, lbebidas, lacompanha, ut, horaprevista, refeitorioid, periodoid, analisasaldo, Sige3.Business.Sige3AppBase.Now);
        }

        public static PosSessionResult Encomendar(ProdutoQuantidadeList lagendas, ProdutoQuantidadeList lbebidas, ProdutoQuantidadeList lacompanha, Utilizador ut, DateTime horaprevista, long refeitorioid, long periodoid, bool analisasaldo, DateTime dataencomenda)
        {
            TakeawayEncomendas encomenda;
            int totalbebidas = 0;
            int totalpeso = 0;
            decimal totalDebito;
            totalDebito = 0;
            Documento docu;

            // The period is looked up before the transaction opens, so an unknown id returns an
            // error with no rollback call.
            Produtos.Refeicoes.Periodo periodo = Business.Produtos.Refeicoes.Periodo.GetByID(periodoid);
            if (periodo == null) return PosSessionResult.Doc_Error(Strings.MioResources.periodo_invalido);

            Sige3.Business.Sige3AppBase.Database.StartTransactionIfStartedByMe(true);
            try
            {
                // ExisteEncomenda also returns true for a null user, so a missing user stops here
                // with the duplicate-order message.
                if (TakeawayEncomendasList.ExisteEncomenda(ut, periodoid, dataencomenda))
                {
                    Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return PosSessionResult.Doc_Error(Strings.MioResources.Ja_efectuou_encomendas_para_esta_data);
                }

                // A positive Dates result for the order date against now rejects the order. A zero
                // result goes on to the period end-time check below.
                if (MioCompare.Dates(dataencomenda, Sige3.Business.Sige3AppBase.Now) > 0)
                {
                    Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return PosSessionResult.Doc_Error(Strings.MioResources.Nao_pode_efectuar_encomendas_para_esta_data);
                }

                if (MioCompare.Dates(dataencomenda, Sige3.Business.Sige3AppBase.Now) == 0)
                {
                    // For a same-day order, a TimeHM result of -1 for the current time against the
                    // period's end time rejects the order. Any other result continues.
                    if (MioCompare.TimeHM(Sige3.Business.Sige3AppBase.Now, periodo.HoraFim) == -1)
                    {
                        Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        return PosSessionResult.Doc_Error(Strings.MioResources.Nao_pode_efectuar_encomendas_para_este_periodo);
                    }
                }

                docu = new Documento(Sige3.Business.Sige3AppBase.Database);
                // The document is filled with the current time, not dataencomenda, and uses the
                // web parameters' series. Each line below is priced for the user's account, the
                // user and the user class.
                docu.FillUtilizador(MioApplication.SIGE.Web.Params.WebTipoDocumentoSerie, Sige3.Business.Sige3AppBase.Now, ut);

                // lagendas must be non-null. Its items add their Peso to the weight total.
                for (int i = 0; i < lagendas.Count; i++)
                {
                    totalpeso += lagendas[i].Peso;
                    docu.Linhas.AddNormal(lagendas[i].Produto, lagendas[i].Quantidade, lagendas[i].Produto.GetBusiness().GetPrecoProduto(ut.Conta, ut, ut.refUtilizadorClasse));
                }

                if (lbebidas != null)
                {
                    for (int i = 0; i < lbebidas.Count; i++)
                    {
                        // Drink quantities are cast to int before summing, so quantities 2 and 1.5
                        // count as 3. The cap is checked only after all drink lines are added.
                        totalbebidas += (int)lbebidas[i].Quantidade;
                        docu.Linhas.AddNormal(lbebidas[i].Produto, lbebidas[i].Quantidade, lbebidas[i].Produto.GetBusiness().GetPrecoProduto(ut.Conta, ut, ut.refUtilizadorClasse));
                    }
                    if (totalbebidas > MioApplication.SIGE.Web.Params.WeTakeAwayBebidasMax)
                    {
                        Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        return PosSessionResult.Doc_Error(Strings.MioResources.Nao_pode_encomendar_a_quantidade_de_bebidas_indicada);
                    }
                }

                if (lacompanha != null)
                {
                    for (int i = 0; i < lacompanha.Count; i++)
                    {
                        totalpeso += lacompanha[i].Peso;
                        docu.Linhas.AddNormal(lacompanha[i].Produto, lacompanha[i].Quantidade, lacompanha[i].Produto.GetBusiness().GetPrecoProduto(ut.Conta, ut, ut.refUtilizadorClasse)); 
                    }
                }
                // Weight counts main and side items only, not drinks. The comparison is strict, so
                // a total equal to WeTakeAwayPesoMax passes.
                if (totalpeso > MioApplication.SIGE.Web.Params.WeTakeAwayPesoMax)
                {
                    Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return PosSessionResult.Doc_Error(Strings.MioResources.Nao_pode_encomendar_a_quantidade_de_produtos_seleccionados_Peso_excedido);
                }
                // When requested, the user must have an account. The sum of TotalComIva over all
                // document lines is then analysed against that account's balance as of now.
                if (analisasaldo) 
                {
                    if (ut.Conta == null)
                    {
                        Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        return PosSessionResult.Doc_Error(Strings.MioResources.NaoTemContaConfigurada);
                    }
                    for (int i = 0; i < docu.Linhas.Count; i++)
                    {
                        totalDebito += docu.Linhas[i].TotalComIva;
                    }
                    Business.Pos.AnaliseSaldoResult analise = ut.Conta.GetBusiness().AnaliseSaldo(totalDebito, Sige3.Business.Sige3AppBase.Now, true);
                    if (!analise.IsOk())
                    {
                        Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        return PosSessionResult.Doc_Error(analise.ErrorMsg);
                    }
                }

                // The order row is written only after integration succeeds, and its refDocumento
                // takes the ID of the document in the result.
                InsertAndIntegrateResult result = docu.InsertAndIntegrate(false, null, null);
                if (result.IsOk())
                {
                    encomenda = new TakeawayEncomendas(Sige3.Business.Sige3AppBase.Database);
                    encomenda.refDocumento = result.Documento.ID;
                    encomenda.refPosto = refeitorioid;
                    encomenda.refPeriodo = periodoid;
                    encomenda.refUtilizador = ut.ID;
                    encomenda.HoraRecolha = horaprevista;
                    // A new order starts as Encomendado and not emitted, with the requested pickup
                    // time and order date.
                    encomenda.Estado = TakeawayEncomendasEstados.Encomendado;
                    encomenda.Emitido = false;
                    encomenda.Data = dataencomenda;

                    // An Insert result of zero or less counts as failure. The message comes from
                    // ErrorMsg, which for this class is always empty.
                    if (encomenda.Insert() <= 0)
                    {
                        Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                        return PosSessionResult.Doc_Error(encomenda.ErrorMsg());
                    }
                }
                else
                {
                    Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                    return PosSessionResult.Doc_Error(result.GetErrorMessage());
                }

                Sige3.Business.Sige3AppBase.Database.CommitIfStartedByMe(true);
            }
            catch
            {
                // Any exception inside the transaction is caught, the transaction is rolled back,
                // and a generic processing error is returned.
                Sige3.Business.Sige3AppBase.Database.RollbackIfStartedByMe(true);
                return PosSessionResult.Doc_Error(Strings.MioResources.OcorreuErroProcessarEncomenda);
            }


            // Reached only after the commit. The message appends the new order's ID, and both the
            // document and that ID go back in the result.
            return PosSessionResult.Ok(docu, Strings.MioResources.EncomendaRealizadaComSucesso + " " + Strings.MioResources.NumEncomenda + ": " + encomenda.ID.ToString(), encomenda.ID);
        }

        /// <summary>
        /// Returns null when no row matches the id.
        /// </summary>
        public static TakeawayEncomendas GetByID(long id)
        {
            TakeawayEncomendas item = new TakeawayEncomendas(Sige3.Business.Sige3AppBase.Database);
            if (item.Select(id))
                return item;
            else
                return null;
        }
    }
}
