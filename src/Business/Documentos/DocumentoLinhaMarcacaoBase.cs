using System;
using QuabeLor.Business.Autocarros.Data;
using QuabeLor.Business.Documentos.Integracoes;

namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// The booking a sales line carries (meals or other days booked for a user): the user, the
    /// meal period, the first and last day, the weekdays and whether it was booked
    /// automatically. The values live in the line's own columns. The application's subclass
    /// gives the bus objects a line can refer to.
    /// </summary>
    [Serializable]
    public abstract class DocumentoLinhaMarcacaoBase
    {
        protected DocumentoLinha _parent;

        protected DocumentoLinhaMarcacaoBase(DocumentoLinha parent)
        {
            _parent = parent;
        }

        public ItblDocumentoLinha DocumentoLinha
        {
            get { return _parent; }
        }

        /// <summary>
        /// The line carries a booking (set once its first day is given).
        /// </summary>
        public bool Active
        {
            get { return _parent.MarcacaoActiva; }
            set { _parent.MarcacaoActiva = value; }
        }

        public long refUtilizador
        {
            get { return _parent.refUtilizador; }
            set { _parent.refUtilizador = value; }
        }

        public long refPeriodo
        {
            get { return _parent.refPeriodo; }
            set { _parent.refPeriodo = value; }
        }

        public long refRefeitorio
        {
            get { return _parent.refRefeitorio; }
            set { _parent.refRefeitorio = value; }
        }

        public DateTime Inicio
        {
            get { return _parent.MarcacaoInicio; }
            set
            {
                _parent.MarcacaoInicio = value;
                _parent.MarcacaoActiva = value.Year >= 1900;
            }
        }

        public DateTime Fim
        {
            get { return _parent.MarcacaoFim; }
            set { _parent.MarcacaoFim = value; }
        }

        /// <summary>
        /// The weekdays booked; every day when none was chosen.
        /// </summary>
        public WeekBool Week
        {
            get
            {
                int m = _parent.MarcacaoSemana;
                if (m == 0) return new WeekBool(true, true, true, true, true, true, true);
                Func<DayOfWeek, bool> on = d => (m & (1 << (int)d)) != 0;
                return new WeekBool(on(DayOfWeek.Monday), on(DayOfWeek.Tuesday), on(DayOfWeek.Wednesday), on(DayOfWeek.Thursday), on(DayOfWeek.Friday), on(DayOfWeek.Saturday), on(DayOfWeek.Sunday));
            }
            set
            {
                int m = 0;
                if (value != null)
                    foreach (DayOfWeek d in Enum.GetValues(typeof(DayOfWeek)))
                        if (value[d]) m |= 1 << (int)d;
                _parent.MarcacaoSemana = m;
            }
        }

        public bool MarcacaoAutomatica
        {
            get { return _parent.MarcacaoAutomatica; }
            set { _parent.MarcacaoAutomatica = value; }
        }

        /// <summary>
        /// A booking must have its range in order: the last day not before the first.
        /// </summary>
        public virtual IntegracaoResult CanIntegar()
        {
            if (Active && Fim.Year >= 1900 && Fim.Date < Inicio.Date)
                return IntegracaoResult.Linha_MarcacaoQuantidadeErrada();
            return IntegracaoResult.Ok();
        }

        public abstract ItblBusPasse NewBusPasse();

        public abstract ItblBusPeriodo NewBusPeriodo();

        public abstract ItblBusZona NewBusZona();
    }
}
