/*
 * Typed list of bonus-point movements. GetByDocumentoLinha loads one document line's movements
 * through the application's shared database.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Bonificacoes
{
    /// <summary>
    /// Bonus point movements, e.g. those of a document line.
    /// </summary>
    public class BonificacaoUtilizadorCCList : tblBonificacaoUtilizadorCCList<BonificacaoUtilizadorCC>
    {
        public BonificacaoUtilizadorCCList(Sige3Database db)
            : base(db)
        {
        }

        protected override BonificacaoUtilizadorCC CreateItem(Sige3Database database)
        {
            return new BonificacaoUtilizadorCC(database);
        }

        public static BonificacaoUtilizadorCCList GetByDocumentoLinha(long refDocumentoLinha)
        {
            BonificacaoUtilizadorCCList l = new BonificacaoUtilizadorCCList(Sige3AppBase.Database);
            // A refDocumentoLinha of 0 skips the query and returns an empty list.
            if (refDocumentoLinha != 0)
                l.SelectRowByDocumentoLinha(refDocumentoLinha);
            return l;
        }
    }
}
