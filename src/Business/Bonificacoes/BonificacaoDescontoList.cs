/*
 * Typed list of bonus-point discounts. CreateItem lets the base list build each loaded row as a
 * BonificacaoDesconto bound to the same database.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Bonificacoes
{
    /// <summary>
    /// Discounts bought with bonus points.
    /// </summary>
    public class BonificacaoDescontoList : tblBonificacaoDescontoList<BonificacaoDesconto>
    {
        public BonificacaoDescontoList(Sige3Database db)
            : base(db)
        {
        }

        protected override BonificacaoDesconto CreateItem(Sige3Database database)
        {
            return new BonificacaoDesconto(database);
        }
    }
}
