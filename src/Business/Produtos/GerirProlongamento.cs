/*
 * Loads the rows for one date and drops any whose user has a sibling still in class near the row's
 * HoraSaida. GetByDataHoraInicioTolerancia selects the rows, then calls HasIrmaosEmAulas on each
 * one and removes those that return true. For rows that are kept, that call may also fill
 * FimAulaIrmao and overwrite Tempo. RemoveProlongamentosPagos is a separate, later step that drops
 * rows whose user appears in the RefeicaoList for the same day.
 */
using System;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Produtos.Refeicoes;

namespace QuabeLor.Business.Produtos
{
    public class GerirProlongamento : QuabeLor.Data.Sige3.tblGerirProlongamento
    {
        public string DataAsStr { get { return MioConv.DateToStr(Data, ""); } }
        /// <summary>
        /// Only HasIrmaosEmAulas sets this, and only in its second branch, so on most rows it stays
        /// null.
        /// </summary>
        public string FimAulaIrmao { get; set; }

        public GerirProlongamento() : base(Sige3AppBase.Database) { }

        /// <summary>
        /// Returns true when the latest end time among the user's siblings, plus tolerancia
        /// minutes, reaches HoraSaida. For example, a sibling ends at 17:00, tolerancia is 15 and
        /// HoraSaida is 17:10: 17:15 &gt;= 17:10, so the method returns true. It runs one sibling
        /// query, then one database call per sibling.
        /// </summary>
        internal bool HasIrmaosEmAulas(DateTime data, int tolerancia)
        {
            Utilizadores.UtilizadorFiliacaoIrmaoList ir = new Utilizadores.UtilizadorFiliacaoIrmaoList(Sige3AppBase.Database);

            ir.SelectRowByUtilizador(this.refutilizador);
            if (ir.Count == 0) return false;

            // 1900-01-01 is the sentinel for no time found. It is also passed to MioConv.ToTime as
            // the second argument, and the check after the loop compares against it.
            DateTime ultimafim = new DateTime(1900, 1, 1);

            foreach (Utilizadores.UtilizadorFiliacaoIrmao ui in ir)
            {
                long utilizadorirmao = ui.GetIrmao(this.refutilizador);

                object o = Sige3AppBase.Database.PropertiesProvider.GetMaxHoraUtilizador(data, utilizadorirmao);
                // Null, DBNull and empty strings are skipped so that they never count toward the
                // maximum. The cast below assumes any other value is a string.
                if (o == null || o == DBNull.Value) continue;
                if (string.IsNullOrEmpty((string)o)) continue;

                DateTime d = MioConv.ToTime((string)o, new DateTime(1900, 1, 1));

                if (d > ultimafim) ultimafim = d;
            }

            // Every sibling was skipped or gave the sentinel, so there is no end time to compare
            // against.
            if (ultimafim == new DateTime(1900, 1, 1)) return false;

            DateTime fimaulanormal = MioConv.ToTime(this.FimAula, new DateTime(1900, 1, 1));
            DateTime horasaida = MioConv.ToTime(this.HoraSaida, new DateTime(1900, 1, 1));
            
            if (ultimafim.AddMinutes(tolerancia) >= horasaida)
            {
                return true;
            }
           
            // The row is kept, but when the sibling ends at or after FimAula, the gap from the
            // sibling's end to HoraSaida becomes Tempo. Example: FimAula 16:00, sibling 16:30,
            // HoraSaida 18:00, tolerancia 10. 16:40 < 18:00, so the row is kept; 16:00 <= 16:30,
            // so the gap is 90 minutes, written as the time 01:30.
            if (fimaulanormal <= ultimafim)
            {
                TimeSpan ts = horasaida - ultimafim;
                this.FimAulaIrmao = MioConv.TimeToStr(ultimafim);
                this.Tempo = MioConv.TimeToStr(new DateTime(1900, 1, 1).AddMinutes(ts.TotalMinutes));
            }

            return false;

        }
    }

    public class GerirProlongamentoList : QuabeLor.Data.Sige3.tblGerirProlongamentoList<GerirProlongamento>, QuabeLor.Data.IDBEntityListBase, QuabeLor.Data.IWebList, QuabeLor.Data.IWebObject
    {
        public GerirProlongamentoList() : base(Sige3AppBase.Database) { }

        /// <summary>
        /// The order matters: HasIrmaosEmAulas needs the loaded rows, and it receives the same data
        /// and tolerancia that were used for the select.
        /// </summary>
        public static GerirProlongamentoList GetByDataHoraInicioTolerancia(DateTime data, int tolerancia, DateTime horainicio)
        {
            GerirProlongamentoList prl = new GerirProlongamentoList();

            prl.SelectByData(data, tolerancia, horainicio);

            prl.RemoveAll(p => p.HasIrmaosEmAulas(data, tolerancia));

            return prl;
        }

        protected override GerirProlongamento CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new GerirProlongamento();
        }

        public bool Contains(long ID)
        {
            return false;
        }

        public int IndexOfID(long ID)
        {
            return -1;
        }

       
        public void SelectAll()
        {
            
        }

        public void SelectAllIncludingDeleteds()
        {
           
        }

        public string ItemTypeName { get { return base.ItemType.Name; } }

        public void Sort<J>(Func<string, J> propertyGetter) where J : class, QuabeLor.Data.IDBEntityBase
        {
            
        }

        public void Sort(string propertyName)
        {
            
        }

        /// <summary>
        /// Only the date part of data is used. The loop runs backwards so that RemoveAt never
        /// shifts an index that has not been visited yet.
        /// </summary>
        public void RemoveProlongamentosPagos(DateTime data)
        {
            RefeicaoList rl = new RefeicaoList(Sige3AppBase.Database);

            rl.SelectRowByProlongamentosDatas(data.Date);

            for (int t = this.Count - 1; t >= 0; t--)
            {
                if (rl.IndexOfUtilizador(this[t].refutilizador) != -1)
                    this.RemoveAt(t);
            }
        }
    }
}
