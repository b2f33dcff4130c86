/*
 * Wraps the tblAcessosDatas record on the application-wide Sige3 database and, through
 * IWebCustomObject, supplies a matching empty list and its own runtime type.
 */
using System;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.MxReaders
{
    public class AcessosDatas : tblAcessosDatas, IWebCustomObject
    {
    	public AcessosDatas():base(Sige3AppBase.Database)
    	{
    		
    	}

        public object GetListInstance()
        {
            return new AcessosDatasList();
        }

        /// <summary>
        /// GetType gives the runtime type, so a subclass reports itself rather than AcessosDatas.
        /// </summary>
        public Type GetMyType
        {
            get { return this.GetType(); }
        }
    }
}
