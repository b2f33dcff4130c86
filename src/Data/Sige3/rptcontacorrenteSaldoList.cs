/*
 * A typed list of rptcontacorrenteSaldo rows built on DBViewBase. Select fills it from one stored
 * procedure given a single date.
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
	public abstract class rptcontacorrenteSaldoList<T> : DBViewBase<T, Sige3Database>  where T : rptcontacorrenteSaldo
		{
			#region Construtores
			public rptcontacorrenteSaldoList(Sige3Database Database) : base(Database)
				{
				}
			#endregion //Construtores

			#region SPLoads
			/// <summary>
			/// Takes only datai, unlike the contacorrente and detalhada lists, which also pass an
			/// end date.
			/// </summary>
			public void Select(DateTime datai)
				{
				LoadFromSP("rptcontacorrenteSaldo_clist_Select",  datai);
				}
			#endregion // SPLoads


		}//public class rptcontacorrenteSaldoList : DBViewBase<Sige3Database>
	}
