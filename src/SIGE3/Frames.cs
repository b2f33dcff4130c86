/*
 * Converts meal-consumption results to and from pipe-separated text frames. ToFrame writes an ID,
 * a version, then the result code and fields in a fixed order. ToRefeicaoConsumoResult checks the
 * ID and version and passes the rest to RefeicaoConsumoResultFramed, whose constructor reads the
 * fields in the same order. A change to the field order or count must be made on both sides, and
 * the version changed so that old frames are rejected.
 */
using System;
using QuabeLor.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.ServerSIGE;
using QuabeLor.Business.Refeicoes;
using QuabeLor;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Sige3
{
    public static class Frames
    {
        #region RefeicaoConsumoResult
        static string RefeicaoConsumoResultFrameID
        {
            get { return "RefeicaoConsumoResult"; }
        }

        static string RefeicaoConsumoResultFrameVersion
        {
            get { return "3"; }
        }

        internal static string ToFrame(RefeicaoConsumoResult result)
        {
            // Resulting layout:
            // RefeicaoConsumoResult|3|code|utID|refeitorioID|periodoID|produtoID|Quantidade|Data,
            // where code is the integer value of result.Result.
            string res = RefeicaoConsumoResultFrameID + "|" + RefeicaoConsumoResultFrameVersion;
            res += "|" + ((int)result.Result).ToString();
            res += "|" + Frame.FromLong(result.utID);
            res += "|" + Frame.FromLong(result.refeitorioID);
            res += "|" + Frame.FromLong(result.periodoID);
            res += "|" + Frame.FromLong(result.produtoID);
            res += "|" + Frame.FromInt(result.Quantidade);
            res += "|" + Frame.FromDate(result.Data);
            return res;
        }

        /// <summary>
        /// Frame.Extract takes frame by ref, so each call removes the leading token. After the two
        /// checks, frame holds only the fields. A wrong ID or version throws.
        /// </summary>
        internal static RefeicaoConsumoResult ToRefeicaoConsumoResult(string frame)
        {
            string id = Frame.Extract(ref frame, '|');
            if (id != RefeicaoConsumoResultFrameID)
                throw new Exception(RefeicaoConsumoResultFrameID + " frame out of version.");
            id = Frame.Extract(ref frame, '|');
            if (id != RefeicaoConsumoResultFrameVersion)
                throw new Exception(RefeicaoConsumoResultFrameID + " frame out of version.");

            return new RefeicaoConsumoResultFramed(frame);
        }
        #endregion
    }



    public class RefeicaoConsumoResultFramed : RefeicaoConsumoResult
    {
        /// <summary>
        /// Reads the fields in the order ToFrame writes them; each Frame.To call consumes one token
        /// from frame.
        /// </summary>
        public RefeicaoConsumoResultFramed(string frame)
            : base()
        {
            this._result = (RefeicaoConsumoResult.Results)Frame.ToInt(ref frame, '|');
            this.utID = Frame.ToLong(ref frame, '|');
            this.refeitorioID = Frame.ToLong(ref frame, '|');
            this.periodoID = Frame.ToLong(ref frame, '|');
            this.produtoID = Frame.ToLong(ref frame, '|');
            this.Quantidade = Frame.ToInt(ref frame, '|');
            this.Data = Frame.ToDate(ref frame, '|');
         }
    }
}
