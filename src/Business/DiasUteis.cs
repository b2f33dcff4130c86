using System;
using System.Collections.Generic;

namespace QuabeLor.Business
{
    /// <summary>
    /// The working days of a period: every day from Inicio to Fim (both included) that the week
    /// mask turns on and that is neither a holiday nor inside a vacation period. A missing part
    /// (null) filters nothing; no period gives no days.
    /// </summary>
    public class DiasUteis : List<DateTime>
    {
        public DiasUteis(DatePeriod periodo, WeekBool week, List<DateTime> feriados, List<DatePeriod> ferias)
        {
            if (periodo == null)
                return;
            for (DateTime dia = periodo.Inicio.Date; dia <= periodo.Fim.Date; dia = dia.AddDays(1))
            {
                if (week != null && !week.IsOn(dia))
                    continue;
                if (feriados != null && feriados.Exists(f => f.Date == dia))
                    continue;
                if (ferias != null && ferias.Exists(f => f.Inicio.Date <= dia && dia <= f.Fim.Date))
                    continue;
                Add(dia);
            }
        }
    }
}
