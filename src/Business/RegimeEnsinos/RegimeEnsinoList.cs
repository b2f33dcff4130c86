/*
 * Builds typed collections of RegimeEnsino objects over the Sige3 database layer. CreateItem
 * supplies each new element bound to a database, and the static factories create a list on
 * Sige3AppBase.Database and fill it. AsGeneric exposes the contents as plain objects.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;

using QuabeLor;
using QuabeLor.Business;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

using QuabeLor.Strings;

namespace QuabeLor.Business.RegimeEnsinos
{
	/// <summary>
	/// Sige3.tblRegimeEnsino Collection
	/// </summary>
	public class RegimeEnsinoList : QuabeLor.Data.Sige3.tblRegimeEnsinoList<RegimeEnsino>
	{
        #region Constructors

        public RegimeEnsinoList(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
        {

        }

        #endregion
		
        #region Create Item implementation

        protected override RegimeEnsino CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            // The item uses the database handed in, not one chosen here.
            return new RegimeEnsino(database);
        }

        #endregion
		
        #region Generico
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        /// <summary>
        /// Makes a new list on every call, in index order, so later changes to this collection
        /// don't alter it. An empty collection gives an empty list.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();

            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);

            return list;
        }
        #endregion

        #region Static Methods
        public static RegimeEnsinoList GetAll()
        {
            RegimeEnsinoList list = new RegimeEnsinoList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
		}
        public static RegimeEnsinoList SelectByEstabelecimento(Int64 estabelecimentoID)
        {
            RegimeEnsinoList list = new RegimeEnsinoList(Sige3AppBase.Database);
            // Also filters by Sige3AppBase.AnoLectivoID, so the result depends on that shared
            // value when the call is made.
            list.SelectByEstabelecimento(estabelecimentoID, Sige3AppBase.AnoLectivoID);
            return list;
        }
        #endregion
    }
}
