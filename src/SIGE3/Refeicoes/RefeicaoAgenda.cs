using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Business;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Refeicoes;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Refeicoes.Agendas;
using QuabeLor.Types;

namespace QuabeLor.Sige3.Refeicoes
{
    /// <summary>
    /// A meal schedule: a product served in a meal period between two dates, on the weekdays it
    /// marks, in its main canteen (refRefeitorio) and the canteens linked to it, under a booking
    /// rule that per-escalão exceptions may replace. The dishes come from the menu entries
    /// (refEmenta*) or, without one, from the free texts.
    /// </summary>
    public class RefeicaoAgenda : tblRefeicaoAgenda, ItblRefeicaoAgenda
    {
        public enum Errors
        {
            none,
        }

        public Errors Error;

        private RefeicaoRegra _regra;
        private RefeitorioList _refeitorios;
        private RefeicaoAgendaBusinessBase _business;

        public RefeicaoAgenda(Sige3Database db)
            : base(db)
        {
            this.deleted = Deleteds.NotDeleted;
            this.UPD = MioTime.Now;
            this.USR = 0;
            this.PC = 0;
        }

        public RefeicaoAgendaBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new RefeicaoAgendaBusinessBase(this);
            return _business;
        }

        /// <summary>
        /// The schedule's booking rule, loaded on first read.
        /// </summary>
        public RefeicaoRegra RefeicaoRegra
        {
            get
            {
                if (_regra == null)
                    _regra = RefeicaoRegra.GetByID(Database, refRefeicaoRegra);
                return _regra;
            }
            set
            {
                _regra = value;
                base.refRefeicaoRegra = value == null ? 0 : value.ID;
            }
        }

        public override long refRefeicaoRegra
        {
            get { return base.refRefeicaoRegra; }
            set
            {
                base.refRefeicaoRegra = value;
                _regra = null;
            }
        }

        public Periodo Periodo
        {
            get { return Periodo.GetByID(refPeriodo); }
        }

        /// <summary>
        /// The main canteen, under the name the partner integration uses.
        /// </summary>
        public long refCantina
        {
            get { return refRefeitorio; }
            set { refRefeitorio = value; }
        }

        /// <summary>
        /// The canteens the schedule serves: the main one first, then the linked ones. Loaded on
        /// first read; a list set here is kept as it is.
        /// </summary>
        public RefeitorioList Refeitorios
        {
            get
            {
                if (_refeitorios != null)
                    return _refeitorios;
                _refeitorios = new RefeitorioList(Database);
                _refeitorios.SelectRowByRefeicaoAgenda(ID);
                if (refRefeitorio != 0 && _refeitorios.IndexOfID(refRefeitorio) == -1)
                {
                    Refeitorio principal = Refeitorio.GetByID(Database, refRefeitorio);
                    if (principal != null)
                        _refeitorios.Insert(0, principal);
                }
                return _refeitorios;
            }
            set { _refeitorios = value; }
        }

        /// <summary>
        /// The days from Inicio to Fim (inclusive) on the weekdays the schedule marks.
        /// </summary>
        public List<DateTime> Dias
        {
            get
            {
                List<DateTime> dias = new List<DateTime>();
                for (DateTime d = Inicio.Date; d <= Fim.Date; d = d.AddDays(1))
                    if (IsDiaSemana(d.DayOfWeek))
                        dias.Add(d);
                return dias;
            }
        }

        private bool IsDiaSemana(DayOfWeek dia)
        {
            switch (dia)
            {
                case DayOfWeek.Monday: return Seg;
                case DayOfWeek.Tuesday: return Ter;
                case DayOfWeek.Wednesday: return Qua;
                case DayOfWeek.Thursday: return Qui;
                case DayOfWeek.Friday: return Sex;
                case DayOfWeek.Saturday: return Sab;
                default: return Dom;
            }
        }

        /// <summary>
        /// True when the schedule serves meals on that date.
        /// </summary>
        public bool IsDia(DateTime data)
        {
            return data.Date >= Inicio.Date && data.Date <= Fim.Date && IsDiaSemana(data.DayOfWeek);
        }

        internal RefeicaoParaMarcacaoList GetRefeicaoParaMarcacaoList()
        {
            return new RefeicaoParaMarcacaoList(this);
        }

        /// <summary>
        /// True when a meal of this schedule (same period and product, one of its canteens, a day
        /// of it) has been booked.
        /// </summary>
        public bool TemRefeicoesMarcadas()
        {
            RefeicaoList l = new RefeicaoList(Database);
            l.SelectRowByDatas(Inicio.Date, Fim.Date.AddDays(1).AddTicks(-1));
            return l.Exists(r => r.refPeriodo == refPeriodo && r.refProduto == refProduto && IsDia(r.Data)
                && Refeitorios.IndexOfID(r.refRefeitorio) != -1);
        }

        /// <summary>
        /// The rule for the escalão: its active exception on this schedule, else the schedule's
        /// rule.
        /// </summary>
        public RefeicaoRegra GetRegra(ItblEscalaoRefeicao escalao)
        {
            RefeicaoAgendaExcepcao excepcao = RefeicaoAgendaExcepcaoList.GetByAgenda(this).GetByEscalao(escalao);
            if (excepcao != null && excepcao.Activo && excepcao.RefeicaoRegra != null)
                return excepcao.RefeicaoRegra;
            return RefeicaoRegra;
        }

        /// <summary>
        /// The rule for the user's escalão on that date.
        /// </summary>
        public RefeicaoRegra GetRegra(Utilizador ut, DateTime data)
        {
            IUtilizador_WithRefeicoes utr = ut as IUtilizador_WithRefeicoes;
            return GetRegra(utr == null ? null : utr.GetEscalaoRefeicao(data));
        }

        public static RefeicaoAgenda GetByID(Sige3Database db, long id)
        {
            RefeicaoAgenda ra = new RefeicaoAgenda(db);
            if (ra.Select(id))
                return ra;
            return null;
        }

        /// <summary>
        /// The schedule of the product in the canteen and period on that date, or null.
        /// </summary>
        public static RefeicaoAgenda GetAgenda(ItblRefeitorio refeitorio, ItblRefeicaoPeriodo periodo, ItblProduto produto, DateTime data)
        {
            if (refeitorio == null || periodo == null || produto == null)
                return null;
            RefeicaoAgendaList l = new RefeicaoAgendaList(Sige3.Business.Sige3AppBase.Database);
            l.SelectRowByRefeitorioPeriodoProdutoData(refeitorio.ID, periodo.ID, produto.ID, data);
            return l.FirstOrDefault();
        }

        /// <summary>
        /// The schedule a booked meal belongs to: same period and product on its date, serving its
        /// canteen; null when none.
        /// </summary>
        public static RefeicaoAgenda GetCompatible(QuabeLor.Business.Produtos.Refeicoes.Refeicao rm)
        {
            if (rm == null)
                return null;
            RefeicaoAgendaList l = RefeicaoAgendaList.GetBy(rm.refPeriodo, rm.refProduto, rm.Data);
            return l.Find(a => a.Refeitorios.IndexOfID(rm.refRefeitorio) != -1);
        }

        private RefeicaoEmenta GetEmenta(long id)
        {
            if (id == 0)
                return null;
            RefeicaoEmenta e = new RefeicaoEmenta(Database);
            if (e.Select(id))
                return e;
            return null;
        }

        private string GetPrato(long refEmenta, string texto)
        {
            RefeicaoEmenta e = GetEmenta(refEmenta);
            return e == null ? texto : e.Titulo;
        }

        private string GetAlergenicos(long refEmenta, bool simplificado)
        {
            RefeicaoEmenta e = GetEmenta(refEmenta);
            if (e == null)
                return "";
            return simplificado ? e.AlergenicosSimplificado : e.Alergenicos;
        }

        public string RefeicaoSopa { get { return GetPrato(refEmentaSopa, Sopa); } }
        public string RefeicaoPrato1 { get { return GetPrato(refEmentaPrato1, Prato1); } }
        public string RefeicaoPrato2 { get { return GetPrato(refEmentaPrato2, Prato2); } }
        public string RefeicaoSobremesa { get { return GetPrato(refEmentaSobremesa, Sobremesa); } }
        public string RefeicaoOutro { get { return GetPrato(refEmentaOutros, Outros); } }

        public string AlergenicosSopa { get { return GetAlergenicos(refEmentaSopa, false); } }
        public string AlergenicosPrato1 { get { return GetAlergenicos(refEmentaPrato1, false); } }
        public string AlergenicosPrato2 { get { return GetAlergenicos(refEmentaPrato2, false); } }
        public string AlergenicosSobremesa { get { return GetAlergenicos(refEmentaSobremesa, false); } }
        public string AlergenicosOutro { get { return GetAlergenicos(refEmentaOutros, false); } }

        public string AlergenicosSopaSimplificado { get { return GetAlergenicos(refEmentaSopa, true); } }
        public string AlergenicosPrato1Simplificado { get { return GetAlergenicos(refEmentaPrato1, true); } }
        public string AlergenicosPrato2Simplificado { get { return GetAlergenicos(refEmentaPrato2, true); } }
        public string AlergenicosSobremesaSimplificado { get { return GetAlergenicos(refEmentaSobremesa, true); } }
        public string AlergenicosOutroSimplificado { get { return GetAlergenicos(refEmentaOutros, true); } }

        /// <summary>
        /// Calories of the schedule's menu entries, as text.
        /// </summary>
        public string TotalCalorias
        {
            get { return RefeicaoEmentaList.GetByAgenda(ID).GetTotalCalorias().ToString(); }
        }

        public override string ErrorMsg()
        {
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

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
            return new RefeicaoAgendaList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
