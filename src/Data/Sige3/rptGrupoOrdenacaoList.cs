/*
 * Typed collection of rptGrupoOrdenacao rows. It is filled by naming a stored procedure and
 * passing its arguments to LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using QuabeLor.Data;

    [Serializable()]
    public abstract class rptGrupoOrdenacaoList<T> : DBEntityListBase<T, Sige3Database>
        where T : rptGrupoOrdenacao
    {

        #region Constructor

        public rptGrupoOrdenacaoList(Sige3Database Database)
            : base(Database)
        {
        }


        #endregion

		#region Public Methods

		/// <summary>
		/// Each selector passes exactly one argument in a one-element array. The first two filter
		/// on a reference column, and the clist variants take an ID.
		/// </summary>
		public void SelectByrefGrupo(System.Int64 refGrupo)
		{
			LoadFromSP("rptGrupoOrdenacao_SelectByrefGrupo", new Object[] { refGrupo });
		}

		public void SelectByrefCampo(System.Int64 refCampo)
		{
			LoadFromSP("rptGrupoOrdenacao_SelectByrefCampo", new Object[] { refCampo });
		}

		public void SelectRowByGrupo(System.Int64 ID)
		{
			LoadFromSP("rptGrupoOrdenacao_clist_SelectRowByGrupo", new Object[] { ID });
		}

		public void SelectRowByRelatorio(System.Int64 ID)
		{
			LoadFromSP("rptGrupoOrdenacao_clist_SelectRowByRelatorio", new Object[] { ID });
		}

		#endregion
    }
}
