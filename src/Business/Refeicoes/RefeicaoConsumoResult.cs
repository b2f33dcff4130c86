using System;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// Outcome of consuming (or testing the consumption of) a meal at a canteen: the code and the
    /// user, canteen, period, product, quantity and date it concerns. SIGE3/Frames.cs sends it
    /// between the canteen terminals and the server.
    /// </summary>
    [Serializable]
    public class RefeicaoConsumoResult : ResultBase<RefeicaoConsumoResult.Results>
    {
        public enum Results
        {
            Ok,
            RefeitorioNull,
            UtilizadorNull,
            PeridoNull,
            ForaDeTurno,
            NaoTemRefeicaoMarcada,
            AcessoNegado,
            ErroRegisto,
        }

        public long utID;
        public long refeitorioID;
        public long periodoID;
        public long produtoID;
        public int Quantidade;
        public DateTime Data;

        /// <summary>
        /// For a result read back from a frame, which sets every field itself.
        /// </summary>
        protected RefeicaoConsumoResult()
            : base(Results.Ok)
        {
        }

        private RefeicaoConsumoResult(Results result, Utilizador ut, long refeitorioID)
            : base(result)
        {
            this.utID = ut == null ? 0 : ut.ID;
            this.refeitorioID = refeitorioID;
        }

        /// <summary>
        /// The meal consumed (or that can be consumed, in a test).
        /// </summary>
        public static RefeicaoConsumoResult Ok(Utilizador ut, long refeitorioID, long periodoID, long produtoID, int quantidade, DateTime data)
        {
            RefeicaoConsumoResult r = new RefeicaoConsumoResult(Results.Ok, ut, refeitorioID);
            r.periodoID = periodoID;
            r.produtoID = produtoID;
            r.Quantidade = quantidade;
            r.Data = data;
            return r;
        }

        /// <summary>
        /// The user may not enter the canteen.
        /// </summary>
        public static RefeicaoConsumoResult AcessoNegado(Utilizador ut, long refeitorioID)
        {
            return new RefeicaoConsumoResult(Results.AcessoNegado, ut, refeitorioID);
        }

        /// <summary>
        /// The consumption could not be written.
        /// </summary>
        public static RefeicaoConsumoResult ErroRegisto(Utilizador ut, long refeitorioID)
        {
            return new RefeicaoConsumoResult(Results.ErroRegisto, ut, refeitorioID);
        }

        public static RefeicaoConsumoResult RefeitorioNull(Utilizador ut, long refeitorioID)
        {
            return new RefeicaoConsumoResult(Results.RefeitorioNull, ut, refeitorioID);
        }

        public static RefeicaoConsumoResult UtilizadorNull(long refeitorioID)
        {
            return new RefeicaoConsumoResult(Results.UtilizadorNull, null, refeitorioID);
        }

        public static RefeicaoConsumoResult PeridoNull(Utilizador ut, long refeitorioID)
        {
            return new RefeicaoConsumoResult(Results.PeridoNull, ut, refeitorioID);
        }

        public static RefeicaoConsumoResult ForaDeTurno(Utilizador ut, long refeitorioID)
        {
            return new RefeicaoConsumoResult(Results.ForaDeTurno, ut, refeitorioID);
        }

        public static RefeicaoConsumoResult NaoTemRefeicaoMarcada(Utilizador ut, long refeitorioID)
        {
            return new RefeicaoConsumoResult(Results.NaoTemRefeicaoMarcada, ut, refeitorioID);
        }
    }
}
