/*
 * A typed list of rptcontacorrentedetalhada rows built on DBViewBase. Select fills it from one
 * stored procedure that takes two dates.
 */
using System;
using System.Xml.Serialization;
using System.Security.Cryptography;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Exceptions;

namespace QuabeLor.Data.Sige3
    {
	[Serializable]
	public abstract class rptcontacorrentedetalhadaList<T> : DBViewBase<T, Sige3Database>  where T : rptcontacorrentedetalhada
		{
			#region Construtores
			public rptcontacorrentedetalhadaList(Sige3Database Database) : base(Database)
				{
				}
			#endregion //Construtores

			#region SPLoads
			/// <summary>
			/// Passes datai then Dataf, the same argument order as the rptcontacorrente list. The
			/// stored procedure decides how the two dates are applied.
			/// </summary>
			public void Select(DateTime datai, DateTime Dataf)
				{
				LoadFromSP("rptcontacorrentedetalhada_clist_Select",  datai,  Dataf);
				}
			#endregion // SPLoads


		}//public class rptcontacorrentedetalhadaList : DBViewBase<Sige3Database>
	}
