/*
 * Business object for a Query: the constructor passes the entity to the base, and Parent reads it
 * back typed.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor.Business.Relatorios.Enums;

using System.Windows.Forms;
using QuabeLor.Business.Relatorios.Filters;

namespace QuabeLor.Business.Relatorios.Businesses
{
    public class QueryBusiness : QueryBusinessBase
    {
        public QueryBusiness(QuabeLor.Business.Relatorios.Querys.Query p) : base(p) 
        {
        }

        /// <summary>
        /// The as cast yields null, not an exception, for a parent of another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Querys.Query Parent
        {
            get { return _parent as QuabeLor.Business.Relatorios.Querys.Query; }
        }
    }
}
