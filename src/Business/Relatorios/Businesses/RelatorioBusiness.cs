/*
 * Business object for a Relatorio, returned typed through the hiding Parent property.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using System.Windows.Forms;

using QuabeLor.Business.Relatorios.Filters;
using QuabeLor.Types;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class RelatorioBusiness : RelatorioBusinessBase
    {
        public RelatorioBusiness(Relatorio p) : base(p) 
        {
        }

        /// <summary>
        /// The as cast yields null for a parent of another type.
        /// </summary>
        new public Relatorio Parent
        {
            get { return _parent as Relatorio; }
        }
    }
}
