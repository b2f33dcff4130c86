/*
 * Typed list of ChuveiroPrograma rows. Besides GetAll, it can narrow an already loaded list to the
 * programs whose product a given user may buy.
 */
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Chuveiros
{
    public class ChuveiroProgramaList : QuabeLor.Data.Sige3.tblChuveiroProgramaList<ChuveiroPrograma>
    {
        //construtores
        public ChuveiroProgramaList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {

        }
        protected override ChuveiroPrograma CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new ChuveiroPrograma(database);
        }


        //---------------------------------------------- static

        public static ChuveiroProgramaList GetAll()
        {
            ChuveiroProgramaList list = new ChuveiroProgramaList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }


        /// <summary>
        /// Returns a new list holding the same program objects whose product passes CanSell for ut
        /// with quantity 1. Order is kept and this list isn't changed. Each check may trigger a
        /// product lookup.
        /// </summary>
        public ChuveiroProgramaList GetByUtilizador(Utilizador ut)
        {
            ChuveiroProgramaList list = new ChuveiroProgramaList(Sige3AppBase.Database);

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Produto.GetBusiness().CanSell(ut, 1).IsOk())
                        list.Add(this[i]);
   
            }

            return list;
        }



    }
}
