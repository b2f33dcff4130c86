/*
 * Maps a record that pairs a refAssinatura id with a refRelatorio id and an integer Posicao, plus
 * a deletion state and UPD, USR and PC fields, to and from a stored-procedure row. The list loads
 * the records for one refRelatorio. Writes send six values in FillProperties order, with matching
 * types in FillTypes, and the update appends ID. Reads take eight columns by position. PC and USR
 * are taken from the Database object when saving.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
		/// <summary>
		/// rptAssinaturaRelatorio: 
		/// </summary>

[Serializable]
public abstract class rptAssinaturaRelatorio : DBEntityBase<Sige3Database>
{

	public		override	 	long		ID
	{
		get
		{
			return _ID;
		}
		set
		{
			_ID=value;
		}
	}
	
	public		virtual	 	DateTime		UPD
	{
		get
		{
			return _UPD;
		}
		set
		{
			_UPD=value;
		}
	}
	public		virtual	 	Int64		USR
	{
		get
		{
			return _USR;
		}
		set
		{
			_USR=value;
		}
	}
	public		virtual	 	Int64		PC
	{
		get
		{
			return _PC;
		}
		set
		{
			_PC=value;
		}
	}


	public		override	 	Deleteds		deleted
	{
		get
		{
			return _deleted;
		}
		set
		{
			_deleted=value;
		}
	}
	public		virtual	 	Int64		refAssinatura
	{
		get
		{
			return _refAssinatura;
		}
		set
		{
			_refAssinatura=value;
		}
	}
	public		virtual	 	Int64		refRelatorio
	{
		get
		{
			return _refRelatorio;
		}
		set
		{
			_refRelatorio=value;
		}
	}
	public		virtual	 	Int32		Posicao
	{
		get
		{
			return _Posicao;
		}
		set
		{
			_Posicao=value;
		}
	}

	
	Int64 _ID	= 0	;
	DateTime _UPD	= new DateTime(1800,01,01, 0,0,0);
	Int64 _USR	= 0	;
	Int64 _PC	= 0	;
	
	Deleteds _deleted	= Deleteds.NotDeleted;
	Int64 _refAssinatura	= 0	;
	Int64 _refRelatorio	= 0	;
	Int32 _Posicao	= 0	;
	
	public rptAssinaturaRelatorio(Sige3Database Database):base(Database)
	{
	}
	
	/// <summary>
	/// Both reference ids are sent as raw numbers, without SetReference, so a record with an
	/// unassigned reference is written with 0.
	/// </summary>
	protected override void FillParametersInsert(List<object> Parameters)
	{
		Parameters.Add(((int)deleted));
		Parameters.Add(base.Database.GetPC());
		Parameters.Add(_Posicao);
		Parameters.Add(_refAssinatura);
		Parameters.Add(_refRelatorio);
		Parameters.Add(base.Database.GetUSR());
	}
	/// <summary>
	/// Sends seven values with ID last; for a row with ID 15, the procedure receives the six field
	/// values and then 15.
	/// </summary>
	protected override void FillParametersUpdate(List<object> Parameters)
	{
		Parameters.Add(((int)deleted));
		Parameters.Add(base.Database.GetPC());
		Parameters.Add(_Posicao);
		Parameters.Add(_refAssinatura);
		Parameters.Add(_refRelatorio);
		Parameters.Add(base.Database.GetUSR());
		Parameters.Add(ID);
	}
	
	/// <summary>
	/// deleted is at column 0, ID at 1, Posicao at 3 and UPD at 6. deleted is read as an integer
	/// and cast to Deleteds.
	/// </summary>
	protected override bool InitFromReader(IMioDataReader dr)
	{
		_deleted = (Deleteds)dr.GetInt32(0);
		_ID = dr.GetInt64(1);
		_PC = dr.GetInt64(2);
		_Posicao = dr.GetInt32(3);
		_refAssinatura = dr.GetInt64(4);
		_refRelatorio = dr.GetInt64(5);
		_UPD = dr.GetDateTime(6);
		_USR = dr.GetInt64(7);
		return true;
	}

	
	protected override void FillProperties(List<string> propriedades)
	{
		propriedades.Add("deleted");
		propriedades.Add("PC");
		propriedades.Add("Posicao");
		propriedades.Add("refAssinatura");
		propriedades.Add("refRelatorio");
		propriedades.Add("USR");
	}

	protected override void FillTypes(List<Type> tipos)
	{
		tipos.Add(typeof(Int32));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int32));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
	}
}

		#region rptAssinaturaRelatorioListBase
		/// <summary>
		/// Lista de rptAssinaturaRelatorio
		/// </summary>
		[Serializable]
		public abstract class rptAssinaturaRelatorioList<T> : DBEntityListBase<T, Sige3Database> where T : rptAssinaturaRelatorio
		{
			public rptAssinaturaRelatorioList(Sige3Database Database) : base(Database)
			{
			}
/// <summary>
/// Passes relatorioid as the only argument to the selecting procedure.
/// </summary>
public void SelectRowByrefRelatorio(Int64 relatorioid)
{
	base.LoadFromSP("rptAssinaturaRelatorio_clist_SelectRowByrefRelatorio", new object[]{relatorioid});
}
		}

		#endregion
}
