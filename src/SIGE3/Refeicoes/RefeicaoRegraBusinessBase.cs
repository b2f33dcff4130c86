using System;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Refeicoes;

namespace QuabeLor.Sige3.Refeicoes
{
    /// <summary>
    /// Applies a booking rule to a meal date. Each window closes a number of days before the
    /// meal at a time of day: booking without a fine until the SemMulta limit, then, when
    /// active, booking with a fine until the ComMulta limit; cancelling, when active, until the
    /// Cancelar limit. Operators allowed to book and cancel regardless of the rules pass always.
    /// </summary>
    public class RefeicaoRegraBusinessBase
    {
        public enum CanSellResults
        {
            Ok,
            OkComMulta,
            ForaDePrazo,
        }

        private readonly RefeicaoRegra _regra;

        public RefeicaoRegraBusinessBase(RefeicaoRegra regra)
        {
            _regra = regra;
        }

        /// <summary>
        /// The last moment of a window for a meal on the given date: dias days before it, at the
        /// time of day of hora.
        /// </summary>
        private static DateTime Limite(DateTime data, int dias, DateTime hora)
        {
            return data.Date.AddDays(-dias).Add(hora.TimeOfDay);
        }

        /// <summary>
        /// True when booking the meal at the given moment is past the fine-free window but still
        /// inside the window with a fine.
        /// </summary>
        public bool IsMulta(DateTime data, DateTime agora)
        {
            if (agora <= Limite(data, _regra.SemMultaDias, _regra.SemMultaHora))
                return false;
            return _regra.ComMultaActivo && agora <= Limite(data, _regra.ComMultaDias, _regra.ComMultaHora);
        }

        /// <summary>
        /// True when the meal can no longer be booked at the given moment, with or without a fine.
        /// </summary>
        public bool IsForaDePrazo(DateTime data, DateTime agora)
        {
            return agora > Limite(data, _regra.SemMultaDias, _regra.SemMultaHora) && !IsMulta(data, agora);
        }

        /// <summary>
        /// Checks the booking of the meal now against the rule's windows.
        /// </summary>
        public CanSellResults CanSell(ProdutoRefeicao refeicao, double quant, ISellSession sell, ItblRefeitorioList refeitorios)
        {
            if (_regra.MarcarRefeicoesEDesmarcarSemTerEmContaAsRegras)
                return CanSellResults.Ok;

            DateTime agora = _regra.Now;
            if (IsForaDePrazo(refeicao.Data, agora))
                return CanSellResults.ForaDePrazo;
            if (IsMulta(refeicao.Data, agora))
                return CanSellResults.OkComMulta;
            return CanSellResults.Ok;
        }

        /// <summary>
        /// Checks the cancellation now of a meal of the given date.
        /// </summary>
        public RefeicaoAnulacaoResult CanCancel(DateTime data)
        {
            if (_regra.MarcarRefeicoesEDesmarcarSemTerEmContaAsRegras)
                return RefeicaoAnulacaoResult.Ok();
            if (!_regra.CancelarActivo)
                return RefeicaoAnulacaoResult.CancelarInactivo();
            if (_regra.Now > Limite(data, _regra.CancelarDias, _regra.CancelarHora))
                return RefeicaoAnulacaoResult.ForaDePrazo();
            return RefeicaoAnulacaoResult.Ok();
        }
    }
}
