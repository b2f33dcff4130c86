/*
 * Extends the Alertas data class with a shallow clone, a matching list factory and a lookup of the
 * first alert in the shared Sige3AppBase database.
 */
using System;
using QuabeLor;
using QuabeLor.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business
{
	public class AlertaSistema : QuabeLor.Data.Sige3.Alertas, QuabeLor.Data.IWebCustomObject
	{
		#region Constructors

		public AlertaSistema(Sige3Database db):base(db)
		{}

		#endregion

		#region Other Methods

        public AlertaSistema Clone()
        {
            // Shallow copy: any reference-type fields stay shared with the original.
            return (AlertaSistema)this.MemberwiseClone();
        }

        public Object GetListInstance()
        {
            return new AlertaSistemaList(Sige3AppBase.Database);
        }

        public Type GetMyType
        {
            get
            {
                return this.GetType();
            }
        }

        public static AlertaSistema GetTop()
        {
            AlertaSistemaList all = AlertaSistemaList.GetAll(Sige3AppBase.Database);
            // Loads every alert and returns the first in list order, or null when none exist.
            if (all.Count > 0)
                return all[0];
            return null;
        }
		#endregion
	}
}
