/*
 * Lists restriction-type rows. GetAll loads every row through the application-wide
 * Sige3AppBase.Database, and CreateItem supplies RestricaoAcessoTipo as the row type.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Config.AcessosPosto
{
    public class RestricaoAcessoTipoList : enumRestricaoAcessoTipoList<RestricaoAcessoTipo>
    {
        #region Construct
        public RestricaoAcessoTipoList(Sige3Database db)
            : base(db)
        {
        }
        #endregion

        protected override RestricaoAcessoTipo CreateItem(Sige3Database database)
        {
            return new RestricaoAcessoTipo(database);
        }

        public static RestricaoAcessoTipoList GetAll()
        {
            RestricaoAcessoTipoList list = new RestricaoAcessoTipoList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }
    }
}
