/*
 * Binds a generated table row and its list to the shared application database. GetListInstance
 * returns a new matching list of the same kind.
 */
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;

namespace QuabeLor.WebServices.Inovar
{
    public class InovarReceitasRefeitorioPorSubsidio : tblInovarReceitasRefeitorioPorSubSidio
    {
        public InovarReceitasRefeitorioPorSubsidio()
            : base(Sige3AppBase.Database)
        {
        }

        public object GetListInstance()
        {
            return new InovarReceitasRefeitorioPorSubsidioList();
        }


    }

    public class InovarReceitasRefeitorioPorSubsidioList : tblInovarReceitasRefeitorioPorSubSidioList<InovarReceitasRefeitorioPorSubsidio>
    {
        public InovarReceitasRefeitorioPorSubsidioList()
            : base(Sige3AppBase.Database)
        {
        }

        /// <summary>
        /// Items come from the parameterless constructor, so they use Sige3AppBase.Database rather
        /// than the database argument.
        /// </summary>
        protected override InovarReceitasRefeitorioPorSubsidio CreateItem(Sige3Database database)
        {
            return new InovarReceitasRefeitorioPorSubsidio();
        }
    }
}
