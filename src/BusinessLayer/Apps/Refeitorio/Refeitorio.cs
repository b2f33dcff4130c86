/*
 * Static entry point that builds the meal statistics for a period and date by delegating to
 * StatsMain.ActualizaTotais.
 */
using System;
using QuabeLor.Business.Produtos.Refeicoes;

namespace QuabeLor.BusinessLayer.Apps.Refeitorio
{
    public class Refeitorio
    {
        public static StatsMain GetStatsMain(Periodo periodo, DateTime data)
        {
            return StatsMain.ActualizaTotais(periodo, data);
        }
    }
}
