/*
 * Abstract list of tblSituacaoEmprego rows with one load method, which runs a parameterless stored
 * procedure through LoadFromSP to fill the list.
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
	/// You should use tblSituacaoEmpregoList class to host tblSituacaoEmprego objects
	/// </summary>
	[Serializable()]
	public abstract class tblSituacaoEmpregoList<T> : DBEntityListBase<T, Sige3Database> where T : tblSituacaoEmprego
	{
		#region Constructors

		public tblSituacaoEmpregoList(Sige3Database Database)
			: base(Database)
		{
		}

		#endregion

		#region List Load Methods

		/// <summary>
		/// Passes no arguments, so the procedure alone decides which rows are returned.
		/// </summary>
		public void SelectRowAll1()
		{
			LoadFromSP("tblSituacaoEmprego_clist_SelectRowAll1");
		}


		#endregion

	}

}
