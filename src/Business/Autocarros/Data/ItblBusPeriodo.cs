using System;

namespace QuabeLor.Business.Autocarros.Data
{
    /// <summary>
    /// A validity period of bus passes (a month, a term...): when the pass is valid, when it may be
    /// sold (plus Tolerancia days), and the period that must have been bought before it.
    /// </summary>
    public interface ItblBusPeriodo
    {
        long ID { get; }
        string Nome { get; }
        DateTime Inicio { get; }
        DateTime Fim { get; }
        DateTime VendaInicio { get; }
        DateTime VendaFim { get; }
        int Tolerancia { get; }
        bool ExigeProcedencia { get; }
        long refProcedencia { get; }
        BusPeriodoBusinessBase GetBusiness();
    }
}
