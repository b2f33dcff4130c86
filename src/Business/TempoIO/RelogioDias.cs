/*
 * Wraps an attendance row that is always bound to the application-wide database and exposes a list
 * factory and its runtime type through IWebCustomObject.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using System;

namespace QuabeLor.Business.TempoIO
{
    /// <summary>
    /// Registo de assiduidade do sistema
    /// </summary>
	public class RelogioDias : tblRelogioDias, IWebCustomObject
	{
        public RelogioDias() :base(Sige3AppBase.Database)
        {
        }
            #region IWebCustomObj

            public object GetListInstance()
            {
                return new RelogioDiasList();
            }

            public Type GetMyType { get { return this.GetType(); } }
            #endregion
    }
}
