/*
 * Binds a generated table row and its list to the shared application database. GetListInstance
 * returns a new matching list.
 */
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;

namespace QuabeLor.WebServices.Inovar
{
    public class InovarMovimentosPorFamilia : tblInovarMovimentosPorFamilia
    {
        public InovarMovimentosPorFamilia()
            : base(Sige3AppBase.Database)
        {
        }

        public object GetListInstance()
        {
            return new InovarMovimentosPorFamiliaList();
        }


    }

    public class InovarMovimentosPorFamiliaList : tblInovarMovimentosPorFamiliaList<InovarMovimentosPorFamilia>
    {
        public InovarMovimentosPorFamiliaList()
            : base(Sige3AppBase.Database)
        {
        }

        /// <summary>
        /// Items come from the parameterless constructor and so use Sige3AppBase.Database, not the
        /// argument.
        /// </summary>
        protected override InovarMovimentosPorFamilia CreateItem(Sige3Database database)
        {
            return new InovarMovimentosPorFamilia();
        }
    }
}
