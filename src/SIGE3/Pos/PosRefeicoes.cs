/*
 * Builds a tree of meal offers for a point of sale, covering a date range and optionally a single
 * user: days, then periods, refeitorios and products. PosRefeicoesList loads agendas, agenda
 * rules, price categories, refeitorio agendas, refeitorios and the user's refeicoes once in its
 * constructor. It fills each AgendaRefeicao's variants with SetVariantes and hands the agenda to
 * its day entry through AddRpm. The lower classes group what they receive by refeitorio and then
 * by product, creating a child entry the first time an ID is seen. The public Get methods read the
 * tree one level at a time, setting IsMarcada from the user's refeicoes, and products price
 * themselves through a ProdutoRefeicao built from their first agenda.
 */
using QuabeLor.Business;
using QuabeLor.Business.Agenda;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Categorias;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuabeLor.Business.Config;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Refeicoes;

namespace QuabeLor.Sige3.Pos
{
    /// <summary>
    /// Holds one entry per day of the range. The constructor builds the whole tree at once, so a
    /// list reflects the database only as it was at construction.
    /// </summary>
    public class PosRefeicoesList : List<PosRefeicoesDatas>
    {
        private Utilizador _ut;
        private DateTime _datai;
        private DateTime _dataf;
        internal PosRefeicoesList(Utilizador ut, DateTime dti, DateTime dtf)
        {
            _ut = ut;
            _datai = dti;
            _dataf = dtf;
            Init();
        }

        /// <summary>
        /// Agendas loaded by Init. They are filtered to the posto's refeitorios unless the POS lets
        /// the operator choose a refeitorio.
        /// </summary>
        AgendaRefeicaoList agl;
        /// <summary>
        /// Each lookup list is loaded once for the whole period and then shared by every
        /// AgendaRefeicao in InitDatas, rather than being queried per day. With no user, all
        /// agendas in the range are loaded and the refeicoes list stays empty, so nothing later
        /// counts as booked.
        /// </summary>
        private void Init()
        {
            if (_ut == null)
                agl = AgendaRefeicaoList.GetFromDatas(_datai, _dataf);
            else
                agl = AgendaRefeicaoList.GetFromUtilizador(_ut.UtilizadorID, _datai, _dataf);
            RefeicaoAgendaList agendalist = new RefeicaoAgendaList(Sige3AppBase.Database);
            agendalist.SelectRowByPeriod(_datai, _dataf);
            RefeicaoRegraList regras = new RefeicaoRegraList(Sige3AppBase.Database);
            regras.SelectAll();
            ProdutoPrecoCategoriaList pcs = new ProdutoPrecoCategoriaList(Sige3AppBase.Database);
            pcs.SelectAll();
            QuabeLor.Business.Agenda.RefeitorioAgendaList ral = new QuabeLor.Business.Agenda.RefeitorioAgendaList(Sige3AppBase.Database);
            ral.SelectRowByDatas(_datai, _dataf);
            RefeitorioList rl = RefeitorioList.SelectAll(Sige3AppBase.Database);
            // When the refeitorio cannot be chosen, both refeitorios and agendas are cut down to
            // the refeitorios configured on this posto PC. This means AddDatas never builds
            // branches for other refeitorios.
            if (!MioApplication.SIGE.POS.Params.RefeicoesChooseRefeitorio)
            {
                rl.RemoveAll(p => MioApplication.PostoPC.Refeitorios.IndexOfID(p.ID) == -1);
                agl.RemoveAll(p => MioApplication.PostoPC.Refeitorios.IndexOfID(p.refRefeitorio) == -1);
            }
            QuabeLor.Business.Produtos.Refeicoes.RefeicaoList refeicoes;
            if (_ut != null)
                refeicoes = QuabeLor.Business.Produtos.Refeicoes.RefeicaoList.GetByUtilizadorDatas(_ut.ID, _datai, _dataf);
            else
                refeicoes = new QuabeLor.Business.Produtos.Refeicoes.RefeicaoList(Sige3AppBase.Database);
            InitDatas(agl, agendalist, regras, pcs, ral, rl, refeicoes);
        }
        /// <summary>
        /// Walks one day at a time from _datai, using MioCompare.Dates against _dataf as the loop
        /// test. For each day it either adds an empty day entry or builds its agendas. This keeps
        /// days without agendas present in the list.
        /// </summary>
        private void InitDatas(AgendaRefeicaoList agl, RefeicaoAgendaList agendalist, RefeicaoRegraList regras, ProdutoPrecoCategoriaList pcs, QuabeLor.Business.Agenda.RefeitorioAgendaList ral, RefeitorioList rl, QuabeLor.Business.Produtos.Refeicoes.RefeicaoList refeicoes)
        {
            DateTime dia = _datai;
            AgendaRefeicaoList agendasDia;
            bool exist = false;
            while (MioCompare.Dates(_dataf, dia) <= 0)
            {
                // In this loop, exist ends up true only when no entry for dia is in the list yet,
                // so a day is never added twice.
                exist = true;
                for (int i = 0; i < this.Count; i++)
                {
                    if (MioCompare.Dates(this[i].Data, dia) == 0)
                    {
                        exist = false;
                        break;
                    }
                }
                if (exist)
                {
                    agendasDia = agl.ListOfData(dia);
                    // A day with no agendas still gets an entry, with no periods. Otherwise only
                    // that day's refeicoes, matched by calendar date, are passed on, so
                    // SetVariantes sees just the bookings for the same day.
                    if (agendasDia.Count == 0)
                    {
                        PosRefeicoesDatas rm = new PosRefeicoesDatas(dia);
                        this.Add(rm);
                    }
                    else
                        AddDatas(agendasDia, agendalist, regras, pcs, ral, rl, refeicoes.FindAll(p => p.Data.Date == dia.Date));
                }
                dia = dia.AddDays(1);
            }
        }
        /// <summary>
        /// Adds each agenda to the day entry for its Dia, creating that entry on first use.
        /// </summary>
        private void AddDatas(AgendaRefeicaoList rl, RefeicaoAgendaList agendalist, RefeicaoRegraList regras, ProdutoPrecoCategoriaList pcs, QuabeLor.Business.Agenda.RefeitorioAgendaList ral, RefeitorioList refeitorios, List<QuabeLor.Business.Produtos.Refeicoes.Refeicao> refeicoes)
        {
            for (int i = 0; i < rl.Count; i++)
            {
                // A null entry ends the whole loop, so any agendas after it in rl are not added.
                if (rl[i] == null)
                    return;
                PosRefeicoesDatas rd = GetData(rl[i].Dia);
                if (rd == null)
                {
                    rd = new PosRefeicoesDatas(rl[i].Dia);
                    this.Add(rd);
                }
                // Variants must be set before AddRpm, because the lower levels read
                // RefeicaoAgenda, Categorias and Refeicoes from the agenda when they create
                // product entries.
                rl[i].SetVariantes(agendalist, regras, pcs, ral, refeitorios, refeicoes);
                rd.AddRpm(rl[i]);
            }
        }
        /// <summary>
        /// Finds a day entry by calendar date with a linear scan, or returns null.
        /// </summary>
        private PosRefeicoesDatas GetData(DateTime dia)
        {
            foreach (PosRefeicoesDatas rd in this)
            {
                if (MioCompare.Dates(dia, rd.Data) == 0)
                    return rd;
            }
            return null;
        }


        /// <summary>
        /// Returns the days as objects and marks each day whose date matches any refeicao the user
        /// has booked in the list's span. Without a user, nothing is marked.
        /// </summary>
        public List<object> GetDatas()
        {
            QuabeLor.Business.Produtos.Refeicoes.RefeicaoList refels;
            List<object> l;
            if (_ut != null)
            {
                // The span is taken from the first and last entries. With a user, the list must
                // therefore hold at least one day, or the indexer throws.
                DateTime data1 = this[0].Data;
                DateTime data2 = this[Count - 1].Data;
                refels = _ut.Refeicoes.GetMarcadas(data1, data2);
            }
            else
            {
                refels = new QuabeLor.Business.Produtos.Refeicoes.RefeicaoList(Sige3AppBase.Database);
            }
            l = new List<object>();
            foreach (PosRefeicoesDatas rd in this)
            {
                l.Add(rd);
                // IsMarcada is overwritten on the shared day objects on every call.
                rd.IsMarcada = refels.Exists(delegate(QuabeLor.Business.Produtos.Refeicoes.Refeicao i)
                {
                    return MioCompare.Dates(i.Data, rd.Data) == 0;
                });
            }
            return l;

        }

        /// <summary>
        /// A null day gives an empty list instead of throwing.
        /// </summary>
        public List<object> GetPeriodos(PosRefeicoesDatas p)
        {
            List<object> l = new List<object>();
            if (p == null)
                return l;
            l.AddRange(p.GetPeriodos());
            return l;
        }

        /// <summary>
        /// Lists the refeitorios offered across the given periods, sorted by name.
        /// </summary>
        public List<object> GetRefeitorios(List<PosRefeicoesPeriodos> p)
        {
            List<object> l = new List<object>();
            if (p == null || p.Count == 0)
                return l;
            bool add = false;
            // With a user, only the user's refeitorios appear. One is added once per period that
            // offers it, so it can appear more than once. A refeitorio with no offer still appears
            // as a new empty entry built from its ID, so the user sees all their refeitorios.
            if (_ut != null)
            {
                RefeitorioList rl = _ut.Refeitorios.Refeitorios;
                foreach (Refeitorio r in rl)
                {
                    add = false;
                    PosRefeicoesRefeitorios prf;
                    foreach (PosRefeicoesPeriodos pp in p)
                    {
                        prf = pp.GetRefeitorioByID(r.ID);
                        if (prf != null)
                        {
                            l.Add(prf);
                            add = true;
                        }
                    }
                    if (!add)
                    {
                        prf = new PosRefeicoesRefeitorios(r.ID);
                        l.Add(prf);
                    }
                }
            }
            else
            {
                // Without a user, each refeitorio offered in any period appears once. The first
                // period's entry wins for a refeitorio ID found in several periods.
                foreach (PosRefeicoesPeriodos pp in p)
                {
                    List<PosRefeicoesRefeitorios> lx = pp.GetRefeitorios();
                    foreach (PosRefeicoesRefeitorios prf in lx)
                    {
                        if (!JaExsiteRefeitorio(l, prf))
                            l.Add(prf);
                    }
                }
            }
            // Comparison is by Nome, which is empty when the refeitorio lookup fails, so such
            // entries sort by an empty name.
            l.Sort(OrdenaNomes);
            return l;
        }

        /// <summary>
        /// The casts assume the list holds only PosRefeicoesRefeitorios, which GetRefeitorios
        /// ensures.
        /// </summary>
        private int OrdenaNomes(object x, object y)
        {
            PosRefeicoesRefeitorios rx = (PosRefeicoesRefeitorios)x;
            PosRefeicoesRefeitorios ry = (PosRefeicoesRefeitorios)y;
            return MioCompare.String(rx.Nome, ry.Nome);
        }

        /// <summary>
        /// Checks for duplicates by refeitorio ID, not by object identity.
        /// </summary>
        private bool JaExsiteRefeitorio(List<object> list, PosRefeicoesRefeitorios l)
        {
            foreach (PosRefeicoesRefeitorios x in list)
            {
                if (l.refRefeitorio == x.refRefeitorio)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Joins the products of the given refeitorios, keeping the first entry per refProduto and
        /// skipping null refeitorios. The three callbacks supply the currently selected date,
        /// refeitorio and period. They are evaluated inside the match, once per refeicao checked.
        /// </summary>
        public List<object> GetProdutos(List<PosRefeicoesRefeitorios> l, Func<DateTime> getDate, Func<long> getRefeitorio, Func<long> getPeriodo)
        {
            List<object> lp = new List<object>();
            if (l == null)
                return lp;
            foreach (PosRefeicoesRefeitorios r in l)
            {
                if (r == null)
                    continue;
                List<PosRefeicoesProdutos> lprod = r.GetProdutos();
                foreach (PosRefeicoesProdutos p in lprod)
                {
                    // A product found again in a later refeitorio is skipped, so only its first
                    // entry is flagged and returned.
                    if (!JaExsiteProduto(lp, p))
                    {
                        QuabeLor.Business.Produtos.Refeicoes.RefeicaoList lcs = new QuabeLor.Business.Produtos.Refeicoes.RefeicaoList(Sige3AppBase.Database);
                        lcs.AddRange(p.GetRefeicoes());
                        // The product's refeicoes are copied into a fresh RefeicaoList, so
                        // FilterParaConsumir works on the copy and not on the list the product
                        // holds.
                        lcs.FilterParaConsumir();
                        // A product is marked when a refeicao left after filtering falls on the
                        // selected date and matches product, refeitorio and period. For example, a
                        // refeicao on the 5th for refeitorio 2 and period 3 marks the product only
                        // while the callbacks return the 5th, 2 and 3.
                        p.IsMarcada = lcs.Exists(j => j.Data.Date == getDate().Date && j.refProduto == p.refProduto && j.refRefeitorio == getRefeitorio() && j.refPeriodo == getPeriodo());
                        lp.Add(p);
                    }
                }
            }
            return lp;
        }

        /// <summary>
        /// Checks for duplicates by product ID.
        /// </summary>
        private bool JaExsiteProduto(List<object> list, PosRefeicoesProdutos p)
        {
            foreach (PosRefeicoesProdutos x in list)
            {
                if (p.refProduto == x.refProduto)
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// One period of a day, holding an entry per refeitorio. Datas records each distinct agenda day
    /// it received.
    /// </summary>
    public class PosRefeicoesPeriodos : List<PosRefeicoesRefeitorios>
    {
        private PosRefeicoesList parent;
        private List<DateTime> _datas = null;
        private Int64 _refPeriodo;
        private Periodo _periodo = null;
        internal PosRefeicoesPeriodos(Int64 refPeriodo)
        {
            _refPeriodo = refPeriodo;
        }

        public bool IsMarcada
        {
            get;
            set;
        }
        public List<DateTime> Datas
        {
            get
            {
                if (_datas == null)
                    _datas = new List<DateTime>();
                return _datas;
            }
        }
        public Int64 refPeriodo
        {
            get { return _refPeriodo; }
        }
        /// <summary>
        /// Loaded on first access by _refPeriodo and then cached. Nome falls back to an empty
        /// string when no Periodo is found.
        /// </summary>
        public Periodo Periodo
        {
            get
            {
                if (_periodo == null)
                    _periodo = Periodo.GetByID(_refPeriodo);
                return _periodo;
            }
        }
        public string Nome
        {
            get
            {
                if (Periodo == null)
                    return "";
                return Periodo.Nome;
            }
        }

        /// <summary>
        /// Routes an agenda to its refeitorio entry, creating that entry on first use. It records
        /// the day without duplicates before passing the agenda on to the product level.
        /// </summary>
        internal void AddRpm(AgendaRefeicao r)
        {
            if (r == null)
                return;
            PosRefeicoesRefeitorios rv = GetRefeitorio(r.refRefeitorio);
            if (rv == null)
            {
                rv = new PosRefeicoesRefeitorios(r.refRefeitorio);
                this.Add(rv);
            }
            if (Datas.IndexOf(r.Dia) == -1)
                Datas.Add(r.Dia);
            rv.AddRpm(r);
        }

        private PosRefeicoesRefeitorios GetRefeitorio(long id)
        {
            foreach (PosRefeicoesRefeitorios r in this)
            {
                if (r.refRefeitorio == id)
                    return r;
            }
            return null;
        }

        internal List<PosRefeicoesRefeitorios> GetRefeitorios()
        {
            List<PosRefeicoesRefeitorios> l = new List<PosRefeicoesRefeitorios>();
            foreach (PosRefeicoesRefeitorios r in this)
                l.Add(r);
            return l;
        }


        /// <summary>
        /// Same search as GetRefeitorio, exposed publicly. GetRefeitorios relies on it to pick the
        /// period's entry for a user's refeitorio.
        /// </summary>
        public PosRefeicoesRefeitorios GetRefeitorioByID(Int64 id)
        {
            foreach (PosRefeicoesRefeitorios r in this)
            {
                if (r.refRefeitorio == id)
                    return r;
            }
            return null;
        }


        /// <summary>
        /// Returns the first refeitorio added, or null when the period is empty.
        /// </summary>
        public PosRefeicoesRefeitorios GetFirstOrDefault()
        {
            foreach (PosRefeicoesRefeitorios r in this)
            {
                return r;
            }
            return null;
        }
    }

    /// <summary>
    /// One product offered in one refeitorio. Several RefeicaoAgenda may feed it, but prices, rules
    /// and refeicoes are taken from the first agenda, Agendas[0].
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Produto.DisplayName} - Marcada: {IsMarcada}")]
    public class PosRefeicoesProdutos
    {
        List<QuabeLor.Business.Produtos.Refeicoes.Refeicao> _refeicoes;
        List<ProdutoPrecoCategoria> _Categorias;
        RefeicaoAgendaList agendas;
        PosAgendaDatasList _agendadatas;
        private Int64 _refProduto;
        private Produto _produto;
        private ProdutoRefeicao _refeicao;
        private Ementa _ementa;

        /// <summary>
        /// The agenda passed in becomes Agendas[0]. Categories and refeicoes come only from the
        /// AgendaRefeicao that created the product, and later agendas do not replace them.
        /// </summary>
        internal PosRefeicoesProdutos(Int64 refProduto, Ementa ementa, QuabeLor.Sige3.Refeicoes.RefeicaoAgenda agenda, List<ProdutoPrecoCategoria> categorias, List<QuabeLor.Business.Produtos.Refeicoes.Refeicao> refeicoes)
        {
            _refProduto = refProduto;
            _ementa = ementa;
            _Categorias = categorias;
            // A null refeicoes list becomes empty, so later Exists and AddRange calls do not fail.
            _refeicoes = refeicoes ?? new List<QuabeLor.Business.Produtos.Refeicoes.Refeicao>();
            Agendas.Add(agenda);
        }
        public RefeicaoAgendaList Agendas
        {
            get
            {
                if (agendas == null)
                    agendas = new RefeicaoAgendaList(Sige3AppBase.Database);
                return agendas;
            }
        }
        public PosAgendaDatasList AgendaDatas
        {
            get
            {
                if (_agendadatas == null)
                    _agendadatas = new PosAgendaDatasList();
                return _agendadatas;
            }
        }
        public Int64 refProduto
        {
            get { return _refProduto; }
        }
        public Produto Produto
        {
            get
            {
                if (_produto == null)
                    _produto = Produto.GetByID(_refProduto);
                return _produto;
            }
        }
        public string Nome
        {
            get
            {
                if (Produto == null)
                    return "";
                return Produto.Descricao;
            }
        }

        /// <summary>
        /// Builds a fresh ProdutoRefeicao on each call from the first agenda's refeitorios and
        /// period, the rule AgendaDatas gives for dt, and the product's refeicoes. Pricing and sale
        /// checks go through this object.
        /// </summary>
        public ProdutoRefeicao GetRefeicao(DateTime dt)
        {
            return new ProdutoRefeicao(dt, GetAgenda().Refeitorios, GetAgenda().Periodo, Produto, AgendaDatas.GetRegraData(dt, GetAgenda()), GetRefeicoes(), GetAgenda(), 0);
        }
        /// <summary>
        /// Same as the other overload, but uses the given refeitorios in place of the agenda's own.
        /// </summary>
        public ProdutoRefeicao GetRefeicao(DateTime dt, RefeitorioList rl)
        {
            return new ProdutoRefeicao(dt, rl, Agendas[0].Periodo, Produto, AgendaDatas.GetRegraData(dt, Agendas[0]), GetRefeicoes(), GetAgenda(), 0);
        }
        public Ementa Ementa
        {
            get
            {
                return _ementa;
            }
        }
        /// <summary>
        /// Checks sale against the user's account and only the one given refeitorio. ut must be
        /// non-null, since ut.Conta is read directly.
        /// </summary>
        public QuabeLor.Business.Refeicoes.RefeicaoVendaResult GetVendaResult(Utilizador ut, Refeitorio refeitorio, DateTime dt)
        {
            return GetRefeicao(dt).CanSell(1, ut.Conta, refeitorio.GetAsList());
        }
        /// <summary>
        /// Records each distinct day and agenda pair once, as judged by IndexOfDataRefeicao.
        /// GetRegraData later looks up rules in these pairs.
        /// </summary>
        internal void AddRpm(AgendaRefeicao r)
        {
            if (AgendaDatas.IndexOfDataRefeicao(r.Dia, r) == -1)
                AgendaDatas.Add(new PosAgendaDatas(r, r.Dia));
        }

        /// <summary>
        /// Resolves the price for dt. Categories are only consulted when the product has no prices
        /// of its own and there is a session.
        /// </summary>
        public QuabeLor.Business.Produtos.PrecoRefeicao GetPreco(Utilizador ut, DateTime dt, PosSession session)
        {
            ProdutoPrecoCategoria pcCat = null;
            ProdutoPrecoCategoria pcTabela = null;
            // Example: a product with no own prices, a session class with ID 7 and no user. The
            // code picks the first category of type UtilizadorClasseID with refUtilizadorClasse 7,
            // keeps its MultaActiva only if the first agenda's rule reports a fine for dt at
            // session.DataLocal, and passes 7 as utCC.
            if (Produto.GetPrecos().Count == 0 && session != null)
            {
                bool multa = GetRegra(ut, dt).GetBusiness().IsMulta(dt, session.DataLocal);
                if (session.UtilizadorClasse != null)
                {
                    // The class is the user's when a user is given, even though the check above
                    // and utCC use the session's class.
                    UtilizadorClasse cc = (ut == null) ? session.UtilizadorClasse : ut.UtilizadorClasse;
                    List<ProdutoPrecoCategoria> lp = _Categorias.FindAll(p => p.Tipo == ProdutoPrecoCategoriaTipos.UtilizadorClasseID && cc.ID == p.refUtilizadorClasse);
                    if (lp.Count > 0)
                    {
                        // The matched category is cloned before MultaActiva is changed, so the
                        // shared category in _Categorias keeps its own flag.
                        pcCat = lp[0].Clone();
                        pcCat.MultaActiva = multa && pcCat.MultaActiva;
                    }
                }
                // A price table category is used as found, without cloning, because it is not
                // modified.
                if (MioApplication.SIGE.POS.Params.TabelaPreco != null)
                {
                    List<ProdutoPrecoCategoria> lp = _Categorias.FindAll(p => p.Tipo == ProdutoPrecoCategoriaTipos.Tabela_preco && p.refTabelaPreco == MioApplication.SIGE.POS.Params.TabelaPreco.ID);
                    if (lp.Count > 0)
                    {
                        pcTabela = lp[0];
                    }
                }
            }
            // The session's account takes precedence over the user's. With neither, ct stays null.
            UtilizadorConta ct = null;
            if (session != null)
                ct = session.Conta;
            else if (ut != null)
                ct = ut.Conta;
            // utCC stays 0 without a session class.
            long utCC = 0;
            if (session != null && session.UtilizadorClasse != null)
                utCC = session.UtilizadorClasse.ID;
            // Uses the date-dependent rule through GetRefeicao(dt), the first agenda and the
            // product's refeicoes.
            return GetRefeicao(dt).GetPrecoRefeicao(ct, pcCat, pcTabela, utCC, false);
        }

        private QuabeLor.Business.Escaloes.ItblEscalaoRefeicao GetEscalaoRefeicao(Utilizador ut, DateTime dt)
        {
            if (ut == null)
                return null;
            return ut.GetEscalaoRefeicao(dt);
        }

        /// <summary>
        /// Shows the price with any fine included.
        /// </summary>
        public string GetPrecoAsStr(Utilizador ut, DateTime dt, PosSession session)
        {
            return GetPreco(ut, dt, session).PrecoComMulta.ToStr(); 
        }
        public string GetPreco2AsStr(Utilizador ut, DateTime dt)
        {
            return "";
        }

        /// <summary>
        /// Uses the first agenda's rule, whatever the user or date.
        /// </summary>
        public RefeicaoRegra GetRegra(Utilizador ut, DateTime dt)
        {
            return Agendas[0].RefeicaoRegra;
        }

        public QuabeLor.Sige3.Refeicoes.RefeicaoAgenda GetAgenda()
        {
            return Agendas[0];
        }

        /// <summary>
        /// Compares by agenda ID, so distinct objects for the same agenda count as present. A null
        /// agenda is never present.
        /// </summary>
        internal bool CheckAgenda(QuabeLor.Sige3.Refeicoes.RefeicaoAgenda refeicaoAgenda)
        {
            if (refeicaoAgenda == null)
                return false;
            for (int i = 0; i < Agendas.Count; i++)
            {
                if (Agendas[i].ID == refeicaoAgenda.ID)
                    return true;
            }
            return false;
        }

        internal List<QuabeLor.Business.Produtos.Refeicoes.Refeicao> GetRefeicoes()
        {
            return _refeicoes;
        }

        public bool IsMarcada
        {
            get;
            set;
        }
    }

    /// <summary>
    /// One refeitorio within a period, holding an entry per product. Datas records each distinct
    /// agenda day it received.
    /// </summary>
    public class PosRefeicoesRefeitorios : List<PosRefeicoesProdutos>
    {
        private List<DateTime> _datas = null;
        private Int64 _refRefeitorio;
        private Refeitorio _refeitorio;
        public PosRefeicoesRefeitorios(Int64 refRefeitorio)
        {
            _refRefeitorio = refRefeitorio;
        }

        public List<DateTime> Datas
        {
            get
            {
                if (_datas == null)
                    _datas = new List<DateTime>();
                return _datas;
            }
        }

        public Int64 refRefeitorio
        {
            get { return _refRefeitorio; }
        }
        public Refeitorio Refeitorio
        {
            get
            {
                if (_refeitorio == null)
                    _refeitorio = Refeitorio.GetByID(Sige3AppBase.Database, _refRefeitorio);
                return _refeitorio;
            }
        }
        public string Nome
        {
            get
            {
                if (Refeitorio == null)
                    return "";
                return Refeitorio.Nome;
            }
        }

        /// <summary>
        /// Groups agendas by refProduto. Each further agenda for an existing product is added to
        /// that product's Agendas, unless an agenda with the same ID is already there.
        /// </summary>
        public void AddRpm(AgendaRefeicao r)
        {
            if (r == null)
                return;
            PosRefeicoesProdutos pv = GetProduto(r.refProduto);
            if (pv == null)
            {
                // Only the first AgendaRefeicao for a product supplies its Ementa, categories and
                // refeicoes.
                pv = new PosRefeicoesProdutos(r.refProduto, new Ementa(r.RefeicaoAgenda), r.RefeicaoAgenda, r.Categorias, r.Refeicoes);
                this.Add(pv);
            }
            else
            {
                if (!pv.CheckAgenda(r.RefeicaoAgenda))
                {
                    pv.Agendas.Add(r.RefeicaoAgenda);
                }
            }
            // Records the day without duplicates, then lets the product record its own day and
            // agenda pair.
            if (Datas.IndexOf(r.Dia) == -1)
                Datas.Add(r.Dia);
            pv.AddRpm(r);
        }

        private PosRefeicoesProdutos GetProduto(long id)
        {
            foreach (PosRefeicoesProdutos r in this)
            {
                if (r.refProduto == id)
                    return r;
            }
            return null;
        }

        internal List<PosRefeicoesProdutos> GetProdutos()
        {
            List<PosRefeicoesProdutos> l = new List<PosRefeicoesProdutos>();
            foreach (PosRefeicoesProdutos r in this)
                l.Add(r);
            return l;
        }


        /// <summary>
        /// Wraps this one refeitorio in a new RefeitorioList, which may hold null when the lookup
        /// by ID finds nothing.
        /// </summary>
        internal RefeitorioList GetRefeitorios()
        {
            RefeitorioList l = new RefeitorioList(Sige3AppBase.Database);
            l.Add(Refeitorio);
            return l;
        }
    }
}
