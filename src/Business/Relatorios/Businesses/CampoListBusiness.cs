/*
 * Business object for a CampoList, returned typed through the hiding _parent property.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class CampoListBusiness : CampoListBusinessBase
    {
        public CampoListBusiness(QuabeLor.Business.Relatorios.Campos.CampoList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException for a parent of another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Campos.CampoList _parent
        {
            get { return (QuabeLor.Business.Relatorios.Campos.CampoList)base._parent; }
        }
    }
}
