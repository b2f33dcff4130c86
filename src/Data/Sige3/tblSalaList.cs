/*
 * Abstract list of tblSala rows; each load method names one stored procedure and passes its filter
 * value, if any, to LoadFromSP to fill the list.
 */
using System;
using System.Collections.Generic;
using BusinessLayer;
using System.Xml.Serialization;
using QuabeLor;
using System.Web.Services;


namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// You should use tblSalaList class to host tblSala objects
	/// </summary>
	[Serializable()]
	public abstract class tblSalaList<T> : DBEntityListBase<T, Sige3Database> where T : tblSala
	{
		#region Constructors

		public tblSalaList(Sige3Database Database)
			: base(Database)
		{
		}

		#endregion

		#region List Load Methods

		/// <summary>
		/// Two methods take a long block value: this one runs tblSala_SelectByrefSalaBloco, while
		/// SelectRowByBloco runs a different clist procedure, so they are not interchangeable.
		/// </summary>
		public void SelectByrefSalaBloco(long refSalaBloco)
		{
			LoadFromSP("tblSala_SelectByrefSalaBloco", refSalaBloco);
		}
		public void SelectRowAll1()
		{
			LoadFromSP("tblSala_clist_SelectRowAll1");
		}
		public void SelectRowAllOrderByNome()
		{
			LoadFromSP("tblSala_clist_SelectRowAllOrderByNome");
		}
		public void SelectRowByBloco(long Bloco)
		{
			LoadFromSP("tblSala_clist_SelectRowByBloco", Bloco);
		}
		public void SelectRowByExternalID(String ExternalID)
		{
			LoadFromSP("tblSala_clist_SelectRowByExternalID", ExternalID);
		}
		/// <summary>
		/// The argument is named ID but is handed to the horario procedure as its only parameter.
		/// </summary>
		public void SelectRowByHorario(long ID)
		{
			LoadFromSP("tblSala_clist_SelectRowByHorario", ID);
		}
		public void SelectRowByNotBloco()
		{
			LoadFromSP("tblSala_clist_SelectRowByNotBloco");
		}
		public void SelectRowByRegra(long regraid)
		{
			LoadFromSP("tblSala_clist_SelectRowByRegra", regraid);
		}


		#endregion

	}

}
