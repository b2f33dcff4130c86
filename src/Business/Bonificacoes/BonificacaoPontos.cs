using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Bonificacoes
{
    /// <summary>
    /// Points of a bonus (ID is the bonus): the points a product earns, the points a document line
    /// gave, or a user's balance of a bonus until a date (Validade).
    /// </summary>
    public class BonificacaoPontos : tblBonificacaoPontos
    {
        public BonificacaoPontos(Sige3Database db)
            : base(db)
        {
        }
    }
}
