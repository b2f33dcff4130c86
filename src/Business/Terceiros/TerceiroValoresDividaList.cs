/*
 * Lists debt-value rows bound to the application-wide database. The static helpers each build a
 * fresh list and fill it, either with every row or with the rows selected by the tolerance value
 * passed to the row query.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Terceiros
{
    public class TerceiroValoresDividaList : customTerceiroValoresDividaList<TerceiroValoresDivida>
    {


        public TerceiroValoresDividaList()
            :
            base(Sige3AppBase.Database)
        {
        }

        public static TerceiroValoresDividaList GetAll()
        {
            TerceiroValoresDividaList list = new TerceiroValoresDividaList();

        
            list = new TerceiroValoresDividaList();
            list.SelectAll();        

            return list;
        }

        public static TerceiroValoresDividaList GetByTolerancia(int tolerancia)
        {
            TerceiroValoresDividaList list = new TerceiroValoresDividaList();
            list.SelectRowByTolerancia(tolerancia);
            return list;
        }

        /// <summary>
        /// Items are created on the application-wide database through their constructor, not on the
        /// database argument passed in.
        /// </summary>
        protected override TerceiroValoresDivida CreateItem(Sige3Database database)
        {
            return new TerceiroValoresDivida();
        }
    }
}
