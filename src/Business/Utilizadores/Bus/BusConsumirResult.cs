using QuabeLor.Business.ControloAcessos;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Utilizadores.Bus
{
    /// <summary>
    /// Outcome of a boarding or exit on a bus: the user, the direction, the garage access point
    /// (when the bus is at the garage) and the trip log row written.
    /// </summary>
    public class BusConsumirResult : ResultBase<BusConsumirResult.Results>
    {
        public enum Results
        {
            Ok,
            OkTolerancia,
            UtilizadorSuspenso,
            JaEstaDentro,
            SemCompraEfectuada,
            NegadoSemCompraEfectuada,
            SemViagemValida,
            NegadoSemViagemValida,
            ErroParagem,
            NegadoErroParagem,
            SemZonaConfigurada,
            ZonaSemParagens,
            NaoTemPermisaoEscola
        }

        public BusConsumirResult(Results result) : base(result) { }

        public BusConsumirResult(Results result, Utilizador ut, AccessTypes tipo, AcessoPonto garagem)
            : this(result, ut, tipo, garagem, "", 0) { }

        public BusConsumirResult(Results result, Utilizador ut, AccessTypes tipo, AcessoPonto garagem, long logBusID)
            : this(result, ut, tipo, garagem, "", logBusID) { }

        public BusConsumirResult(Results result, Utilizador ut, AccessTypes tipo, long logBusID)
            : this(result, ut, tipo, null, "", logBusID) { }

        public BusConsumirResult(Results result, Utilizador ut, AccessTypes tipo, AcessoPonto garagem, string motivo, long logBusID)
            : base(result, motivo)
        {
            Utilizador = ut;
            Tipo = tipo;
            GaragemAutocarro = garagem;
            LogBusID = logBusID;
        }

        public Utilizador Utilizador { get; private set; }
        public AccessTypes Tipo { get; private set; }
        public AcessoPonto GaragemAutocarro { get; private set; }
        public long LogBusID { get; private set; }

        /// <summary>
        /// Boarding allowed (also within the tolerance period).
        /// </summary>
        public bool Ok
        {
            get { return IsOk(); }
        }

        public override bool IsOk()
        {
            return Result == Results.Ok || Result == Results.OkTolerancia;
        }

        /// <summary>
        /// The text of a code, as the trip log records it.
        /// </summary>
        public static string GetErrorMsg(Results result)
        {
            return Frase(result.ToString());
        }

        /// <summary>
        /// The refused form of a code (ErroParagem gives NegadoErroParagem); codes with no refused
        /// form stay as they are.
        /// </summary>
        public static Results Negado(Results result)
        {
            switch (result)
            {
                case Results.ErroParagem: return Results.NegadoErroParagem;
                case Results.SemViagemValida: return Results.NegadoSemViagemValida;
                case Results.SemCompraEfectuada: return Results.NegadoSemCompraEfectuada;
                default: return result;
            }
        }
    }
}
