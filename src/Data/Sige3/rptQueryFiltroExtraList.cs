/*
 * Collection of rptQueryFiltroExtra rows. Each selector passes one argument to a named stored
 * procedure through LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using QuabeLor.Data;

    [Serializable()]
    public abstract class rptQueryFiltroExtraList<T> : DBEntityListBase<T, Sige3Database>
        where T : rptQueryFiltroExtra
    {
        #region Constructor

        public rptQueryFiltroExtraList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

		#region Public Methods

		/// <summary>
		/// The two SelectBy methods filter on a reference column. SelectRowByQuery passes an ID to
		/// a clist procedure.
		/// </summary>
		public void SelectByrefQuery(System.Int64 refQuery)
		{
			LoadFromSP("rptQueryFiltroExtra_SelectByrefQuery", new Object[] { refQuery });
		}

		public void SelectByrefFiltro(System.Int64 refFiltro)
		{
			LoadFromSP("rptQueryFiltroExtra_SelectByrefFiltro", new Object[] { refFiltro });
		}

		public void SelectRowByQuery(System.Int64 ID)
		{
			LoadFromSP("rptQueryFiltroExtra_clist_SelectRowByQuery", new Object[] { ID });
		}

		#endregion
    }
}
