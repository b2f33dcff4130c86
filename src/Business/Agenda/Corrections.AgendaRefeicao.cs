/*
 * Wraps rows of corAgendaRefeicao and tblAgenda with business behaviour. AgendaRefeicao resolves
 * its keys (agenda, rule, Refeitorio, Produto, Periodo) lazily through each type's GetByID and
 * caches the objects; each overridden key setter clears its cache, and each object setter writes
 * the key first and then stores the object. SetVariantes lets a caller fill those caches and the
 * Categorias and Refeicoes lists from lists already loaded, instead of querying per row.
 * AgendaRefeicaoList loads rows by user or date range from the app-wide database and then prunes
 * them in place by booking balance, restrictions, Refeitorio or holidays. Agendas holds a weekly
 * or monthly time slot with validation in CanUpdate, and AgendasList reports whether any slot's
 * window contains a given moment.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using QuabeLor.Copyright;
using QuabeLor.Strings;
using QuabeLor.Sige3.Refeicoes;
using System.Collections.Generic;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Produtos.Categorias;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Produtos.Resticoes;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Interfaces;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Feriados;

namespace QuabeLor.Business.Agenda
{
    [System.Diagnostics.DebuggerDisplay("{Produto.DisplayName} - {Periodo.DisplayName} - {Dia}")]
    public class AgendaRefeicao : QuabeLor.Data.Sige3.corAgendaRefeicao
    {
        /// <summary>
        /// Cached related objects, each loaded on first read of its property and cleared whenever
        /// the matching key is set.
        /// </summary>
        private QuabeLor.Sige3.Refeicoes.RefeicaoAgenda _agenda;
        private QuabeLor.Sige3.Refeicoes.RefeicaoRegra _regra;
        private QuabeLor.Business.Config.RedeSIGE.Refeitorios.Refeitorio _Refeitorio;
        private QuabeLor.Business.Produtos.Produto _Produto;
        private QuabeLor.Business.Produtos.Refeicoes.Periodo _Periodo;
        /// <summary>
        /// Both lists stay null until SetVariantes runs.
        /// </summary>
        private List<QuabeLor.Business.Produtos.Categorias.ProdutoPrecoCategoria> _categorias;
        private List<QuabeLor.Business.Produtos.Refeicoes.Refeicao> _refeicoes;

        public AgendaRefeicao(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
        }

        public QuabeLor.Sige3.Refeicoes.RefeicaoAgenda RefeicaoAgenda
        {
            get
            {
                // If GetByID finds nothing the cache stays null, so every later read queries the
                // database again.
                if (_agenda == null) _agenda = QuabeLor.Sige3.Refeicoes.RefeicaoAgenda.GetByID(Database, AgendaID);
                return _agenda;
            }
            set
            {
                if (value == null)
                {
                    AgendaID = 0;
                }
                else
                {
                    AgendaID = value.ID;
                }

                // This must come after the key assignment: setting AgendaID runs the override
                // below, which clears _agenda, so storing first would lose the value.
                _agenda = value;
            }
        }

        public override long AgendaID
        {
            get
            {
                return base.AgendaID;
            }
            set
            {
                base.AgendaID = value;
                // Clearing the cache makes the next RefeicaoAgenda read reload the agenda for the
                // new key.
                _agenda = null;
            }
        }

        public QuabeLor.Sige3.Refeicoes.RefeicaoRegra RefeicaoRegra
        {
            get
            {
                if (_regra == null) _regra = QuabeLor.Sige3.Refeicoes.RefeicaoRegra.GetByID(Database, refRefeicaoRegra);
                return _regra;
            }
            set
            {
                if (value == null)
                {
                    refRefeicaoRegra = 0;
                }
                else
                {
                    refRefeicaoRegra = value.ID;
                }

                _regra = value;
            }
        }

        public static QuabeLor.Sige3.Refeicoes.RefeicaoAgendaList GetRefeicaoAgendaList(QuabeLor.Business.Config.RedeSIGE.Refeitorios.Refeitorio refeitorio, QuabeLor.Business.Produtos.Refeicoes.Periodo periodo, QuabeLor.Business.Produtos.Produto produto, DateTime data)
        {
            // Uses the application-wide Sige3AppBase.Database rather than any instance's database.
            QuabeLor.Sige3.Refeicoes.RefeicaoAgendaList list = new QuabeLor.Sige3.Refeicoes.RefeicaoAgendaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectByRefeitorioPeriodoProdutoData(refeitorio, periodo, produto, data);
            return list;
        }

        public static QuabeLor.Sige3.Refeicoes.RefeicaoAgenda GetAgenda(QuabeLor.Business.Config.RedeSIGE.Refeitorios.Refeitorio refeitorio, QuabeLor.Business.Produtos.Refeicoes.Periodo periodo, QuabeLor.Business.Produtos.Produto produto, DateTime data)
        {
            QuabeLor.Sige3.Refeicoes.RefeicaoAgendaList agendas = GetRefeicaoAgendaList(refeitorio, periodo, produto, data);
            // Null when nothing matches the Refeitorio, Periodo, Produto and date.
            if (agendas == null || agendas.Count == 0) return null;

            foreach (QuabeLor.Sige3.Refeicoes.RefeicaoAgenda agenda in agendas)
            {
                // Returns the first agenda in list order whose business object accepts this
                // Refeitorio; null if none does.
                if (agenda.GetBusiness().RefeitorioIsValid(refeitorio)) return agenda;
            }
            return null;
        }

        public override long refRefeicaoRegra
        {
            get
            {
                return base.refRefeicaoRegra;
            }

            set
            {
                base.refRefeicaoRegra = value;
                // Invalidates the cached rule so RefeicaoRegra reloads it for the new key.
                _regra = null;
            }
        }


        public QuabeLor.Business.Config.RedeSIGE.Refeitorios.Refeitorio Refeitorio
        {
            get
            {
                if (_Refeitorio == null) _Refeitorio = QuabeLor.Business.Config.RedeSIGE.Refeitorios.Refeitorio.GetByID(Database, refRefeitorio);
                return _Refeitorio;
            }
            set
            {
                if (value == null)
                {
                    refRefeitorio = 0;
                }
                else
                {
                    refRefeitorio = value.ID;
                }

                // Assigned after refRefeitorio for the same reason as in the RefeicaoAgenda
                // setter: the key override clears _Refeitorio.
                _Refeitorio = value;
            }
        }

        public override long refRefeitorio
        {
            get
            {
                return base.refRefeitorio;
            }
            set
            {
                base.refRefeitorio = value;
                _Refeitorio = null;
            }
        }

        public string RefeitorioNome
        {
            get
            {
                // Empty string instead of null when the key resolves to no Refeitorio.
                if (this.Refeitorio == null) return "";
                return this.Refeitorio.Nome;
            }
        }

        public QuabeLor.Business.Produtos.Produto Produto
        {
            get
            {
                if (_Produto == null) _Produto = QuabeLor.Business.Produtos.Produto.GetByID(Database, refProduto);
                return _Produto;
            }
            set
            {
                if (value == null)
                {
                    refProduto = 0;
                }
                else
                {
                    // Produto's key is ProdutoID, not an ID property as the other relations use.
                    refProduto = value.ProdutoID;
                }

                _Produto = value;
            }
        }

        public override long refProduto
        {
            get
            {
                return base.refProduto;
            }
            set
            {
                base.refProduto = value;
                _Produto = null;
            }
        }

        public string ProdutoNome
        {
            get
            {
                if (Produto == null) return "";
                return Produto.Descricao;
            }
        }

        public QuabeLor.Business.Produtos.Refeicoes.Periodo Periodo
        {
            get
            {
                if (_Periodo == null) _Periodo = QuabeLor.Business.Produtos.Refeicoes.Periodo.GetByID(Database, refPeriodo);
                return _Periodo;
            }
            set
            {
                if (value == null)
                {
                    refPeriodo = 0;
                }
                else
                {
                    // Periodo's key is ProdPeriodoID.
                    refPeriodo = value.ProdPeriodoID;
                }

                _Periodo = value;
            }
        }

        public override long refPeriodo
        {
            get
            {
                return base.refPeriodo;
            }
            set
            {
                base.refPeriodo = value;
                _Periodo = null;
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

        public new AgendaRefeicao Clone()
        {
            // MemberwiseClone is shallow, so the copy shares the cached related objects and the
            // Categorias and Refeicoes lists with the original.
            return (AgendaRefeicao)MemberwiseClone();
        }

        private void ClearPointers()
        {

        }

        public int GetMarcadasSaldo()
        {
            // Net bookings: with Marcadas 5 and Anuladas 2 this returns 3; the result is negative
            // if cancellations exceed bookings.
            return Marcadas - Anuladas;
        }

        public List<QuabeLor.Business.Produtos.Categorias.ProdutoPrecoCategoria> Categorias
        {
            get
            {
                return _categorias;
            }
        }

        public List<QuabeLor.Business.Produtos.Refeicoes.Refeicao> Refeicoes
        {
            get
            {
                return _refeicoes;
            }
        }

        /// <summary>
        /// Matches this row against lists loaded in bulk. The agenda and its rule come from
        /// agendalist and regras by ID, Categorias are the price categories for this row's product,
        /// the agenda's Refeitorios are rebuilt from the link rows in ral, and Refeicoes are those
        /// for this row's period.
        /// </summary>
        internal void SetVariantes(QuabeLor.Sige3.Refeicoes.RefeicaoAgendaList agendalist, QuabeLor.Sige3.Refeicoes.RefeicaoRegraList regras, QuabeLor.Business.Produtos.Categorias.ProdutoPrecoCategoriaList pcs, RefeitorioAgendaList ral, QuabeLor.Business.Config.RedeSIGE.Refeitorios.RefeitorioList refeitorios, List<QuabeLor.Business.Produtos.Refeicoes.Refeicao> refeicoes)
        {
            int Index = agendalist.IndexOfID(AgendaID);
            // When AgendaID is not in agendalist, the RefeicaoAgenda read further down falls back
            // to a database load through the lazy getter.
            if (!(Index == -1))
            {
                // The setter rewrites the same AgendaID (clearing the cache) and then caches this
                // list element.
                RefeicaoAgenda = agendalist[Index];
                int RegraIndex = regras.IndexOfID(RefeicaoAgenda.refRefeicaoRegra);

                // The rule is attached to the agenda object, not to this row's own RefeicaoRegra
                // property.
                if (!(RegraIndex == -1)) RefeicaoAgenda.RefeicaoRegra = regras[RegraIndex];
            }

            // An empty list, not null, when no category has this product.
            _categorias = pcs.FindAll(p => p.refProduto == refProduto);

            if (RefeicaoAgenda != null)
            {
                List<RefeitorioAgenda> RefAgendaRef = ral.FindAll(p => p.AgendaID == RefeicaoAgenda.ID);

                // With no link rows the agenda's existing Refeitorios are left as they are.
                if (RefAgendaRef.Count > 0)
                {
                    RefeicaoAgenda.Refeitorios = new QuabeLor.Business.Config.RedeSIGE.Refeitorios.RefeitorioList(QuabeLor.Sige3.Business.Sige3AppBase.Database);

                    foreach (RefeitorioAgenda item in RefAgendaRef)
                    {
                        // Adds one entry per link row, in link order, looked up by RefeitorioID in
                        // the preloaded list.
                        RefeicaoAgenda.Refeitorios.Add(refeitorios.Find(p => p.ID == item.RefeitorioID));
                    }
                }
            }

            _refeicoes = refeicoes.FindAll(p => p.refPeriodo == refPeriodo);
        }
    }

    public class AgendaRefeicaoList : QuabeLor.Data.Sige3.corAgendaRefeicaoList<AgendaRefeicao>
    {
        public AgendaRefeicaoList(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
        }

        /// <summary>
        /// Builds a new List&lt;object&gt; on every read, holding the same item references.
        /// </summary>
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        private List<object> GetAsGeneric()
        {
            List<object> generic = new List<object>();
            for (int i = 0; i < Count; i++)
            {
                generic.Add(this[i]);
            }
            return generic;
        }

        public new AgendaRefeicaoList Clone()
        {
            return (AgendaRefeicaoList)MemberwiseClone();
        }


        public new bool Contains(AgendaRefeicao item)
        {
            return IndexOf(item) != -1;
        }

        public static AgendaRefeicaoList GetFromUtilizador(long id, DateTime datai, DateTime dataf)
        {
            AgendaRefeicaoList list = new AgendaRefeicaoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            // The query is also scoped by the current Sige3AppBase.AnoLectivoID.
            list.DatasUtilizador(datai, dataf, id, QuabeLor.Sige3.Business.Sige3AppBase.AnoLectivoID);
            return list;
        }

        public static AgendaRefeicaoList GetFromUtilizadorRefeitorio(long id, DateTime datai, DateTime dataf, long refeitorioid)
        {
            AgendaRefeicaoList list = new AgendaRefeicaoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.DatasUtilizadorRefeitorio(datai, dataf, id, QuabeLor.Sige3.Business.Sige3AppBase.AnoLectivoID, refeitorioid);
            return list;
        }

        internal static AgendaRefeicaoList GetMarcadasFromUtilizador(long refUtilizador, DateTime Inicio, DateTime Fim)
        {
            AgendaRefeicaoList list = GetFromUtilizador(refUtilizador, Inicio, Fim);

            // Iterating backwards keeps RemoveAt from shifting items not yet visited.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                // Only rows with a balance of exactly zero are dropped; a negative balance, for
                // example 1 booked and 2 cancelled, is kept.
                if (list[i].Marcadas - list[i].Anuladas == 0) list.RemoveAt(i);
            }

            return list;
        }

        public static AgendaRefeicaoList GetFromDatas(DateTime datai, DateTime dataf)
        {
            AgendaRefeicaoList list = new AgendaRefeicaoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.Datas(datai, dataf);
            return list;
        }

        internal static AgendaRefeicaoList GetMarcadasFromDatas(DateTime Inicio, DateTime Fim)
        {
            AgendaRefeicaoList list = GetFromDatas(Inicio, Fim);

            for (int i = list.Count - 1; i >= 0; i--)
            {
                // Same zero-balance pruning as GetMarcadasFromUtilizador, over all rows in the
                // date range.
                if (list[i].Marcadas - list[i].Anuladas == 0) list.RemoveAt(i);
            }

            return list;
        }

        internal AgendaRefeicaoList ListOfData(DateTime dia)
        {
            // The new list shares the row objects with this list.
            AgendaRefeicaoList list = new AgendaRefeicaoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);

            for (int i = 0; i < Count; i++)
            {
                // A row is kept when MioCompare.Dates reports its Dia equal to the given day.
                if (QuabeLor.MioCompare.Dates(this[i].Dia, dia) == 0) list.Add(this[i]);
            }

            return list;
        }

        protected override AgendaRefeicao CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new AgendaRefeicao(database);
        }

        public void FilterByRestricao(Utilizador ut)
        {
            // A null user leaves the list unchanged.
            if (ut == null) return;

            for (int i = this.Count - 1; i >= 0; i--)
            {
                // Rows with a positive balance are kept regardless of restrictions, so an existing
                // booking never disappears. For example, Marcadas 2 and Anuladas 0 skips the
                // check, while 1 and 1 gives 0 and is checked. Rows without a Produto are also
                // kept.
                if (this[i].Produto != null && !(this[i].Marcadas - this[i].Anuladas > 0))
                {
                    // Restrictions are checked against the user's EscalaoPrincipal, and a failed
                    // result removes the row.
                    ProdutoRestricoesVendaResult result = this[i].Produto.GetBusiness().CanSellRestricoes(ut, (ItblEscaloes)ut.EscalaoPrincipal, null);

                    if (!result.IsOk()) this.RemoveAt(i);
                }
            }
        }

        public void FilterByRefeitorio(QuabeLor.Business.Config.RedeSIGE.Refeitorios.RefeitorioList rl)
        {
            for (int i = this.Count - 1; i >= 0; i--)
            {
                // Keeps only rows whose refRefeitorio is in the given list; an empty list removes
                // every row.
                if (rl.IndexOfID(this[i].refRefeitorio) == -1) this.RemoveAt(i);
            }
        }

        public void FilterByFeriados()
        {
            List<DateTime> feriados = FeriadoList.AsDateList();
            // If no holiday list is available, nothing is filtered.
            if (feriados == null) return;

            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (DateIsFeriado(this[i].Dia, feriados)) this.RemoveAt(i);
            }
        }

        private bool DateIsFeriado(DateTime dt, List<DateTime> feriado)
        {
            if (feriado == null) return false;

            foreach (DateTime d in feriado)
            {
                // Date equality is decided by MioCompare.Dates, the same comparison ListOfData
                // uses.
                if (QuabeLor.MioCompare.Dates(dt, d) == 0) return true;
            }

            return false;
        }

    }

    public class Agendas : QuabeLor.Data.Sige3.tblAgenda
    {
        public enum Errors
        {
            none,
            NumeroMaximo,
            HoraInicioMaiorHoraFim
        }

        /// <summary>
        /// Set by CanUpdate and CanDelete; NoError and ErrorMsg() read it.
        /// </summary>
        public Errors Error;

        public Agendas(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
            // Defaults for a new record: not deleted, both read times set to the current moment,
            // and type Multibanco.
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            HoraLeitura = DateTime.Now;
            HoraLeituraF = DateTime.Now;
            Tipo = AgendaTipos.Multibanco;
        }

        public new long ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
            }
        }

        public new AgendaTipos Tipo
        {
            get
            {
                // The stored column is an int; TipoAsInt below exposes the raw value without the
                // enum cast.
                return (AgendaTipos)base.Tipo;
            }
            set
            {
                base.Tipo = (int)value;
            }
        }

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

        public string HoraLeituraTM
        {
            get
            {
                // Formats the time with the "hm" pattern; CanUpdate parses these strings back for
                // its comparison.
                return QuabeLor.MioConv.TimeToStr(HoraLeitura, "hm");
            }
        }
        public string HoraLeituraFTM
        {
            get
            {
                return QuabeLor.MioConv.TimeToStr(HoraLeituraF, "hm");
            }
        }

        /// <summary>
        /// Index follows DayOfWeek numbering, 0 for Dom through 6 for Sab, which is how IsTime and
        /// IsTimeBetween index it. The list is built from the flags on first read and reused
        /// afterwards.
        /// </summary>
        public List<bool> Dias
        {
            get
            {
                if (_dias == null)
                {
                    _dias = new List<bool>();
                    _dias.Add(Dom);
                    _dias.Add(Seg);
                    _dias.Add(Ter);
                    _dias.Add(Qua);
                    _dias.Add(Qui);
                    _dias.Add(Sex);
                    _dias.Add(Sab);
                }
                return _dias;
            }
        }

        private List<bool> _dias;
        public new Agendas Clone()
        {
            // Shallow copy; the cached Dias list is shared with the original.
            return (Agendas)MemberwiseClone();
        }

        /// <summary>
        /// Two agendas are equal when their IDs match; no other field is compared.
        /// </summary>
        public bool Equals(Agendas item)
        {
            if (item == null) return false;
            return item.ID == ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors err)
        {
            switch (err)
            {
                case Errors.HoraInicioMaiorHoraFim:
                    return QuabeLor.Strings.MioResources.Hora_inicio_maior_que_hora_fim;
                case Errors.NumeroMaximo:
                    return QuabeLor.Strings.MioResources.Nao_pode_introduzir_mais_horários;
            }
            // Errors.none and any unlisted value give an empty message.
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
            // Error is reset first, and each check runs only while NoError holds, so the first
            // failing check decides the error.
            Error = Errors.none;
            if (NoError && VerificaNumeroMaximo()) Error = Errors.NumeroMaximo;
            if (NoError && TipoVerificaHoraF())
            {
                // Both times go through their "hm" strings, so seconds are ignored; any result
                // from TimeHM other than -1 sets the error.
                if (QuabeLor.MioCompare.TimeHM(QuabeLor.MioConv.StrToTime(HoraLeituraFTM), QuabeLor.MioConv.StrToTime(HoraLeituraTM)) != -1) Error = Errors.HoraInicioMaiorHoraFim;
            }
            return NoError;
        }

        private bool TipoVerificaHoraF()
        {
            // Only VendaDirecta requires an end time later than the start; every other type,
            // listed or not, skips that check.
            switch (Tipo)
            {
                case AgendaTipos.Multibanco:
                case AgendaTipos.WebCheckIn:
                case AgendaTipos.EmentaOnline:
                case AgendaTipos.SMSVoucher:
                    return false;
                case AgendaTipos.VendaDirecta:
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Caps Multibanco agendas at nine. More than nine already stored always fails; fewer than
        /// nine passes. With exactly nine, only a record whose ID is already among them passes, so
        /// saving an existing one succeeds while adding a tenth fails.
        /// </summary>
        private bool VerificaNumeroMaximo()
        {
            if (Tipo == AgendaTipos.Multibanco)
            {
                AgendasList list = new AgendasList(Database);
                list.SelectByTipo(Tipo);
                if (list.Count > 9) return true;

                if (list.Count < 9) return false;

                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].ID == ID) return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            // Deletion is never blocked; only Error is reset.
            return NoError;
        }

        public static Agendas GetByID(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            Agendas item = new Agendas(db);
            // Null when no row has this ID.
            if (!item.Select(ID)) return null;
            return item;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new AgendasList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Monthly slots match when Dia equals the day of the month; weekly slots match when the
        /// Dias flag for today's weekday is set. In both cases hour and minute must equal
        /// HoraLeitura, so a 12:30 slot matches at 12:30:45 but not at 12:31.
        /// </summary>
        public bool IsTime(DateTime now)
        {
            if (Mensal)
            {
                if (!(Dia == now.Day)) return false;
                return SameHour(HoraLeitura, now);
            }
            else
            {
                int day = (int)now.DayOfWeek;
                // DayOfWeek casts to 0 for Sunday through 6 for Saturday, matching the order Dias
                // was built in.
                if (!Dias[day]) return false;
                return SameHour(HoraLeitura, now);
            }
        }

        private bool SameHour(DateTime dt, DateTime dt1)
        {
            return dt1.Hour == dt.Hour && dt1.Minute == dt.Minute;
        }

        /// <summary>
        /// Uses the same day rule as IsTime, but accepts any moment MioCompare.TimeHM places
        /// between HoraLeitura and HoraLeituraF, rather than a single minute.
        /// </summary>
        public bool IsTimeBetween(DateTime now)
        {
            if (Mensal)
            {
                if (!(Dia == now.Day)) return false;
                return QuabeLor.MioCompare.TimeHM(HoraLeitura, now) >= 0 && QuabeLor.MioCompare.TimeHM(now, HoraLeituraF) >= 0;
            }
            else
            {
                int day = (int)now.DayOfWeek;
                if (!Dias[day]) return false;
                return QuabeLor.MioCompare.TimeHM(HoraLeitura, now) >= 0 && QuabeLor.MioCompare.TimeHM(now, HoraLeituraF) >= 0;
            }
        }

    }

    public class AgendasList : QuabeLor.Data.Sige3.tblAgendaList<Agendas>
    {
        public AgendasList(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {
        }

        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        private List<object> GetAsGeneric()
        {
            List<object> generic = new List<object>();
            for (int i = 0; i < Count; i++)
            {
                generic.Add(this[i]);
            }
            return generic;
        }

        public new AgendasList Clone()
        {
            return (AgendasList)MemberwiseClone();
        }

        public new bool Contains(Agendas item)
        {
            return IndexOf(item) != -1;
        }

        public void SelectByTipo(AgendaTipos tipo)
        {
            SelectRowByTipo((int)tipo);
        }

        public new int IndexOf(Agendas item)
        {
            if (item == null) return -1;
            // A null item gives -1; otherwise a match is by ID only, not by reference.
            return IndexOfID(item.ID);
        }

        public int IndexOfID(long ID)
        {
            int Index = -1;
            // The loop condition stops at the first match, so duplicates resolve to the lowest
            // index.
            for (int i = 0; i < Count && Index == -1; i++)
            {
                if (this[i].ID == ID) Index = i;
            }
            return Index;
        }

        public static AgendasList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
        {
            AgendasList list = new AgendasList(db);
            list.SelectAll();
            return list;
        }

        public static AgendasList GetByTipo(AgendaTipos tipo)
        {
            AgendasList list = new AgendasList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectByTipo(tipo);
            return list;
        }

        protected override Agendas CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new Agendas(database);
        }

        /// <summary>
        /// True as soon as any agenda's window contains the moment; an empty list gives false.
        /// </summary>
        public bool GetBotaoActivo(DateTime data)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].IsTimeBetween(data))
                {
                    return true;
                }
            }

            return false;
        }

    }
}
