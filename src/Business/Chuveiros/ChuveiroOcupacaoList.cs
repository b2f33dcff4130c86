/*
 * Typed list of ChuveiroOcupacao rows built through CreateItem. GetAll loads every row, and
 * SelectByUtilizadorID fills the list with one user's rows via the base SelectByUtilizador query.
 */
using QuabeLor.Sige3.Business;


namespace QuabeLor.Business.Chuveiros
{
    public class ChuveiroOcupacaoList : QuabeLor.Data.Sige3.tblChuveiroOcupacaoList<ChuveiroOcupacao>
    {
        //construtores
        public ChuveiroOcupacaoList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {

        }
        protected override ChuveiroOcupacao CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new ChuveiroOcupacao(database);
        }


        //---------------------------------------------- static

        public static ChuveiroOcupacaoList GetAll()
        {
            ChuveiroOcupacaoList list = new ChuveiroOcupacaoList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// Seleciona as ocupaçao do utilizador corrente
        /// </summary>
        /// <param name="UtilizadorID"></param>
        public void SelectByUtilizadorID(long UtilizadorID)
        {
            // Only forwards the ID; any filtering or ordering is whatever the base query applies.
            SelectByUtilizador(UtilizadorID);
        }
    }

}
