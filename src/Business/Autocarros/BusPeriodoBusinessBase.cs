using System;
using QuabeLor.Business.Autocarros.Data;

namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// Rules of a bus period (the application's BusPeriodoBusiness derives from it).
    /// </summary>
    public class BusPeriodoBusinessBase
    {
        public BusPeriodoBusinessBase(ItblBusPeriodo parent)
        {
            _parent = parent;
        }

        public ItblBusPeriodo _parent { get; }

        /// <summary>
        /// A pass of the period may be sold from VendaInicio to VendaFim plus Tolerancia days
        /// (whole days).
        /// </summary>
        public BusVendaResult CanBuyPeriodo(DateTime data)
        {
            if (_parent == null)
                return BusVendaResult.PeriodoNull();
            if (data.Date < _parent.VendaInicio.Date || data.Date > _parent.VendaFim.Date.AddDays(Math.Max(0, _parent.Tolerancia)))
                return BusVendaResult.PeriodoInvalido();
            return BusVendaResult.Ok();
        }
    }
}
