/*
 * A typed list of rptcontacorrente rows built on DBViewBase rather than DBEntityListBase. Select
 * fills it from one stored procedure that takes two dates.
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
	public abstract class rptcontacorrenteList<T> : DBViewBase<T, Sige3Database>  where T : rptcontacorrente
		{
			#region Construtores
			public rptcontacorrenteList(Sige3Database Database) : base(Database)
				{
				}
			#endregion //Construtores

			#region SPLoads
			/// <summary>
			/// datai goes first and Dataf second. The stored procedure alone decides how the two
			/// dates bound the rows.
			/// </summary>
			public void Select(DateTime datai, DateTime Dataf)
				{
				LoadFromSP("rptcontacorrente_clist_Select",  datai,  Dataf);
				}
			#endregion // SPLoads


		}//public class rptcontacorrenteList : DBViewBase<Sige3Database>
	}
