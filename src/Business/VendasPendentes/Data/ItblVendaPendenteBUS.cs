using System;

namespace QuabeLor.Business.VendasPendentes.Data
{
    /// <summary>
    /// A bus pass or ticket bought (the trips a user can take): for whom, from which document
    /// line, in which zone, when valid and how many trips.
    /// </summary>
    public interface ItblVendaPendenteBUS
    {
        long refDocumentoLinha { get; set; }
        long refUtilizador { get; set; }
        long refBusZona { get; set; }
        DateTime Inicio { get; set; }
        DateTime Fim { get; set; }
        bool InicioActivo { get; set; }
        bool FimActivo { get; set; }
        bool QuantInfinta { get; set; }
        int Tolerancia { get; set; }
        double Quant { get; set; }
        long Insert();
    }
}
