using System;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// A user's request to eat a meal at one of some canteens, in a meal period, at a time: finds
    /// a booking with enough meals left for it and, when asked, records the consumption.
    /// </summary>
    public class RefeicaoConsumoRequest
    {
        private readonly Utilizador _ut;
        private readonly DateTime _data;
        private readonly ItblRefeitorioList _refeitorios;
        private readonly Periodo _periodo;

        public RefeicaoConsumoRequest(Utilizador ut, DateTime data, ItblRefeitorioList refeitorios, Periodo periodo)
        {
            _ut = ut;
            _data = data;
            _refeitorios = refeitorios;
            _periodo = periodo;
        }

        /// <summary>
        /// Checks, in this order, canteen, user and period, the access refusal (testaAcesso true
        /// means the user may not enter), the shift (with testaTurno, the time must fall in the
        /// given shift), then takes the first booking of the product (any product when none is
        /// given) in one of the canteens whose balance covers quant. With registaConsumo the
        /// consumption is written; without it the call only tests.
        /// </summary>
        public RefeicaoConsumoResult Consumir(int quant, bool registaConsumo, bool testaAcesso, ItblRefeicaoTurno turno, bool testaTurno, IRefeicaoTag tag, ItblProduto produto, ItblCartao cartao)
        {
            long refeitorioID = 0;
            if (_refeitorios != null)
                foreach (ItblRefeitorio r in _refeitorios)
                {
                    refeitorioID = r.ID;
                    break;
                }
            if (refeitorioID == 0)
                return RefeicaoConsumoResult.RefeitorioNull(_ut, 0);
            if (_ut == null)
                return RefeicaoConsumoResult.UtilizadorNull(refeitorioID);
            if (_periodo == null)
                return RefeicaoConsumoResult.PeridoNull(_ut, refeitorioID);
            if (testaAcesso)
                return RefeicaoConsumoResult.AcessoNegado(_ut, refeitorioID);
            if (testaTurno && turno != null)
            {
                ProdTurno actual = ProdTurno.GetByDate(_data);
                if (actual == null || actual.ID != turno.ID)
                    return RefeicaoConsumoResult.ForaDeTurno(_ut, refeitorioID);
            }

            Refeicao marcada = null;
            foreach (ItblRefeitorio r in _refeitorios)
            {
                RefeicaoList l = RefeicaoList.GetForConsumo(_ut.ID, _data, r.ID, _periodo.ID, produto == null ? 0 : produto.ID);
                l.RemoveAll(p => p.Saldo < quant);
                if (l.Count > 0)
                {
                    marcada = l[0];
                    break;
                }
            }
            if (marcada == null)
                return RefeicaoConsumoResult.NaoTemRefeicaoMarcada(_ut, refeitorioID);

            if (registaConsumo && Refeicao.AddConsumo(Sige3AppBase.Database, marcada, _ut, _data, marcada.Refeitorio, _periodo, marcada.Produto, quant) == null)
                return RefeicaoConsumoResult.ErroRegisto(_ut, marcada.refRefeitorio);

            return RefeicaoConsumoResult.Ok(_ut, marcada.refRefeitorio, _periodo.ID, marcada.refProduto, quant, _data);
        }
    }
}
