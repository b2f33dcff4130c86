using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Planos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Produtos.Retencoes
{
    /// <summary>
    /// A withholding-tax rate (name and percentage) that a product's sales carry.
    /// </summary>
    public class RetencaoFonte : tblRetencaoFonte
    {
        public RetencaoFonte(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// The rate with that ID, or null when there is none.
        /// </summary>
        public static RetencaoFonte GetByID(long id)
        {
            if (id == 0) return null;
            RetencaoFonte r = new RetencaoFonte(Sige3AppBase.Database);
            if (!r.Select(id)) return null;
            return r;
        }

        /// <summary>
        /// The account plan the withheld amount is posted to (null when none).
        /// </summary>
        public Plano Plano
        {
            get { return refPlano == 0 ? null : Plano.GetByID(Database, refPlano); }
        }
    }
}
