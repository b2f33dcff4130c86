/*
 * A typed list of holidays with lookups by ID and by date. Static helpers load either all holidays
 * or the holidays of one date. IsFeriado reads a static list that GetAll loads on first use and
 * keeps afterwards. AsDateList, SelectAllOrderByDataDesc, SelectAll and SelectByData run a fresh
 * query on every call.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Feriados
{
    public class FeriadoList : QuabeLor.Data.Sige3.corFeriadoList<Feriado>
    {
        public FeriadoList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

        /// <summary>
        /// The base list calls this to build each item it loads, so every item gets Feriado's
        /// defaults and validation.
        /// </summary>
        protected override Feriado CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new Feriado(database);
        }

        public new FeriadoList Clone() { return (FeriadoList)this.MemberwiseClone(); }

        public bool Contains(Feriado item) { return (this.IndexOf(item) != -1); }

        public int IndexOfID(long ID)
        {
            int index = -1;
            // The index == -1 condition stops the loop at the first match, so duplicate IDs return
            // the lowest index. An empty list gives -1.
            for (int i = 0; i < this.Count && (index == -1); i++) if (this[i].FeriadoID == ID) index = i;
            return index;
        }
        public int IndexOf(Feriado item)
        {
            if (item == null) return -1;
            return IndexOfID(item.FeriadoID);
        }
        /// <summary>
        /// Uses MioCompare.Dates and treats a zero result as a match. Returns the first matching
        /// position, or -1.
        /// </summary>
        public int IndexOfData(DateTime data)
        {
            for (int i = 0; i < this.Count; i++)
                if (QuabeLor.MioCompare.Dates(data, this[i].Data) == 0) return i;
            return -1;
        }

        /// <summary>
        /// GetAll fills this once and nothing in this class resets it, so later changes to holidays
        /// in the database are not seen through IsFeriado.
        /// </summary>
        private static FeriadoList _list;
        private static FeriadoList list { get { return GetAll(); } }
        private static FeriadoList GetAll()
        {
            if (_list != null) return _list;
            _list = new FeriadoList(Sige3AppBase.Database);
            _list.SelectAll();
            return _list;
        }
        /// <summary>
        /// Em alguns sitios esta rotina é chamada em demasia por isso 
        /// tem aqui esta variável para ampartar isto. Serve para reduzir a quantidade 
        /// de queries à BD
        /// </summary>
        public static bool IsFeriado(DateTime data) { return list.IndexOfData(data) > -1; }

        public static List<DateTime> AsDateList()
        {
            QuabeLor.Business.Feriados.FeriadoList feriados = new QuabeLor.Business.Feriados.FeriadoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            feriados.SelectAll();
            List<DateTime> datas = new List<DateTime>();
            foreach (QuabeLor.Business.Feriados.Feriado feriado in feriados) datas.Add(feriado.Data);
            return datas;
        }

        public static FeriadoList SelectAllOrderByDataDesc()
        {
            FeriadoList lista = new FeriadoList(Sige3AppBase.Database);
            lista.SelectRowAllOrderByDataDesc();
            return lista;
        }

        /// <summary>
        /// Takes the database explicitly, unlike the other static helpers, which use
        /// Sige3AppBase.Database.
        /// </summary>
        public static FeriadoList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
        {
            FeriadoList list = new FeriadoList(db);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// Obter uma lista de feriados de um determinada data. Deve ser sempre esperada uma lista,
        /// mas nunca mais que 1 elemento.
        /// </summary>
        public static FeriadoList SelectByData(DateTime data)
        {
            FeriadoList lista = new FeriadoList(Sige3AppBase.Database);
            lista.SelectRowByDate(data);
            return lista;
        }
    }
}
