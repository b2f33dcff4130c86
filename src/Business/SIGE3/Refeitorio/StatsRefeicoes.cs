/*
 * Builds meal statistics from the Refeicao records selected between two dates. ByDates groups them
 * by Produto. ByPeriodos groups them by Periodo, with a total row per Periodo plus one row per
 * Produto under it. Each record is folded into a StatsRow found by linear search, or into a new
 * row added the first time its key appears. A new per-Produto row is created only when
 * VerificaRefeitorios finds the record's refeitorio among those tied to the current
 * MioApplication.PostoPC, either directly or through RefeicaoAgenda entries. StatsRow sums marked
 * and consumed counts and the Multa counts, and derives the still-to-serve figures by subtraction.
 */
using System;
using System.Collections.Generic;

//Não alterar namespace
namespace QuabeLor.Business.SIGE3.Refeitorio
{
    public class StatsRefeicoes: List<StatsRow>
    {
        /// <summary>
        /// Private, so instances come only from the static factories, and each one starts as an
        /// empty list.
        /// </summary>
        private StatsRefeicoes()
        {
        }

        private void AddDatesRow(QuabeLor.Business.Produtos.Refeicoes.Refeicao rm)
        {
            // Records without a Produto are skipped, because these rows are keyed by Produto.
            if ((rm == null) || (rm.Produto == null)) return;
            StatsRow row = GetDatesRow(rm);
            // A null row means the Produto has no row yet and VerificaRefeitorios rejected this
            // record, so the record isn't counted.
            if (row != null) row.IncTotals(rm);
        }

        private StatsRow GetDatesRow(QuabeLor.Business.Produtos.Refeicoes.Refeicao rm)
        {
            //Verifica o nivel 0
            int index = this.IndexOfProduto(rm.Produto);
            // An existing row is reused without running VerificaRefeitorios again. Once one record
            // of a Produto passes the check, later records of that Produto are counted even if
            // their refeitorio would fail it.
            if (index != -1) return this[index];
            //**********
            if (!VerificaRefeitorios(rm)) return null;
            //**********
            //Não existe, cria uma linha
            StatsRow row = new StatsRow(0, rm.Produto);
            this.Add(row);
            return row;
        }

        private bool VerificaRefeitorios(QuabeLor.Business.Produtos.Refeicoes.Refeicao rm)
        {
            QuabeLor.Business.ControloAcessos.AcessoTerminalList pbList = new QuabeLor.Business.ControloAcessos.AcessoTerminalList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            // Runs a fresh query on each call. That happens for every record whose row doesn't
            // exist yet, including records of a Produto that was rejected before.
            pbList.SelectRowRefeitorioByPosto(MioApplication.PostoPC.PostoID);
            if (pbList.IndexOfRefeitorioID(rm.refRefeitorio) != -1) return true;
            //***
            //Valida se esta na lista dos refeitorios por agenda, no caso de ser uma Sopa socios
            QuabeLor.Sige3.Refeicoes.RefeicaoAgendaList agendaList = QuabeLor.Sige3.Refeicoes.RefeicaoAgendaList.GetBy(rm.refPeriodo, rm.refProduto, rm.Data);
            // With no agenda entries there is nothing to fall back on, so the record is rejected.
            if (agendaList.Count == 0) return false;
            //Passar pelas listas e validar onde o posto fica
            for (int i = 0; i < agendaList.Count; i++)
            {
                QuabeLor.Business.Config.RedeSIGE.Refeitorios.RefeitorioList rList = agendaList[i].Refeitorios;
                for (int j = 0; j < rList.Count; j++)
                {
                    if (pbList.IndexOfRefeitorioID(rList[j].ID) != -1) return true;
                }
            }
            return false;
        }

        private void AddPeriodosRow(QuabeLor.Business.Produtos.Refeicoes.Refeicao rm)
        {
            // Both Produto and Periodo are needed, because the two rows updated below are keyed by
            // them.
            if ((rm == null) || (rm.Produto == null) || (rm.Periodo == null)) return;
            //****
            StatsRow row = GetPeriodosRow(rm);
            row.IncTotals(rm);
            //****
            row = GetPeriodosRow1(rm);
            if (row != null) row.IncTotals(rm);
        }

        private StatsRow GetPeriodosRow(QuabeLor.Business.Produtos.Refeicoes.Refeicao rm)
        {
            //Verifica o nivel 0
            int index = this.IndexOfPeriodoProduto(rm.Periodo, null);
            if (index != -1) return this[index];
            //**********
            //Não existe, cria uma linha
            StatsRow row = new StatsRow(0, rm.Periodo, null);
            this.Add(row);
            return row;
        }

        private StatsRow GetPeriodosRow1(QuabeLor.Business.Produtos.Refeicoes.Refeicao rm)
        {
            //Verifica o nivel 0
            int index = this.IndexOfPeriodoProduto(rm.Periodo, rm.Produto);
            if (index != -1) return this[index];
            //**********
            if (!VerificaRefeitorios(rm)) return null;
            //**********
            //Não existe, cria uma linha
            StatsRow row = new StatsRow(1, rm.Periodo, rm.Produto);
            this.Add(row);
            return row;
        }

        private void AddPeriodoDataRow(QuabeLor.Business.Produtos.Refeicoes.Refeicao rm)
        {
            // Same flow as AddDatesRow, minus the Produto null check.
            if (rm == null) return;
            StatsRow row = GetDataRow(rm);
            if (row != null) row.IncTotals(rm);
        }

        /// <summary>
        /// Same lookup and refeitorio check as GetDatesRow.
        /// </summary>
        private StatsRow GetDataRow(QuabeLor.Business.Produtos.Refeicoes.Refeicao rm)
        {
            //Verifica o nivel 0
            int index = this.IndexOfProduto(rm.Produto);
            if (index != -1) return this[index];
            //**********
            if (!VerificaRefeitorios(rm)) return null;
            //**********
            //Não existe, cria uma linha
            StatsRow row = new StatsRow(0, rm.Produto);
            this.Add(row);
            return row;
        }

        /// <summary>
        /// Matches Periodo, then Produto. A null produto matches only rows whose Produto is null,
        /// so (P, null) finds the Periodo total row and (P, X) finds only its level 1 row.
        /// </summary>
        private int IndexOfPeriodoProduto(QuabeLor.Business.Produtos.Refeicoes.Periodo periodo, QuabeLor.Business.Produtos.Produto produto)
        {
            if (periodo == null) return -1;
            for (int i = 0; i < this.Count; i++)
                if (periodo.Equals(this[i].Periodo))
                {
                    if ((produto == null) && (this[i].Produto == null)) return i;
                    if ((produto != null) && (produto.Equals(this[i].Produto))) return i;
                }
            return -1;
        }

        private int IndexOfProduto(QuabeLor.Business.Produtos.Produto produto)
        {
            // A null produto never matches any row.
            if (produto == null) return -1;
            for (int i = 0; i < this.Count; i++)
                if (this[i].Produto.Equals(produto)) return i;
            return -1;
        }

        public static StatsRefeicoes ByDates(DateTime inicio, DateTime fim)
        {
            StatsRefeicoes rm = new StatsRefeicoes();
            QuabeLor.Business.Produtos.Refeicoes.RefeicaoList list = new QuabeLor.Business.Produtos.Refeicoes.RefeicaoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectByDatas(inicio, fim);
            //Listo todas as marcações
            for (int i = 0; i < list.Count; i++) rm.AddDatesRow(list[i]);
            return rm;
        }

        public static StatsRefeicoes ByPeriodos(DateTime inicio, DateTime fim)
        {
            StatsRefeicoes rm = new StatsRefeicoes();
            QuabeLor.Business.Produtos.Refeicoes.RefeicaoList list = new QuabeLor.Business.Produtos.Refeicoes.RefeicaoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectByDatas(inicio, fim);
            //Listo todas as marcações
            for (int i = 0; i < list.Count; i++) rm.AddPeriodosRow(list[i]);
            return rm;
        }

        public static StatsRefeicoes ByPeriodoData(QuabeLor.Business.Produtos.Refeicoes.Periodo periodo, DateTime data)
        {
            return new StatsRefeicoes();
        }
    }

    /// <summary>
    /// One statistics line: a level, its keys (Produto and/or Periodo) and four running counts that
    /// only IncTotals changes.
    /// </summary>
    public class StatsRow
    {
        private int _nivel;
        private QuabeLor.Business.Produtos.Produto _produto;
        private QuabeLor.Business.Produtos.Refeicoes.Periodo _periodo;
        //**********
        private int _marcadas;
        private int _marcadasMulta;
        private int _servidas;
        private int _servidasMulta;

        /// <summary>
        /// Constructor for rows keyed by Produto alone; Periodo is left null.
        /// </summary>
        public StatsRow(int nivel, QuabeLor.Business.Produtos.Produto produto)
        {
            _nivel = nivel;
            _produto = produto;
            _periodo = null;
            //*****
            _marcadas = 0;
            _marcadasMulta = 0;
            _servidas = 0;
            _servidasMulta = 0;
        }

        public StatsRow(int nivel, QuabeLor.Business.Produtos.Refeicoes.Periodo periodo, QuabeLor.Business.Produtos.Produto produto)
        {
            _nivel = nivel;
            _produto = produto;
            _periodo = periodo;
            //*****
            _marcadas = 0;
            _marcadasMulta = 0;
            _servidas = 0;
            _servidasMulta = 0;
        }

        public int Nivel
        {
            get { return _nivel; }
            set { _nivel = value; }
        }

        public QuabeLor.Business.Produtos.Produto Produto
        {
            get { return _produto; }
        }

        /// <summary>
        /// Empty string for rows without a Produto, such as Periodo total rows.
        /// </summary>
        public string ProdutoNome
        {
            get
            {
                if (_produto == null) return "";
                return _produto.Descricao;
            }
        }

        public QuabeLor.Business.Produtos.Refeicoes.Periodo Periodo
        {
            get { return _periodo; }
        }

        /// <summary>
        /// Empty string for rows without a Periodo, such as ByDates rows.
        /// </summary>
        public string PeriodoNome
        {
            get
            {
                if (_periodo == null) return "";
                return _periodo.Nome;
            }
        }

        public int Marcadas
        {
            get { return _marcadas; }
        }

        public string MarcadasStr
        {
            get { return Marcadas.ToString(); }
        }

        public int MarcadasMulta
        {
            get { return _marcadasMulta; }
        }

        public string MarcadasMultaStr
        {
            get { return MarcadasMulta.ToString(); }
        }

        public int Servidas
        {
            get { return _servidas; }
        }

        public string ServidasStr
        {
            get { return Servidas.ToString(); }
        }

        public int ServidasMulta
        {
            get { return _servidasMulta; }
        }

        public string ServidasMultaStr
        {
            get { return ServidasMulta.ToString(); }
        }

        /// <summary>
        /// Marked minus consumed; for example, 10 Marcadas and 7 Servidas gives 3.
        /// </summary>
        public int PorServir
        {
            get { return Marcadas - Servidas; }
        }

        public string PorServirStr
        {
            get { return PorServir.ToString(); }
        }

        public int PorServirMulta
        {
            // Computed the same way, from the two Multa counters.
            get { return MarcadasMulta - ServidasMulta; }
        }

        public string PorServirMultaStr
        {
            get { return PorServirMulta.ToString(); }
        }


        private void IncMarcadas(int value)
        {
            _marcadas += value;
        }

        private void IncMarcadasMulta(int value)
        {
            _marcadasMulta += value;
        }

        private void IncServidas(int value)
        {
            _servidas += value;
        }

        private void IncServidasMulta(int value)
        {
            _servidasMulta += value;
        }

        internal void IncTotals(QuabeLor.Business.Produtos.Refeicoes.Refeicao rm)
        {
            // Marcadas and Servidas add the record's counts, while each Multa counter adds at most
            // 1 per record. A Multa record with 2 marked and 1 consumed adds 2 to Marcadas, 1 to
            // Servidas, 1 to MarcadasMulta and 1 to ServidasMulta.
            this.IncMarcadas(rm.RefeicoesMarcadas);
            this.IncServidas(rm.RefeicoesConsumidas);
            if (rm.IsMulta) this.IncMarcadasMulta(1);
            // ServidasMulta counts Multa records with any consumption, not how many meals were
            // consumed.
            if (rm.IsMulta && (rm.RefeicoesConsumidas > 0)) this.IncServidasMulta(1);
        }
    }
}
