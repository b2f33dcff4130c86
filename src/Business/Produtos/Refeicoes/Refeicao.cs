/*
 * Represents a meal record for one user, date, period, product and canteen, with counters for
 * booked, cancelled and consumed meals. Static factory methods create or adjust these records and
 * write a RefeicaoHistorico row for each booking, cancellation or consumption, tagged with its
 * movement type. Related entities are loaded on demand and cached in private fields. Each
 * overridden ref* setter clears its cache, so a changed key is re-read on the next access. Whether
 * a cancellation is allowed depends on the rule found through the meal's agenda and on the
 * remaining balance (Saldo).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Utilizadores.Refeicoes;
using QuabeLor.Sige3.Escaloes;
using QuabeLor.Business.Escaloes;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Business.Entidades;
using QuabeLor.Strings;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Applications;
using NLog;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Produtos.Refeicoes
{
    /// <summary>
    /// Builds on the generated table row tblRefeicao, adds the IRefeicao view, lazy lookups of
    /// related entities and the booking, cancel and consume workflows.
    /// </summary>
    public class Refeicao : tblRefeicao, IRefeicao
    {
        /// <summary>
        /// Lazy caches for the related entities. Each is filled by its Get* method and set back to
        /// null by the matching ref* setter, so it never outlives a key change.
        /// </summary>
        Produtos.Produto _produto = null;
        Periodo _periodo = null;
        Business.Utilizadores.Utilizador _utilizador;
        Refeitorio _refeitorio;
        EscalaoRefeicao _escalao = null;

        #region Constructors 

        /// <summary>
        /// Gives a new record neutral defaults: not deleted, stamped now, no user, period or
        /// product, and dated today with the time part dropped.
        /// </summary>
        public Refeicao(Sige3Database db)
            : base(db)
        {

            this.deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refUtilizador = 0;
            // Only the date part is stored, so comparisons by day (as in AddCancel) match records
            // created at any hour.
            DataRefeicao = MioTime.Now.Date;
            refPeriodo = 0;
            refProduto = 0;
            
        }

        #endregion

        /// <summary>
        /// Returns true if the meal is valid for at least one canteen in the list. An empty list
        /// returns false.
        /// </summary>
        public bool IsValid(Business.Refeicoes.ItblRefeitorioList refeitorios)
        {

            if (refeitorios.Count == 0)
                return false;
            else
            {

                foreach (ItblRefeitorio r in refeitorios)
                {
                    if (IsValid(r))
                        return true;
                }


                return false;
            }


        }
        /// <summary>
        /// A meal is valid for a canteen either directly, when it was recorded with that canteen,
        /// or through its booking: the document line behind the booking decides through its
        /// business object.
        /// </summary>
        public bool IsValid(Business.Refeicoes.ItblRefeitorio refeitorio)
        {

            if (refeitorio == null)
                return false;
            if (refeitorio.ID == this.refRefeitorio)//refeicao lançada com este refeitorio
                return true;

            // Without a booking row there is no document line to ask, so any canteen other than
            // the recorded one is rejected.
            if (GetMarcacao() == null)
                return false;

            // The cast requires GetMarcacao to return a RefeicaoHistorico. Only the DocumentoLinha
            // attached to that row is used.
            QuabeLor.Business.Documentos.ItblDocumentoLinha l = ((Refeicoes.RefeicaoHistorico)GetMarcacao()).DocumentoLinha;

            if (l == null)
                return false;

            Documentos.DocumentoLinhaBusinessBase b = l.GetBusiness();

            if (b == null)
                return false;


            return b.IsValid(refeitorio);

        }
        /// <summary>
        /// Loads every history row of this meal from the database on each call and sorts them by
        /// date, oldest first. GetConsumo and GetMarcacao depend on that order.
        /// </summary>
        public List<RefeicaoHistorico> GetHistorico()
        {
            RefeicaoHistoricoList l = new RefeicaoHistoricoList(Sige3AppBase.Database);
            l.SelectByrefRefeicao(ID);
            List<RefeicaoHistorico> l1 = new List<RefeicaoHistorico>();
            l1.AddRange(l);
            // Sorting by Data makes "first match" mean "earliest movement" for the callers below.
            l1.Sort((RefeicaoHistorico x, RefeicaoHistorico y) => x.Data.CompareTo(y.Data));

            return l1;
        }
        /// <summary>
        /// Returns the earliest consumption movement. When there is none, it returns a new, unsaved
        /// RefeicaoHistorico instead of null, so callers can read fields without a null check.
        /// </summary>
        public RefeicaoHistorico GetConsumo()
        {
            List<RefeicaoHistorico> l = GetHistorico();
            l.RemoveAll((RefeicaoHistorico p) => p.Tipo != RefeicaoMarcacaoTipos.Consumo);


            if (l.Count > 0)
                return l[0];
            else
                return new RefeicaoHistorico(Sige3AppBase.Database);
        }
        /// <summary>
        /// Returns the earliest booking movement, or null when the meal has no booking row (for
        /// example, meals created by AddConsumoSemMarcacao).
        /// </summary>
        public IRefeicaoHistorico GetMarcacao()
        {

            return GetHistorico().Find((RefeicaoHistorico p) => p.Tipo == RefeicaoMarcacaoTipos.Marcacao);


        }
        /// <summary>
        /// Creates an instance and loads it by ID. The object is returned whether or not a row was
        /// found.
        /// </summary>
        public static Refeicao GetByID(long ID)
        {
            Refeicao r = new Refeicao(Sige3AppBase.Database);
            r.Select(ID);
            return r;
        }

        #region Properties

        public DateTime Data { get { return this.DataRefeicao; } }
        /// <summary>
        /// Balance of bookings not yet eaten. Cancellations are already subtracted from
        /// RefeicoesMarcadas, so they are not subtracted again. Example: 3 booked, 1 cancelled (now
        /// 2 booked), 1 consumed gives Saldo 1. A consumption without a booking makes it negative.
        /// </summary>
        public int Saldo
        {
            get
            {
                return this.RefeicoesMarcadas - this.RefeicoesConsumidas;
            }
        }
        /// <summary>
        /// The agenda is looked up through the user's meal data by canteen, period, product and
        /// date. Without a user there is no agenda, and the menu properties below fall back to
        /// empty text.
        /// </summary>
        public RefeicaoAgenda Agenda
        {
            get
            {
                if (this.Utilizador != null)
                    return this.Utilizador.Refeicoes.GetAgenda(this.Refeitorio, this.Periodo, this.Produto, this.DataRefeicao);
                else
                    return null;
            }
        }

        /// <summary>
        /// Each menu property reads Agenda twice (the check and the value), and each read performs
        /// the lookup again.
        /// </summary>
        public string Sopa
        {
            get
            {
                if (this.Agenda == null)
                    return "";
                return this.Agenda.RefeicaoSopa;
            }
        }
        public string Prato
        {
            get
            {
                if (this.Agenda == null)
                    return "";
                return this.Agenda.RefeicaoPrato1;
            }
        }
        public string Sobremesa
        {
            get
            {
                if (this.Agenda == null)
                    return "";
                return this.Agenda.RefeicaoSobremesa;
            }
        }

        /// <summary>
        /// The setter only changes refProduto. The overridden refProduto setter then drops the
        /// cached product, so the getter reloads it.
        /// </summary>
        public Produtos.Produto Produto
        {
            get { return (QuabeLor.Business.Produtos.Produto)this.GetProduto(); }
            set
            {
                if (value == null)
                    refProduto = 0;
                else
                    refProduto = value.ID;
            }
        }
        /// <summary>
        /// Loads the product by refProduto on first use and caches it until refProduto changes.
        /// </summary>
        public ItblProduto GetProduto()
        {
            if (_produto == null)
                _produto = Produtos.Produto.Select(this.Database, refProduto);

            return _produto;
        }

        /// <summary>
        /// Reads Descricao directly, so refProduto must resolve to an existing product.
        /// </summary>
        public string ProdutoNome
        {
            get { return this.Produto.Descricao; }
        }

        /// <summary>
        /// Any assignment, including through the Produto setter or a database load, invalidates the
        /// cached product.
        /// </summary>
        public override long refProduto
        {
            get => base.refProduto;
            set
            {
                base.refProduto = value;
                _produto = null;
            }
        }

        #endregion

        /// <summary>
        /// Creates a booked meal from a document line together with its Marcacao history row. It
        /// returns null without writing anything when the line or its booking is missing. Period
        /// and user come from the line's booking; product, canteen, tier and cycle come from the
        /// line.
        /// </summary>
        public static Refeicao AddMarcacao(Documentos.DocumentoLinha line, DateTime data, int quant, RefeicaoOrigem origem = RefeicaoOrigem.Message)
        {
            if (line == null)
                return null;

            if (line.Marcacao == null)
                return null;


            Refeicao r = new Refeicao(Sige3AppBase.Database);
            r.refPeriodo = line.Marcacao.Periodo.ID;
            r.Utilizador = line.Marcacao.Utilizador;
            r.Produto = line.Produto;
            r.Refeitorio = line.Refeitorio;
            r.refEscalao = line.refEscalao;
            r.refCiclo = line.refCiclo;
            // School year and establishment are not taken from the line: the currently active year
            // and the default entity are used.
            r.refAnoLectivo = AnoLectivo.GetActivo().ID;
            r.refEstabelecimento = Establecimento.GetDefaultEntidade();
            // Unit cost is the line total divided by the whole-number quantity. Example: 12.60
            // over a quantity of 3 gives 4.20. A fractional quantity is truncated first (2.5
            // becomes 2), and a quantity below 1 makes the divisor zero and throws.
            r.CustoRefeicao = line.TotalComIva / (int)line.Quant;

            if (line.Utilizador != null)
            {

                r.refUtilizadorClasse = line.Utilizador.refUtilizadorClasse;
                if (line.Utilizador.Turma != null)
                    r.refTurma = line.Utilizador.Turma.ID;
            }

            r.IsMulta = line.IsMulta;
            r.ValorMulta = line.Multa;
            r.DataRefeicao = data.Date;

            r.RefeicoesMarcadas = quant;

            // Runs after the line-user assignment, so a document's user class takes precedence
            // over the line user's class.
            if (line.Documento != null)
                r.refUtilizadorClasse = line.Documento.refUtilizadorClasse;

            //cria registo para ser inserido
            long ID = r.Insert();

            //hsitorico


            RefeicaoHistorico h = new RefeicaoHistorico(line.Database);
            // The history row points to the new record by the ID returned from Insert. It copies
            // the canteen from the record, which was set from line.Refeitorio.
            h.Data = Sige3AppBase.Now;
            h.refRefeicao = ID;
            h.refProduto = r.refProduto;
            // Only message-originated bookings keep a link to the document line. Other origins
            // record the movement without it.
            if(origem == RefeicaoOrigem.Message)
                h.DocumentoLinha = line;
            h.Quant = quant;
            h.IsMulta = line.IsMulta;
            h.refRefeitorio = r.refRefeitorio;
            h.Tipo = RefeicaoMarcacaoTipos.Marcacao;
            h.refEscalao = line.refEscalao;
            h.refCiclo = line.refCiclo;
            h.Origem = origem;
            h.Insert();


            return r;
        }
        /// <summary>
        /// Books meals directly, without a document. Only the Self origin with a user, canteen,
        /// period and product is accepted; anything else returns null. Any exception is logged and
        /// turned into null. The return value is the history row, not the meal record.
        /// </summary>
        public static RefeicaoHistorico AddMarcacaoSemDocumento(Utilizadores.Utilizador utilizador, 
                                                                Business.Entidades.Establecimento establecimento, 
                                                                DateTime data, 
                                                                Refeitorio refeitorio, 
                                                                Periodo periodo,
                                                                Produtos.Produto produto,
                                                                int quant,
                                                                decimal custoRefeicao,
                                                                bool isMulta,
                                                                decimal valorMulta,
                                                                RefeicaoOrigem origem,
                                                                string restricoes,
                                                                long indetificadorRefeicao,
                    Business.Escaloes.dbEscalao escalao)
        {
            try
            {
                if (!(origem == RefeicaoOrigem.Self && utilizador != null && refeitorio != null && periodo != null) ||
                    produto == null)
                    return null;

                Refeicao r = new Refeicao(Sige3AppBase.Database);
                r.refPeriodo = periodo.ID;
                r.Utilizador = utilizador;
                r.Produto = produto;
                r.Refeitorio = refeitorio;
                // escalao and establecimento are dereferenced without a check. A null there throws
                // inside the try and ends as a logged null result.
                r.refEscalao = escalao.ID;
                r.refCiclo = utilizador.Turma == null ? 0 : utilizador.Turma.refCiclo;
                r.refAnoLectivo = AnoLectivo.GetActivo().ID;
                r.refEstabelecimento = establecimento.ID;
                r.CustoRefeicao = custoRefeicao;
                r.refUtilizadorClasse = utilizador.refUtilizadorClasse;
                r.IsMulta = isMulta;
                r.ValorMulta = valorMulta;
                r.DataRefeicao = data.Date;
                r.RefeicoesMarcadas = quant;
                r.Restricoes = restricoes;
                r.IndetificadorRefeicao = indetificadorRefeicao;

                if (utilizador.Turma != null)
                    r.refTurma = utilizador.Turma.ID;
                
                //cria registo para ser inserido
                long ID = r.Insert();
                // An Insert result of 0 is treated as failure, before any history is written.
                if (ID == 0)
                    return null;

                //hsitorico
                RefeicaoHistorico h = new RefeicaoHistorico(Sige3AppBase.Database);
                h.Data = Sige3AppBase.Now;
                h.Quant = quant;
                h.IsMulta = r.IsMulta;
                h.Tipo = RefeicaoMarcacaoTipos.Marcacao;
                h.refRefeitorio = r.refRefeitorio;
                h.refEscalao = r.refEscalao;
                h.refCiclo = r.refCiclo;
                h.refRefeicao = r.ID;
                h.refProduto = r.refProduto;
                h.Origem = origem;

                long ids = h.Insert();

                // When the history insert fails, null is returned, but the meal record inserted
                // above remains.
                if (ids == 0)
                    return null;

                return h;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("Refeicao | AddMarcacaoSemDocumento | " + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Cancels quant meals booked through a document line. It moves the amount from booked to
        /// cancelled on the existing record, then adds a Cancelar history row and, when a source
        /// document is given, a link back to the original booking.
        /// </summary>
        public static RefeicaoHistorico AddCancel(Documentos.DocumentoLinha line, DateTime data, int quant, 
            Documento docOrigem, RefeicaoOrigem origem = RefeicaoOrigem.Message)
        {
            if (line == null)
                return null;


            Refeicao r = new Refeicao(Sige3AppBase.Database);


            // A line that booked several days holds several records. The one whose date equals
            // data's date is chosen. A single-record line uses its only record.
            if (line.Refeicoes.Count > 1)//refeição multipla
                r = line.Refeicoes.Find((Refeicao p) => p.Data.Date == data.Date);
            else
                r = line.Refeicao;

            if (r == null)
                return null;

            // Example: 2 booked and 0 cancelled, cancelling 1, gives 1 booked and 1 cancelled.
            // Saldo drops by the same amount.
            r.RefeicoesMarcadas = r.RefeicoesMarcadas - quant;
            r.RefeicoesAnuladas = r.RefeicoesAnuladas + quant;

            r.Update();

            // This check comes after Update, so a null booking on the line leaves the counters
            // saved but writes no history.
            if (line.Marcacao == null)
                return null;
            //hsitorico
            RefeicaoHistorico h = new RefeicaoHistorico(line.Database);
            h.Data = Sige3AppBase.Now;
            if (origem == RefeicaoOrigem.Message)
                h.DocumentoLinha = line;
            h.Quant = quant;
            h.IsMulta = line.IsMulta;
            h.Tipo = RefeicaoMarcacaoTipos.Cancelar;
            // The canteen comes from the booking. When the booking has none, the booking user's
            // canteen is used instead.
            h.refRefeitorio = line.Marcacao.refRefeitorio;
            if (h.refRefeitorio == 0 && line.Marcacao.Utilizador != null)
                h.refRefeitorio = line.Marcacao.Utilizador.refRefeitorio;
            // Tier priority is the line's tier, then the booking user's tier, then 0.
            h.refEscalao = line.refEscalao == 0 ? line.Marcacao.Utilizador == null ? 0 : line.Marcacao.Utilizador.refEscalao : line.refEscalao;
            h.refCiclo = line.refCiclo;
            h.refRefeicao = r.ID;
            h.refProduto = line.refProduto;


            // A missing cycle is filled from the booking user's class (Turma), when there is one.
            if (h.refCiclo == 0 && line.Marcacao.Utilizador != null && line.Marcacao.Utilizador.Turma != null)
                h.refCiclo = line.Marcacao.Utilizador.Turma.refCiclo;
            h.Origem = origem;
            h.Insert();

            // The info row links this cancel movement (h.ID, set by the Insert above) to the
            // original booking row and stores the cancelled quantity.
            if (docOrigem != null)
            {

                //cria info
                RefeicaoMarcacaoInfo rmi = new RefeicaoMarcacaoInfo(Sige3AppBase.Database);
                rmi.refMovimento = h.ID;
                if (r.GetMarcacao() != null)
                {
                    rmi.refMarcacao = r.GetMarcacao().ID;
                }
                rmi.Quat = quant;
                rmi.Insert();
            }
            return h;
        }
        /// <summary>
        /// Cancels meals on an existing record without a document. Message origin is refused
        /// because document cancels go through AddCancel. The counters must be saved before history
        /// is written, and any exception ends as a logged null.
        /// </summary>
        public static RefeicaoHistorico AddCancelSemDocumento(
            Refeicao refeicao,
            int quant,
            RefeicaoOrigem origem = RefeicaoOrigem.Self)
        {
            try
            {
                // A cancel larger than the remaining bookings is refused. Example: 1 booked and
                // quant 2 returns null without changes.
                if (refeicao == null || refeicao.RefeicoesMarcadas < quant)
                    return null;

                if (origem == RefeicaoOrigem.Message)
                    return null;

                refeicao.RefeicoesMarcadas = refeicao.RefeicoesMarcadas - quant;
                refeicao.RefeicoesAnuladas = refeicao.RefeicoesAnuladas + quant;

                if (!refeicao.Update())
                    return null;

                //hsitorico
                RefeicaoHistorico h = new RefeicaoHistorico(Sige3AppBase.Database);
                h.Data = Sige3AppBase.Now;
                h.Quant = quant;
                h.IsMulta = refeicao.IsMulta;
                h.Tipo = RefeicaoMarcacaoTipos.Cancelar;
                h.refRefeitorio = refeicao.refRefeitorio;
                h.refEscalao = refeicao.refEscalao;
                h.refCiclo = refeicao.refCiclo;
                h.refRefeicao = refeicao.ID;
                h.refProduto = refeicao.refProduto;


                h.Origem = origem;
                long id = h.Insert();

                if (id == 0)
                    return null;

                return h;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("Refeicao | AddCancelSemDocumento | " + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Records one meal eaten without a prior booking. It creates a new record with
        /// RefeicoesConsumidas 1 and no bookings, so its Saldo is -1. A Consumo history row is
        /// added. It returns null when any argument is missing or the user already ate.
        /// </summary>
        public static RefeicaoHistorico AddConsumoSemMarcacao(Utilizadores.Utilizador utilizador,
                                                            DateTime data,
                                                            Refeitorio refeitorio,
                                                            Produtos.Produto produto,
                                                            Periodo periodo)
        {

            if (utilizador == null)
                return null;

            //vê se utilizador nao se pode marcar mais vezes
            RefeicaoList l = new RefeicaoList(Sige3AppBase.Database);
            Refeicao r;
            RefeicaoHistorico h;
            //se permitido multiplas entao faz o registo
            if (produto == null)
                return null;

            if (refeitorio == null)
                return null;

            if (periodo == null)
                return null;

            // Loads this user's records for the same date and period, so existing consumptions can
            // be counted.
            l.SelectByUtilizadorDataPeriodo(utilizador, data, periodo);

            // Users without multiple meals allowed are limited to one consumption per date and
            // period, whether the earlier one was booked or not.
            if (!utilizador.RefeicoesMultiplas && l.GetTotalConsumidasSemMarcacao() + l.GetTotalConsumidas() > 0)
                return null;

            r = new Refeicao(Sige3AppBase.Database);

            r.refPeriodo = periodo.ID;
            r.Utilizador = utilizador;
            r.Produto = produto;
            r.Refeitorio = refeitorio;
            // Tier and cycle come from the user's current data, not from a document line.
            r.refEscalao = utilizador.refEscalao;
            if (utilizador.Turma != null)
            {
                r.refTurma = utilizador.Turma.TurmaID;
                r.refCiclo = utilizador.Turma.refCiclo;
            }
            r.refAnoLectivo = AnoLectivo.GetActivo().ID;
            r.refEstabelecimento = Establecimento.GetDefaultEntidade();
            r.refUtilizadorClasse = utilizador.refUtilizadorClasse;
            r.DataRefeicao = data.Date;
            r.RefeicoesConsumidas = 1;
            r.Insert();

            h = new RefeicaoHistorico(Sige3AppBase.Database);
            h.Data = Sige3AppBase.Now;
            h.refRefeicao = r.ID;
            h.refProduto = r.refProduto;
            h.Quant = 1;
            h.refRefeitorio = r.refRefeitorio;
            h.Tipo = RefeicaoMarcacaoTipos.Consumo;

            h.refEscalao = utilizador.refEscalao;
            if (utilizador.Turma != null)
                h.refCiclo = utilizador.Turma.refCiclo;

            h.Insert();


            return h;

        }

        /// <summary>
        /// The getter loads by refPeriodo. The setter stores value.ProdPeriodoID, which clears the
        /// cached period through the refPeriodo override.
        /// </summary>
        public Periodo Periodo
        {
            get { return (QuabeLor.Business.Produtos.Refeicoes.Periodo)this.GetPeriodo(); }
            set
            {
                if (value == null)
                    refPeriodo = 0;
                else
                    refPeriodo = value.ProdPeriodoID;
            }
        }
        /// <summary>
        /// Loads the period on first access and keeps it until refPeriodo changes.
        /// </summary>
        public ItblRefeicaoPeriodo GetPeriodo()
        {
            if (_periodo == null)
                _periodo = Periodo.Select(this.Database, refPeriodo);

            return _periodo;
        }

        /// <summary>
        /// Reads Nome directly, so refPeriodo must resolve to an existing period.
        /// </summary>
        public string PeriodoNome
        {
            get { return this.Periodo.Nome; }
        }

        public override long refPeriodo
        {
            get => base.refPeriodo;
            set
            {
                base.refPeriodo = value;
                _periodo = null;
            }
        }
        /// <summary>
        /// The setter stores UtilizadorID. The getter reloads through Utilizador.GetByID after any
        /// change of refUtilizador.
        /// </summary>
        public Business.Utilizadores.Utilizador Utilizador
        {
            get { return (QuabeLor.Business.Utilizadores.Utilizador)this.GetUtilizador(); }
            set
            {
                if (value == null)
                    refUtilizador = 0;
                else
                    refUtilizador = value.UtilizadorID;
            }
        }
        public ItblUtilizador GetUtilizador()
        {
            if (_utilizador == null)
                _utilizador = Business.Utilizadores.Utilizador.GetByID(refUtilizador);

            return _utilizador;
        }

        public override long refUtilizador
        {
            get => base.refUtilizador;
            set
            {
                base.refUtilizador = value;
                _utilizador = null;
            }
        }
        public Refeitorio Refeitorio
        {
            get { return (QuabeLor.Business.Config.RedeSIGE.Refeitorios.Refeitorio)this.GetRefeitorio(); }
            set
            {
                if (value == null)
                    refRefeitorio = 0;
                else
                    refRefeitorio = value.ID;
            }
        }
        /// <summary>
        /// Loads the canteen by refRefeitorio on first access and caches it until that key changes.
        /// </summary>
        public ItblRefeitorio GetRefeitorio()
        {
            if (_refeitorio == null)
                _refeitorio = Refeitorio.Select(this.Database, refRefeitorio);

            return _refeitorio;
        }



        public override long refRefeitorio
        {
            get => base.refRefeitorio;
            set
            {
                base.refRefeitorio = value;
                _refeitorio = null;
            }
        }

        public EscalaoRefeicao Escalao
        {
            get
            {
                return GetEscalao();
            }
            set
            {
                SetEscalao(value);
            }
        }
        /// <summary>
        /// Loads the tier through the application's shared database rather than this record's
        /// Database, and caches it until refEscalao changes.
        /// </summary>
        EscalaoRefeicao GetEscalao()
        {
            if (_escalao == null)
                _escalao = EscalaoRefeicao.GetByID(Sige3AppBase.Database, refEscalao);

            return _escalao;
        }
        /// <summary>
        /// A null tier clears the key to 0. Either way, the refEscalao override drops the cache.
        /// </summary>
        void SetEscalao(EscalaoRefeicao value)
        {

            if (value == null)
                refEscalao = 0;
            else
            {
                refEscalao = value.ID;
            }

        }

        public override long refEscalao
        {
            get => base.refEscalao;
            set
            {
                base.refEscalao = value;
                _escalao = null;
            }
        }


        /// <summary>
        /// True when any restriction text is stored. Both null and empty count as no restrictions.
        /// </summary>
        public bool RestricoesAsBool
        {
            get
            {
                return !string.IsNullOrEmpty(Restricoes);
            }
        }
        public enum Errors
        {
            none,
            UtilizadorNull,
            EntregueSuperiorQuant

        }

        /// <summary>
        /// Shallow copy: the clone shares the cached related objects with the original until one of
        /// them changes a key.
        /// </summary>
        public Refeicao Clone()
        {
            return (Refeicao)this.MemberwiseClone();
        }
        /// <summary>
        /// Identity is the record ID alone. Two instances with the same ID are equal even when
        /// their fields differ.
        /// </summary>
        public bool Equals(Refeicao obj)
        {
            if (obj == null)
                return false;

            return obj.ID == this.ID;
        }

        /// <summary>
        /// Holds the outcome of the last CanUpdate or CanDelete call. ErrorMsg and NoError read it.
        /// </summary>
        public Errors Error;
        public override string ErrorMsg()
        {
            return this.ErrorMsg(Error);
        }
        /// <summary>
        /// Maps each error to its localized message. Errors.none and any unlisted value give empty
        /// text.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.UtilizadorNull:
                    return MioResources.Tem_de_escolher_um_utilizador;
                case Errors.EntregueSuperiorQuant:
                    return MioResources.Quantidade_entregue_nao_pode_ser_superior_a_quantidade;
            }

            return "";
        }
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }
        /// <summary>
        /// Error is reset first, so a failure from an earlier call never carries over. A record
        /// without a user is accepted only when the application parameter for cash meal sales is
        /// on.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError)
                if (this.refUtilizador == 0 && !MioApplication.Params.RefeicoesVendasDinheiro)
                    Error = Errors.UtilizadorNull;
            return NoError;
        }
        /// <summary>
        /// Deleting is always allowed: the error is cleared and nothing else is checked.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }


        /// <summary>
        /// Fills the product cache from a list that was already loaded, so many records can share
        /// one lookup. When refProduto is not in the list, the cache is left unchanged.
        /// </summary>
        internal void FillProduto(ProdutoList list)
        {
            int i = list.IndexOfID(refProduto);

            if (i > -1)
                _produto = list[i];
        }

        #region Refeicoes Funcionais
        /// <summary>
        /// Adds a booking movement to an existing record. It raises RefeicoesMarcadas by quant and
        /// copies period, user, product and canteen from the line onto the record. Only the history
        /// row is inserted here; this method does not write the changes to refeicao.
        /// </summary>
        public static RefeicaoHistorico AddMarcacao(Refeicao refeicao, Documentos.DocumentoLinha line, DateTime data, int quant)
        {

            if (line == null)
                return null;

            if (line.Marcacao == null)
                return null;

            //hsitorico
            RefeicaoHistorico h = new RefeicaoHistorico(line.Database);
            h.Data = Sige3AppBase.Now;
            h.DocumentoLinha = line;
            // The line ID is stored on the record as its meal identifier.
            refeicao.IndetificadorRefeicao = line.ID;
            refeicao.Periodo = line.Marcacao.Periodo;
            h.Quantidade = quant;
            refeicao.Utilizador = line.Marcacao.Utilizador;
            refeicao.RefeicoesMarcadas = refeicao.RefeicoesMarcadas + quant;
            h.IsMulta = line.IsMulta;
            refeicao.Produto = line.Produto;
            h.Tipo = RefeicaoMarcacaoTipos.Marcacao;
            refeicao.Refeitorio = line.Refeitorio;
            h.refEscalao = line.refEscalao;
            h.refCiclo = line.refCiclo;
            if (line.Documento != null)
                refeicao.refUtilizadorClasse = line.Documento.refUtilizadorClasse;
            h.Insert();

            return h;
        }
        /// <summary>
        /// Cancels quant on an existing record from a document line. It moves the amount from
        /// booked to cancelled on the record and inserts a Cancelar history row tied to the
        /// record's ID. The record itself is not written here.
        /// </summary>
        public static RefeicaoHistorico AddCancel(Refeicao refeicao, Documentos.DocumentoLinha line, DateTime data, int quant, Documento docOrigem)
        {

            if (line == null)
                return null;

            if (line.Marcacao == null)
                return null;
            //# Altera RefeicaoHistorico

            //cria historico em vez de actualiza registo de refeicao
            //cria registo de marcação
            RefeicaoHistorico h = new RefeicaoHistorico(line.Database);
            h.refRefeicao = refeicao.ID;
            h.Data = Sige3AppBase.Now;
            h.DocumentoLinha = line;
            refeicao.Periodo = line.Marcacao.Periodo;
            h.Quantidade = quant;
            refeicao.Utilizador = line.Marcacao.Utilizador;
            refeicao.IsMulta = line.IsMulta;
            h.IsMulta = line.IsMulta;
            refeicao.Produto = line.Produto;
            h.Tipo = RefeicaoMarcacaoTipos.Cancelar;
            h.refRefeitorio = line.Marcacao.refRefeitorio;
            refeicao.refRefeitorio = line.Marcacao.refRefeitorio;
            //a marcação pode não ter refeitorio associado devido a refeições ocassionais
            //neste caso vai buscar ao cliente
            if (h.refRefeitorio == 0 && line.Marcacao.Utilizador != null)
                h.refRefeitorio = line.Marcacao.Utilizador.refRefeitorio;
            // Same fallback as in the other AddCancel: the line's tier, then the booking user's
            // tier, then 0.
            h.refEscalao = line.refEscalao == 0 ? line.Marcacao.Utilizador == null ? 0 : line.Marcacao.Utilizador.refEscalao : line.refEscalao;
            h.refCiclo = line.refCiclo;

            if (line.Documento != null)
                refeicao.refUtilizadorClasse = line.Documento.refUtilizadorClasse;

            if (h.refCiclo == 0 && line.Marcacao.Utilizador != null && line.Marcacao.Utilizador.Turma != null)
                h.refCiclo = line.Marcacao.Utilizador.Turma.refCiclo;

            // Example: 3 booked, quant 2 gives 1 booked and 2 more cancelled. There is no lower
            // bound check, so the booked count can go negative.
            refeicao.RefeicoesMarcadas = refeicao.RefeicoesMarcadas - quant;
            refeicao.RefeicoesAnuladas = refeicao.RefeicoesAnuladas + quant;

            h.Insert();

            return h;


        }
        /// <summary>
        /// Cancels by removing the booking: the Marcacao history row is marked deleted and
        /// RefeicoesMarcadas is reduced. RefeicoesAnuladas stays unchanged, and no Cancelar row is
        /// written. The record must have a booking row, otherwise h is null and the next line
        /// throws.
        /// </summary>
        public static RefeicaoHistorico AddCancelUnicaDiaria(Refeicao refeicao, int quant)
        {
            RefeicaoHistorico h = (RefeicaoHistorico)refeicao.GetMarcacao();
            h.deleted = QuabeLor.Data.Deleteds.Deleted;
            h.Update();
            refeicao.RefeicoesMarcadas -= quant;
            refeicao.Update();
            return h;
        }



        /// <summary>
        /// Records quant consumptions on an existing record and adds a Consumo history row. It
        /// returns null for a missing database, user, period or product, a quantity below 1, or a
        /// date before 2000-01-01. refeicao must not be null. The record is updated before the
        /// history insert, and an insert returning 0 gives null.
        /// </summary>
        public static RefeicaoHistorico AddConsumo(Sige3Database db, Refeicao refeicao, Business.Utilizadores.Utilizador ut, DateTime data,
                                            Refeitorio refeitorio,
                                            Periodo periodo, Produtos.Produto prod, int quant,
                                            RefeicaoOrigem origem = RefeicaoOrigem.Message)
        {


            if (db == null)
                return null;

            if (ut == null)
                return null;

            if (periodo == null)
                return null;

            if (prod == null)
                return null;

            if (quant < 1)
                return null;

            if (data < new DateTime(2000, 1, 1))
                return null;

            // Adds to the consumed count. Example: 2 booked and 0 consumed, with quant 1, gives
            // Saldo 1.
            refeicao.RefeicoesConsumidas = refeicao.RefeicoesConsumidas + quant;
            refeicao.refUtilizador = ut.ID;
            refeicao.refPeriodo = periodo.ID;
            refeicao.Produto = prod;
            refeicao.Refeitorio = refeitorio;
            refeicao.refUtilizadorClasse = ut.refUtilizadorClasse;
            refeicao.Update();

            //cria registo de consumo
            RefeicaoHistorico h = new RefeicaoHistorico(db);
            h.Data = Sige3AppBase.Now;
            h.IsMulta = refeicao.IsMulta;

            h.refCiclo = refeicao.refCiclo;
            h.refEscalao = refeicao.refEscalao;
            h.Tipo = RefeicaoMarcacaoTipos.Consumo;
            h.Quantidade = quant;
            h.refProduto = prod.ID;
            h.refRefeicao = refeicao.ID;
            h.refRefeitorio = refeicao.refRefeitorio;
            h.Origem = origem;
            if (h.Insert() == 0)
                return null;

            return h;
        }

        /// <summary>
        /// Chooses the booking not yet used up, scanning from the newest row. Consumptions and
        /// cancels each add to a counter that the next booking absorbs. Example: [M1, M2, Consumo]
        /// gives Consumo b=1, then M2 brings b to 0, then M1 returns. An empty list gives null.
        /// When nothing matches, the first row is returned.
        /// </summary>
        private static RefeicaoHistorico GetSelectedMarcacao(RefeicaoHistoricoList rml)
        {
            int b = 0;

            if (rml.Count > 0)
            {
                // The newest row being a booking returns it at once, without scanning.
                if (rml[rml.Count - 1].Tipo == RefeicaoMarcacaoTipos.Marcacao)
                    return rml[rml.Count - 1];
                else
                {
                    for (int i = rml.Count - 1; i >= 0; i--)
                    {
                        switch (rml[i].Tipo)
                        {
                            case RefeicaoMarcacaoTipos.Marcacao:

                                if (b == 0)
                                    return rml[i];

                                b--;

                                break;
                            case RefeicaoMarcacaoTipos.Consumo:

                                b++;

                                break;
                            case RefeicaoMarcacaoTipos.Cancelar:

                                b++;

                                break;

                        }

                    }

                    return rml[0];

                }

            }
            else
                return null;

        }
        #endregion

        #region Validacoes que dependem de valores calculdos

        /// <summary>
        /// The tier comes from the user, not from this record's refEscalao. It is 0 when there is
        /// no user or the user cannot be loaded.
        /// </summary>
        public long GetEscalaoID()
        {

            if (refUtilizador == 0)
                return 0;

            if (Utilizador == null)
                return 0;
            else
                return Utilizador.refEscalao;
        }


        /// <summary>
        /// A null period matches only a record whose refPeriodo is 0.
        /// </summary>
        internal bool IsValid(ItblRefeicaoPeriodo periodo)
        {
            long per = periodo == null ? 0 : periodo.ID;

            return per == this.refPeriodo;
        }

        /// <summary>
        /// Both canteen and period must match. A null argument counts as ID 0.
        /// </summary>
        internal bool IsValid(Business.Refeicoes.ItblRefeitorio refeitorio, ItblRefeicaoPeriodo periodo)
        {
            long refeitorioID = refeitorio == null ? 0 : refeitorio.ID;

            long per = periodo == null ? 0 : periodo.ID;

            return this.refRefeitorio == refeitorioID && this.refPeriodo == per;
        }


        /// <summary>
        /// When testRegra is false, returns Ok without any check. Otherwise the checks run in this
        /// order: the rule exists, the user does not block cancelling (only when testrestricaao is
        /// set), the date is not in the past, and finally the rule's own CanCancel for that date.
        /// </summary>
        public RefeicaoAnulacaoResult CanCancel(ItblRefeicaoRegra regra, DateTime data, bool testRegra, bool testrestricaao)
        {
            if (testRegra)
            {
                if (regra == null)
                    return RefeicaoAnulacaoResult.RegraNull();

                if (testrestricaao)
                {
                    if (this.Utilizador.GetBloqueiaAnulacao())
                        return RefeicaoAnulacaoResult.CancelarInactivo();
                }

                // Only earlier days are refused. Example: today the 10th with data the 9th gives
                // ForaDePrazo, while data the 10th passes on to the rule.
                if (Sige3AppBase.Now.Date > data.Date)
                    return RefeicaoAnulacaoResult.ForaDePrazo();

                RefeicaoAnulacaoResult r = regra.GetBusiness().CanCancel(data);

                if (!r.IsOk())
                    return r;
            }
            return RefeicaoAnulacaoResult.Ok();
        }

        internal bool CanCancelar(bool testaSaldo)
        {
            return CanCancelar(false, 0);
        }

        /// <summary>
        /// With a user, the rule comes from the agenda and is checked with every test in CanCancel.
        /// Without a user, the first agenda entry for this canteen, period, product and date
        /// supplies the rule, and no entry means insufficient bookings. A missing rule or refusal
        /// gives false.
        /// </summary>
        internal bool CanCancelar(bool testaSaldo, double quantidade)
        {
            ItblRefeicaoRegra r = null;

            RefeicaoAnulacaoResult res = null;

            if (Utilizador != null)
            {
                r = GetRegra(this.Refeitorio, this.Periodo, this.Produto, this.DataRefeicao, Escalao);

                res = CanCancel(r, this.DataRefeicao, true, true);

            }
            else
            {
                QuabeLor.Sige3.Refeicoes.RefeicaoAgendaList rl = new RefeicaoAgendaList(Sige3AppBase.Database);
                rl.SelectByRefeitorioPeriodoProdutoData(this.Refeitorio, this.Periodo, this.Produto, DataRefeicao);

                if (rl.Count == 0)
                    res = RefeicaoAnulacaoResult.MarcacoesInsuficientes();
                else
                {
                    RefeicaoAgenda r2 = rl.FirstOrDefault();
                    res = r2.RefeicaoRegra.GetBusiness().CanCancel(DataRefeicao);
                }
            }

            // The balance test runs only after the rule allowed the cancel. Example: Saldo 2 with
            // quantidade 3, or Saldo 0, gives false.
            if (res.IsOk() & testaSaldo)
            {
                if (Saldo <= 0 || Saldo < quantidade)
                    return false;
            }

            return res.IsOk();
        }

        /// <summary>
        /// The rule comes from this meal's own agenda. Among the arguments, only escalao is used.
        /// It is null when the meal has no agenda.
        /// </summary>
        public ItblRefeicaoRegra GetRegra(ItblRefeitorio refeitorio, ItblRefeicaoPeriodo periodo, ItblProduto produto, DateTime data, ItblEscalaoRefeicao escalao)
        {
            if (this.Agenda == null)
                return null;
            else
                return this.Agenda.GetBusiness().GetRegra(escalao);
        }

        /// <summary>
        /// Like the bool overload, but returns the reason. With a user, a negative balance is
        /// refused before anything else, even when testaRegra is off. Without a user, no such early
        /// balance check is made.
        /// </summary>
        public RefeicaoAnulacaoResult CanCancelar(bool testaRegra, bool testaSaldo, double quantidade)
        {
            RefeicaoAnulacaoResult res;

            if (Utilizador != null)
            {
                // A negative Saldo comes from more consumptions than bookings. Example: 0 booked
                // and 1 consumed gives -1.
                if (Saldo < 0)
                    return RefeicaoAnulacaoResult.MarcacaoInsuficiente();

                ItblRefeicaoRegra r = GetRegra(this.Refeitorio, this.Periodo, this.Produto, this.DataRefeicao, Escalao);
                if (testaRegra)
                {
                    if (r == null)
                        return RefeicaoAnulacaoResult.RegraNull();

                    if (Utilizador.GetBloqueiaAnulacao())
                        return RefeicaoAnulacaoResult.CancelarInactivo();

                    // Past dates are refused before the rule is asked. Example: today the 10th,
                    // meal on the 9th, gives ForaDePrazo.
                    if (Sige3AppBase.Now.Date > Data.Date)
                    {
                        return RefeicaoAnulacaoResult.ForaDePrazo();
                    }
                    res = r.GetBusiness().CanCancel(Data);
                }
                else
                {
                    res = RefeicaoAnulacaoResult.Ok();
                }
            }
            else
            {
                if (testaRegra)
                {
                    QuabeLor.Sige3.Refeicoes.RefeicaoAgendaList rl = new RefeicaoAgendaList(Sige3AppBase.Database);
                    rl.SelectByRefeitorioPeriodoProdutoData(this.Refeitorio, this.Periodo, this.Produto, DataRefeicao);

                    if (rl.Count == 0)
                        return RefeicaoAnulacaoResult.MarcacoesInsuficientes();

                    RefeicaoAgenda r2 = rl.FirstOrDefault();
                    res = r2.RefeicaoRegra.GetBusiness().CanCancel(DataRefeicao);
                }
                else
                {

                    res = RefeicaoAnulacaoResult.Ok();
                }
            }

            // The final balance test requires a positive Saldo covering the quantity. Example:
            // Saldo 1 with quantidade 1 passes, while Saldo 1 with quantidade 2 gives
            // MarcacaoInsuficiente.
            if (res.IsOk() && testaSaldo)
            {
                if (Saldo <= 0 || Saldo < quantidade)
                    return RefeicaoAnulacaoResult.MarcacaoInsuficiente();
            }

            return res;
        }

        #endregion

        /// <summary>
        /// Builds the price from the values stored on the record: unit cost, fine flag and fine
        /// amount. Nothing is recalculated.
        /// </summary>
        public QuabeLor.Business.Produtos.PrecoRefeicao GetPrecoRefeicao()
        {
            return new QuabeLor.Business.Produtos.PrecoRefeicao(CustoRefeicao, IsMulta, ValorMulta);
        }

        /// <summary>
        /// Lets generic list code create the matching list type on the same database.
        /// </summary>
        public override IDBEntityListBase GetListInstance()
        {
            return new RefeicaoList(Database);
        }

        public override String DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Indica si tem de pagar multa nesta refeicao
        /// </summary>
        public static bool GetMultaStatus(long p, DateTime data)
        {
            // The answer comes from the database provider for p and data. A null result means no
            // fine, and any other result must be a bool or the cast throws.
            object r = Sige3AppBase.Database.PropertiesProvider.
                          Refeicao_GetMultaStatus(p, data);

            if (r == null)
                return false;

            return (bool)r;
        }

        /// <summary>
        /// Moves the booking not offset by a later cancel to a new date, scanning from the end.
        /// Cancels lower i, and while i is negative, bookings raise it back. Example: [M, M, C]
        /// gives C i=-1, then the second M i=0, then the first M is re-dated and saved. Each list
        /// item must be a Refeicao for the cast to work.
        /// </summary>
        public static void AlterarData(List<ItblRefeicaoMarcacao> list, DateTime data)
        {
            int i = 0;

            for (int k = list.Count - 1; k >= 0; k--)
            {
                if (i >= 0 && list[k].Tipo == RefeicaoMarcacaoTipos.Marcacao)
                {
                    Refeicao r = (Refeicao)list[k];
                    r.DataRefeicao = data.Date;
                    r.Update();
                    return;
                }

                if (list[k].Tipo == RefeicaoMarcacaoTipos.Marcacao)
                    i++;
                else if (list[k].Tipo == RefeicaoMarcacaoTipos.Cancelar)
                    i--;
            }
        }



        /// <summary>
        /// Name, display and file-number accessors return empty text or 0 when the related entity
        /// is missing, instead of throwing.
        /// </summary>
        public string RefeitorioNome => this.Refeitorio == null ? "" : Refeitorio.Nome;

        public string UtilizadorNome => this.Utilizador == null ? "" : Utilizador.Nome;


        public long UtilizadorProcesso
        {
            get
            {
                return (this.Utilizador == null) ? 0 : this.Utilizador.Processo;
            }
        }

        /// <summary>
        /// The interface setters cast to the concrete types. A different implementation of the
        /// interface throws InvalidCastException.
        /// </summary>
        ItblUtilizador IRefeicao.Utilizador
        {
            get
            {
                return this.Utilizador;
            }
            set
            {
                this.Utilizador = (Business.Utilizadores.Utilizador)value;
            }
        }
        ItblRefeitorio IRefeicao.Refeitorio
        {
            get
            {
                return this.Refeitorio;
            }
            set
            {
                this.Refeitorio = (QuabeLor.Business.Config.RedeSIGE.Refeitorios.Refeitorio)value;
            }
        }

        ItblRefeicaoPeriodo IRefeicao.Periodo
        {
            get
            {
                return this.Periodo;
            }
            set
            {
                this.Periodo = (Periodo)value;
            }
        }

        /// <summary>
        /// Unlike the other interface setters, this one uses as: a product of another type becomes
        /// null, which clears refProduto to 0.
        /// </summary>
        ItblProduto IRefeicao.Produto
        {
            get
            {
                return this.Produto;
            }
            set
            {
                this.Produto = value as Produtos.Produto;
            }
        }
    }
}
