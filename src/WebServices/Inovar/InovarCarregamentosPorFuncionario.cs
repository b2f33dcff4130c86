/*
 * Binds a generated table row and its list to the shared application database. GetListInstance
 * returns a new matching list.
 */
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;

namespace QuabeLor.WebServices.Inovar
{
    public class InovarCarregamentosPorFuncionario : tblInovarCarregamentosPorFuncionario
    {
        public InovarCarregamentosPorFuncionario()
            : base(Sige3AppBase.Database)
        {
        }

        public object GetListInstance()
        {
            return new InovarCarregamentosPorFuncionarioList();
        }


    }

    public class InovarCarregamentosPorFuncionarioList : tblInovarCarregamentosPorFuncionarioList<InovarCarregamentosPorFuncionario>
    {
        public InovarCarregamentosPorFuncionarioList()
            : base(Sige3AppBase.Database)
        {
        }

        /// <summary>
        /// Items are built with the parameterless constructor, so they use Sige3AppBase.Database,
        /// not the database passed in.
        /// </summary>
        protected override InovarCarregamentosPorFuncionario CreateItem(Sige3Database database)
        {
            return new InovarCarregamentosPorFuncionario();
        }
    }
}
