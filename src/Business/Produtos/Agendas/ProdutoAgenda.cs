using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using System;

namespace QuabeLor.Business.Produtos.Agendas
{
    /// <summary>
    /// A time window in which a product can be sold: one day, a date range, some weekdays, or hours
    /// on some weekdays.
    /// </summary>
    public class ProdutoAgenda : tblProdutoAgenda
    {
        public ProdutoAgenda(Sige3Database db)
            : base(db)
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new ProdutoAgendaList(Database);
        }

        public new ProdutoAgendaTipos Tipo
        {
            get { return (ProdutoAgendaTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        /// <summary>
        /// True when the window is open on the date's weekday.
        /// </summary>
        public bool CheckDiaSemana(DateTime data)
        {
            switch (data.DayOfWeek)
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
    }
}
