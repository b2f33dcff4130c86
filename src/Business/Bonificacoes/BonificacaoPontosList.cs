using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Bonificacoes
{
    /// <summary>
    /// Bonus points: a product's award, a document line's points, or a user's balances.
    /// </summary>
    public class BonificacaoPontosList : tblBonificacaoPontosList<BonificacaoPontos>
    {
        public BonificacaoPontosList(Sige3Database db)
            : base(db)
        {
        }

        protected override BonificacaoPontos CreateItem(Sige3Database database)
        {
            return new BonificacaoPontos(database);
        }

        public BonificacaoPontosList()
            : base(Sige3AppBase.Database)
        {
        }

        /// <summary>
        /// The points the product earns when sold (null when it earns none).
        /// </summary>
        public static BonificacaoPontos SelectByProduto(long refProduto)
        {
            BonificacaoPontosList l = new BonificacaoPontosList();
            l.SelectRowByProduto(refProduto);
            return l.Count == 0 ? null : l[0];
        }

        /// <summary>
        /// The points a document line gave, per bonus and expiry.
        /// </summary>
        public static BonificacaoPontosList SelectByDocumentoLinha(long refDocumentoLinha)
        {
            BonificacaoPontosList l = new BonificacaoPontosList();
            l.SelectRowByDocumentoLinha(refDocumentoLinha);
            return l;
        }

        /// <summary>
        /// Loads the user's unexpired point balances, oldest expiry first.
        /// </summary>
        public void GetCC(long refUtilizador)
        {
            SelectRowSaldoByUtilizador(refUtilizador);
        }
    }
}
