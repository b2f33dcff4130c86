using System;

namespace QuabeLor
{
    /// <summary>
    /// A period between two dates, both included.
    /// </summary>
    public class DatePeriod
    {
        public DatePeriod(DateTime inicio, DateTime fim)
        {
            Inicio = inicio;
            Fim = fim;
        }

        /// <summary>
        /// A whole month: from the first day at 00:00:00 to the last day at 23:59:59.
        /// </summary>
        public DatePeriod(int ano, int mes)
        {
            Inicio = new DateTime(ano, mes, 1);
            Fim = Inicio.AddMonths(1).AddSeconds(-1);
        }

        public DateTime Inicio { get; set; }

        public DateTime Fim { get; set; }

        /// <summary>
        /// True when the day of data is between the days of Inicio and Fim (both included).
        /// </summary>
        public bool IsIn(DateTime data)
        {
            return data.Date >= Inicio.Date && data.Date <= Fim.Date;
        }
    }
}
