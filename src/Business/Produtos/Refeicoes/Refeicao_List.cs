/*
 * Loads meal bookings (Refeicao rows) by user, date, period, canteen, document or document line,
 * then narrows them in memory and sums their booked, consumed and balance counts. Most instance
 * Select methods clear the list, stop early on a null key, call a generated SelectRow query and
 * then attach products through FillProduto, which reads a product list cached in a static field
 * shared by all instances. Static factory methods wrap these loaders, many on
 * Sige3AppBase.Database rather than a passed database, and several remove rows afterwards by
 * iterating from the end so removals don't shift unvisited indexes.
 */
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using System;
using System.Collections.Generic;

namespace QuabeLor.Business.Produtos.Refeicoes
{
	public class RefeicaoList : tblRefeicaoList<Refeicao>, ItblRefeicaoMarcacaoList
	{
        /// <summary>
        /// Sentinel passed as the second product type to mean only one type; the four-argument
        /// overloads detect it by comparing with -1000 and send 0 to the query in its place.
        /// </summary>
        private const int SemTipo = -1000;
        /// <summary>
        /// Products of type Marcacao, loaded only while this field is still null, so every later
        /// FillProduto call in any RefeicaoList reuses the first result.
        /// </summary>
        private static ProdutoList produtoList;
        /// <summary>
        /// Backing value for Pages; the list itself does not use it when selecting rows.
        /// </summary>
        private int _Pages;

		public RefeicaoList(Sige3Database db) : base(db)
        {
        }

        protected override Refeicao CreateItem(Sige3Database database)
		{
			return new Refeicao(database);
		}
        public RefeicaoList Clone()
        {
            return (RefeicaoList)this.MemberwiseClone();
        }


        /// <summary>
        /// Returns the first row in list order with at least one booked meal, or null when none has
        /// any.
        /// </summary>
        public Refeicao GetFirstMarcadaLivre()
        {
            return Find(p => p.RefeicoesMarcadas > 0);
        }

        public int GetMarcadas()
        {
            int soma = 0;
            this.ForEach(p => soma += p.RefeicoesMarcadas);
            return soma;

        }

        /// <summary>
        /// A row qualifies only when its cancelled count exceeds its booked count: booked 2,
        /// cancelled 3 gives -1 and is returned, while booked 2, cancelled 2 gives 0 and is
        /// skipped.
        /// </summary>
        public Refeicao GetFirstAnuladaLivre()
        {
            foreach (Refeicao refeicao in this)
            {
                // Items are examined in order and the first qualifying one is returned; an empty
                // list or no qualifying item gives null.
                if ((refeicao.RefeicoesMarcadas - refeicao.RefeicoesAnuladas) >= 0)
                    continue;
                else
                    return refeicao;
            }
            return null;
        }

        public bool Contains(Refeicao item)
        {
            return this.IndexOf(item) != -1;
        }
        /// <summary>
        /// Builds a new List&lt;object&gt; on each read holding the same Refeicao references in the
        /// same order, so adding to or removing from the copy leaves this list unchanged.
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
            List<object> lst = new List<object>();
            for (int i = 0; i < this.Count; i++)
            {
                lst.Add(this[i]);
            }
            return lst;
        }


        /// <summary>
        /// Unlike the instance Select methods, FillProduto is not called here; ProdutoID 0 is
        /// passed to the query as given.
        /// </summary>
        public static RefeicaoList GetForConsumo(long UtilizadorID, DateTime Data, long RefeitorioID, long PeriodoID, long ProdutoID = 0)
        {
            RefeicaoList res = new RefeicaoList(Sige3AppBase.Database);
            res.SelectForConsumo(UtilizadorID, Data, RefeitorioID, PeriodoID, ProdutoID);
            return res;
        } 
        /// <summary>
        /// Queries all products (ProdutoID 0) and keeps only rows whose Saldo is at least quant:
        /// with quant 2, a row with Saldo 1 is dropped and one with Saldo 2 stays.
        /// </summary>
        public static RefeicaoList GetForConsumoTotal(long UtilizadorID, DateTime Data, long RefeitorioID, long PeriodoID, int quant)
        {
            RefeicaoList res = GetForConsumo(UtilizadorID, Data, RefeitorioID, PeriodoID, 0);
            res.RemoveAll(p => p.Saldo < quant);
            return res;
        }
        /// <summary>
        /// Hides the base SelectAll so a full load also attaches products; code holding the list
        /// through the base type calls the base version and skips FillProduto.
        /// </summary>
        public new void SelectAll()
        {
            base.SelectAll();
            FillProduto();
        }

        /// <summary>
        /// The product check on the line does not depend on the row, so when the line's product is
        /// missing or is neither Prolongamento3 nor Prolongamento4 every row is removed; otherwise
        /// only rows whose Data is absent from line.DiasUteis go. A null line gives null, not an
        /// empty list.
        /// </summary>
        public static RefeicaoList GetLogicalProlongamentos(DocumentoLinhaMarcacao line)
        {
            if (line == null)
                return null;
            RefeicaoList list = new RefeicaoList(line.Database);
            list.SelectByUtilizador(line.Utilizador,ProdutoTipos.Prolongamento3,ProdutoTipos.Prolongamento4);

            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (!(line.DocumentoLinha != null && line.DocumentoLinha.Produto != null && (line.DocumentoLinha.Produto.Tipo == ProdutoTipos.Prolongamento3 || line.DocumentoLinha.Produto.Tipo == ProdutoTipos.Prolongamento4)) || (line.DiasUteis.IndexOf(list[i].Data) == -1))
                    list.RemoveAt(i);
            }
            return list;
        }
        /// <summary>
        /// Queries Marcacao rows for _parent.ID on dt with 0 as second type; _parent must not be
        /// null, and no products are attached.
        /// </summary>
        internal static RefeicaoList GetPeriodoByUtilizadorData(Utilizador _parent, DateTime dt)
        {
            RefeicaoList list = new RefeicaoList(Sige3AppBase.Database);
            list.SelectRowByUtilizadorData(_parent.ID, dt, (int)ProdutoTipos.Marcacao, 0);
            return list;
        }
        /// <summary>
        /// Same filtering as GetLogicalProlongamentos but for a Marcacao line: a line of any other
        /// product empties the list, otherwise rows outside line.DiasUteis are dropped.
        /// </summary>
        public static RefeicaoList GetLogicalRefeicoes(DocumentoLinhaMarcacao line)
        {
            if (line == null)
                return null;
            RefeicaoList list = new RefeicaoList(line.Database);
            list.SelectByUtilizador(line.Utilizador);

            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (!(line.DocumentoLinha != null && line.DocumentoLinha.Produto != null && line.DocumentoLinha.Produto.Tipo == ProdutoTipos.Marcacao) || (line.DiasUteis.IndexOf(list[i].Data) == -1))
                    list.RemoveAt(i);
            }
            return list;
        }

        public void SelectByUtilizador(Utilizador ut)
        {
            // Loads only Marcacao rows by passing the SemTipo sentinel as the second type.
            SelectByUtilizador(ut, ProdutoTipos.Marcacao ,(ProdutoTipos)SemTipo);
        }

        /// <summary>
        /// The query gets a fixed second argument of 2; a null user leaves the list empty.
        /// </summary>
        public void SelectByUtilizadorRefeicaoParaAnular(Utilizador ut)
        {
            Clear();
            if (ut == null) return;
            SelectRowByUtilizadorRefeicaoParaAnular(ut.UtilizadorID, 2);
            FillProduto();
        }
        /// <summary>
        /// Queries by UtilizadorID, not ID; when tipo2 is the sentinel the query gets 0 in its
        /// place, otherwise both types are requested.
        /// </summary>
        public void SelectByUtilizador(Utilizador ut, ProdutoTipos tipo1, ProdutoTipos tipo2)
        {
            Clear();
            if (ut == null) return;
            if ((int)tipo2 == -1000)
                SelectRowByUtilizador(ut.UtilizadorID, (int)tipo1, 0);
            else
                SelectRowByUtilizador(ut.UtilizadorID, (int)tipo1, (int)tipo2);
            FillProduto();
        }
        public void SelectByUtilizadorOrderData(Utilizador ut)
        {
            Clear();
            if (ut == null) return;
            SelectRowByUtilizadorOrderData(ut.UtilizadorID);
            FillProduto();
        }

        public void SelectByUtilizadorData(ItblUtilizador ut, DateTime data)
        {
            SelectByUtilizadorData(ut, data, ProdutoTipos.Marcacao ,(ProdutoTipos)SemTipo);
        }
        /// <summary>
        /// Requests Prolongamento3 alone; Prolongamento4 rows are not loaded.
        /// </summary>
        public void SelectByUtilizadorDataProlongamento(ItblUtilizador ut, DateTime data)
        {
            SelectByUtilizadorData(ut, data, ProdutoTipos.Prolongamento3 ,(ProdutoTipos)SemTipo);
        }
        /// <summary>
        /// Same scheme as the Utilizador overload but for any ItblUtilizador; data is passed as
        /// given, time part included.
        /// </summary>
        public void SelectByUtilizadorData(ItblUtilizador ut, DateTime data, ProdutoTipos tipo1, ProdutoTipos tipo2)
        {
            Clear();
            if (ut == null) return;
            if ((int)tipo2 == -1000)
                SelectRowByUtilizadorData(ut.UtilizadorID, data, (int)tipo1, 0);
            else
                SelectRowByUtilizadorData(ut.UtilizadorID, data, (int)tipo1, (int)tipo2);
            FillProduto();
        }

        /// <summary>
        /// Uses the same date as both bounds of the range query.
        /// </summary>
        public void SelectByData(DateTime data)
        {
            Clear();
            SelectRowByDatas(data, data);
            FillProduto();
        }
        public void SelectByDatas(DateTime inicio,DateTime fim)
        {
            Clear();
            SelectRowByDatas(inicio, fim);
            FillProduto();
        }
        /// <summary>
        /// Filters on periodo.ProdPeriodoID, not periodo.ID.
        /// </summary>
        public void SelectByPeriodoData(Periodo periodo, DateTime data)
        {
            Clear();
            if (periodo == null) return;
            SelectRowByPeriodoData(periodo.ProdPeriodoID, data);
            FillProduto();
        }
        /// <summary>
        /// SelectByUtilizadorData already clears, loads Marcacao rows and fills products; rows from
        /// other periods are then removed by comparing periodo.ID with refPeriodo, and FillProduto
        /// runs again on the rows left.
        /// </summary>
        public void SelectByUtilizadorDataPeriodo(Utilizador ut, DateTime data, ItblRefeicaoPeriodo periodo)
        {
            Clear();
            if (ut == null) return;
            if (periodo == null) return;
            SelectByUtilizadorData(ut, data);
            for (int i = Count-1; i >= 0; i--)
                if (periodo.ID != this[i].refPeriodo)
                    RemoveAt(i);
            FillProduto();
        }

        /// <summary>
        /// Linear scan returning the first matching position; the loop stops once ix is set, and -1
        /// means absent.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int ix = -1;
            for(int i=0; i<Count && ix==-1; i++)
                if(this[i].ID == ID) ix = i;
            return ix;
        }
        /// <summary>
        /// Matches by ID, not reference: a different object with the same ID counts as present.
        /// </summary>
        public int IndexOf(Refeicao item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

       

        /// <summary>
        /// Returns the first row whose Data MioCompare.Dates reports as equal to data, or -1.
        /// </summary>
        public int IndexOfData(DateTime data)
        {
            for (int i = 0; i < this.Count; i++)
                if (MioCompare.Dates(data, this[i].Data) == 0)
                    return i;
            return -1;
        }
        /// <summary>
        /// The cache holds only Marcacao products, so rows loaded with Prolongamento types are
        /// matched against that same set.
        /// </summary>
        private void FillProduto()
        {
            if (produtoList == null)
            {
                produtoList = ProdutoList.SelectByTipo(Sige3AppBase.Database, ProdutoTipos.Marcacao);
            }
            foreach (var item in this)
            {
                item.FillProduto(produtoList);
            }
        }

       

        public int GetTotalMarcadas()
        {
            int res = 0;
            foreach (Refeicao refeicao in this)
            {
                res += refeicao.RefeicoesMarcadas;
            }
            return res;
        }
        /// <summary>
        /// Counts consumption only on rows that had a booking; consumption on rows with
        /// RefeicoesMarcadas 0 or less is summed by GetTotalConsumidasSemMarcacao, so the two
        /// totals split every row between them.
        /// </summary>
        public int GetTotalConsumidas()
        {
            int res = 0;
            foreach (Refeicao refeicao in this)
            {
                if (refeicao.RefeicoesMarcadas > 0)
                    res += refeicao.RefeicoesConsumidas;
            }
            return res;
        }
        public int GetTotalConsumidasSemMarcacao()
        {
            int res = 0;
            foreach (Refeicao refeicao in this)
            {
                if (refeicao.RefeicoesMarcadas <= 0)
                    res += refeicao.RefeicoesConsumidas;
            }
            return res;
        }
        /// <summary>
        /// Example: rows (booked 2, consumed 1) and (booked 0, consumed 1) give 2 - 1 = 1, because
        /// the second row's consumption is not subtracted.
        /// </summary>
        public int GetSaldo()
        {
            return GetTotalMarcadas() - GetTotalConsumidas();
        }

        /// <summary>
        /// line.DocumentoLinha must be set, since its ID is read without a check; no product
        /// filtering or FillProduto is applied.
        /// </summary>
        public static RefeicaoList Get(DocumentoLinhaMarcacao line)
        {
            if (line == null)
                return null; ;
            RefeicaoList list = new RefeicaoList(line.Database);
            list.SelectRowByDocumentoLinha(line.DocumentoLinha.ID);
            return list;
        }

        /// <summary>
        /// Rows whose Produto is null are kept; only rows with a known product other than
        /// Prolongamento3 or Prolongamento4 are removed.
        /// </summary>
        internal static RefeicaoList GetProlongamentos(DocumentoLinhaMarcacao line)
        {
            if (line == null)
                return null; ;
            RefeicaoList list = new RefeicaoList(line.Database);
            list.SelectRowByDocumentoLinha(line.DocumentoLinha.ID);
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if ((list[i].Produto != null) && (list[i].Produto.Tipo != ProdutoTipos.Prolongamento3 && list[i].Produto.Tipo != ProdutoTipos.Prolongamento4))
                    list.RemoveAt(i);
            }
            return list;
        }

        /// <summary>
        /// Keeps rows with no Produto and rows whose product is Marcacao.
        /// </summary>
        internal static RefeicaoList GetRefeicoes(DocumentoLinhaMarcacao line)
        {
            if (line == null)
                return null; ;
            RefeicaoList list = new RefeicaoList(line.Database);
            list.SelectRowByDocumentoLinha(line.DocumentoLinha.ID);
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if ((list[i].Produto != null) && (list[i].Produto.Tipo != ProdutoTipos.Marcacao ))
                    list.RemoveAt(i);
            }
            return list;
        }

        public static RefeicaoList SelectByUtilizador(Sige3Database db, Utilizador ut)
        {
            RefeicaoList list = new RefeicaoList(db);
            list.SelectByUtilizador(ut);
            return list;
        }
        public static RefeicaoList SelectByUtilizadorOrderData(Sige3Database db, Utilizador ut)
        {
            RefeicaoList list = new RefeicaoList(db);
            list.SelectByUtilizadorOrderData(ut);
            return list;
        }

        /// <summary>
        /// refeitorio and periodo are both dereferenced, so neither may be null.
        /// </summary>
        public static RefeicaoList GetByDataRefeitorioPeriodoRestricoes(DateTime data, QuabeLor.Business.Config.RedeSIGE.Refeitorios.Refeitorio refeitorio, Periodo periodo)
        {
            RefeicaoList list = new RefeicaoList(Sige3AppBase.Database);
            list.SelectRowByDataRefeitorioPeriodoRestricoes(data,refeitorio.ID, periodo.ID);
            return list;
        }

        public void SortByID()
        {
            Sort(CompareID);
        }
        /// <summary>
        /// Orders by descending ID: IDs 3, 7, 5 sort as 7, 5, 3.
        /// </summary>
        private int CompareID(Refeicao rm1, Refeicao rm2)
        {
            if (rm1.ID == rm2.ID) return 0;
            if (rm1.ID > rm2.ID) return -1;
            return 1;
        }

        public void GetUpdates(DateTime LastLoad)
        {
            base.GetUpdates(LastLoad);
        }


        /// <summary>
        /// Returns with an empty list when any argument is null; the rows kept are those whose
        /// IsValid accepts the period.
        /// </summary>
        internal void SelectBy(ItblUtilizador ut, DateTime data, ItblRefeitorio refeitorio, ItblRefeicaoPeriodo periodo)
        {
            Clear();
            if (ut == null) return;
            if (refeitorio == null) return;
            if (periodo == null) return;
            SelectByUtilizadorData(ut, data);
            for (int ix = Count - 1; ix >= 0; ix-- )
                if (!this[ix].IsValid(periodo))
                    RemoveAt(ix);

        }

        /// <summary>
        /// A null refeitorio or one with ID 0 returns without clearing, so earlier contents stay.
        /// The forward loop steps i back after RemoveAt so the row that moves into position i is
        /// still checked.
        /// </summary>
        public void SelectByUtilizadorDataRefeitorioPeriodo(ItblUtilizador ut, DateTime data, ItblRefeitorio refeitorio, ItblRefeicaoPeriodo periodo)
        {
            if (refeitorio == null || refeitorio.ID == 0)
                return;
            SelectByUtilizadorData(ut, data);

            for (int i = 0; i < Count; i++)
            {
                if ((this[i].refRefeitorio != refeitorio.ID) || (this[i].refPeriodo != periodo.ID))
                {
                    RemoveAt(i); i--;
                }
            }
        }

        /// <summary>
        /// A null produto removes every row, since the check treats it as a mismatch.
        /// </summary>
        internal static RefeicaoList GetByUtilizadorPeriodoProdutoData(Utilizador _parent, ItblRefeicaoPeriodo periodo, ItblProduto produto, DateTime data)
        {
            RefeicaoList list = new RefeicaoList(Sige3AppBase.Database);
            list.SelectByUtilizadorDataPeriodo(_parent, data, periodo);
            for (int ix = list.Count - 1; ix >= 0; ix--)
            {
                if (produto == null || list[ix].refProduto != produto.ID)
                    list.RemoveAt(ix);
            }
            return list;
        }

        internal static RefeicaoList GetByUtilizadorData(Utilizador _parent, DateTime dt)
        {
            RefeicaoList list = new RefeicaoList(Sige3AppBase.Database);
            list.SelectByUtilizadorData(_parent, dt);
            return list;
        }

        public bool Contains(long ID)
        {
            return IndexOfID(ID) >= 0;
        }

        public string ItemTypeName
        {
            get { return ItemType.Name; }
        }

        public Type ItemType
        {
            get { return typeof(Refeicao); }
        }

        public int Pages
        {
            get
            {
                return _Pages;
            }
            set
            {
                _Pages = value;
            }
        }

        /// <summary>
        /// Passes data.Date, so the time part of data is dropped before querying.
        /// </summary>
        public static RefeicaoList GetForMarcarAnular(long userid, long periodoid,DateTime data)
        {
            RefeicaoList rf = new RefeicaoList(Sige3AppBase.Database);
            rf.SelectRowByUtilizadorDataNotConsumo(userid, data.Date, periodoid);
            return rf;
        }

        /// <summary>
        /// Returns history rows in a RefeicaoHistoricoList, not a RefeicaoList; the time part of
        /// data is dropped.
        /// </summary>
        public static RefeicaoHistoricoList GetConsumos(long utilizadorID, DateTime data, long periodoID, long produtoID)
        {
            RefeicaoHistoricoList rf = new RefeicaoHistoricoList(Sige3AppBase.Database);
            rf.SelectRowByConsumos(utilizadorID, data.Date, periodoID, produtoID);
            return rf;
        }


        /// <summary>
        /// True as soon as one row books more than one meal; an empty list gives false.
        /// </summary>
        public bool GetRefeicoesMultiplas()
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].RefeicoesMarcadas > 1)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A null document yields an empty list rather than null, unlike Get.
        /// </summary>
        public static RefeicaoList GetByDocumento(ItblDocumento doc)
        {
            RefeicaoList rf = new RefeicaoList(Sige3AppBase.Database);
            if (doc == null)
                return rf;
            rf.SelectRowByDocumento(doc.DocumentoID);
            return rf;
        }

        /// <summary>
        /// Compares refUtilizador with p and returns the first matching index, or -1.
        /// </summary>
        internal int IndexOfUtilizador(long p)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].refUtilizador == p) return i;
            }
            return -1;
        }


        /// <summary>
        /// Both bounds are truncated to midnight before the query.
        /// </summary>
        public static RefeicaoList GetByUtilizadorDatas(long p, DateTime _datai, DateTime _dataf)
        {
            RefeicaoList list = new RefeicaoList(Sige3AppBase.Database);            
            list.SelectRowByUtilizadorDatas(p, _datai.Date.Date,_dataf.Date.Date);
            return list;
        }

        /// <summary>
        /// Joins DataRefeicao values, formatted by MioConv.DateToStr, with commas; a separator is
        /// added only once res already holds text, and an empty list gives an empty string.
        /// </summary>
        public string GetDatasAsString()
        {
            string res = "";
            for (int i = 0; i < this.Count; i++)
            {
                if (!string.IsNullOrEmpty(res))
                    res += ",";
                res += MioConv.DateToStr(this[i].DataRefeicao);
            }
            return res;
        }

        /// <summary>
        /// Ignores this list's contents and queries a fresh list; periodo must be a Periodo or null
        /// because of the cast, and null gives 0 since SelectByPeriodoData stops before loading.
        /// </summary>
        internal double GetMarcadasSaldo(ItblRefeicaoPeriodo periodo, DateTime data)
        {
            RefeicaoList rf = new RefeicaoList(Sige3AppBase.Database);
            rf.SelectByPeriodoData((Periodo)periodo, data);
            return rf.GetTotalMarcadas();
        }

        /// <summary>
        /// Same fresh query as GetMarcadasSaldo, returning booked minus consumed-with-booking for
        /// that period and date.
        /// </summary>
        internal double GetSaldo(ItblRefeicaoPeriodo periodo, DateTime data)
        {
            RefeicaoList rf = new RefeicaoList(Sige3AppBase.Database);
            rf.SelectByPeriodoData((Periodo)periodo, data);
            return rf.GetSaldo();
        }

    
        /// <summary>
        /// The canteen argument of the query is fixed at 0, and rows with Saldo 0 or less are
        /// dropped, so a row with Saldo 1 stays; ut, Periodo and Produto must not be null.
        /// </summary>
        internal static RefeicaoList GetParaAnulacao(Utilizador ut, DateTime Data, ItblRefeicaoPeriodo Periodo,ItblProduto Produto, int quant)
        {
            RefeicaoList rlist = new RefeicaoList(Sige3AppBase.Database);
            rlist.SelectRowByUtilizadorDataPeriodoRefeitorioProdutoParaAnular(ut.ID, Data, Periodo.ID, 0, Produto.ID);
            rlist.RemoveAll(p => p.Saldo <= 0);
            return rlist;
        }

        #region IRefeicaoList

        /// <summary>
        /// Matches by ID across the interface, so any IRefeicao whose ID is listed counts as
        /// contained.
        /// </summary>
        public bool Contains(QuabeLor.Business.Utilizadores.Refeicoes.IRefeicao item)
        {
            return this.Exists(p => p.ID == item.ID);
        }

        #endregion IRefeicaoList

        /// <summary>
        /// Same rule as the last step of GetParaAnulacao: only rows with positive Saldo remain.
        /// </summary>
        internal void FilterParaConsumir()
        {
            RemoveAll(p => p.Saldo <= 0);
        }

        /// <summary>
        /// Reverses the current order in place rather than sorting: after SortByID it gives
        /// ascending IDs.
        /// </summary>
        public void SortInverted()
        {
            Reverse();
        }
    }

    /// <summary>
    /// Holds a date with period and product keys; it has no behaviour of its own.
    /// </summary>
    public class ProdutoInfoRefeicao
    {
        public DateTime Data { get; set; }
        public long refPeriodo { get; set; }
        public long refProduto { get; set; }
    }
}
