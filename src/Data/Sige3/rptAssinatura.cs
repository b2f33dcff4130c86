/*
 * Maps one record with an integer Chave, a Nome and a Titulo, plus a deletion state and UPD, USR
 * and PC fields, to and from a stored-procedure row. Insert and update parameters follow the order
 * of FillProperties, with matching types in FillTypes. InitFromReader reads eight columns by
 * position, including ID and UPD. The list type defines no selectors of its own.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
		/// <summary>
		/// rptAssinatura: 
		/// </summary>

[Serializable]
public abstract class rptAssinatura : DBEntityBase<Sige3Database>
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
	public		virtual	 	String		Titulo
	{
		get
		{
			return _Titulo;
		}
		set
		{
			_Titulo=value;
		}
	}
	public		virtual	 	Int32		Chave
	{
		get
		{
			return _Chave;
		}
		set
		{
			_Chave=value;
		}
	}
	public		virtual	 	String		Nome
	{
		get
		{
			return _Nome;
		}
		set
		{
			_Nome=value;
		}
	}

	
	Int64 _ID	= 0	;
	DateTime _UPD	= new DateTime(1800,01,01, 0,0,0);
	Int64 _USR	= 0	;
	Int64 _PC	= 0	;
	
	Deleteds _deleted	= Deleteds.NotDeleted;
	String _Titulo	= ""	;
	/// <summary>
	/// Strings start empty rather than null, so a new record sends an empty Nome and Titulo.
	/// </summary>
	Int32 _Chave	= 0	;
	String _Nome	= ""	;
	
	public rptAssinatura(Sige3Database Database):base(Database)
	{
	}
	
	/// <summary>
	/// PC and USR come from the Database object at save time; the _PC and _USR fields are never
	/// sent.
	/// </summary>
	protected override void FillParametersInsert(List<object> Parameters)
	{
		Parameters.Add(_Chave);
		Parameters.Add(((int)deleted));
		Parameters.Add(_Nome);
		Parameters.Add(base.Database.GetPC());
		Parameters.Add(_Titulo);
		Parameters.Add(base.Database.GetUSR());
	}
	/// <summary>
	/// Sends the six insert values and then ID as the seventh.
	/// </summary>
	protected override void FillParametersUpdate(List<object> Parameters)
	{
		Parameters.Add(_Chave);
		Parameters.Add(((int)deleted));
		Parameters.Add(_Nome);
		Parameters.Add(base.Database.GetPC());
		Parameters.Add(_Titulo);
		Parameters.Add(base.Database.GetUSR());
		Parameters.Add(ID);
	}
	
	/// <summary>
	/// Columns 0 to 7 are Chave, deleted, ID, Nome, PC, Titulo, UPD and USR. Chave and deleted are
	/// both read as 32-bit integers.
	/// </summary>
	protected override bool InitFromReader(IMioDataReader dr)
	{
		_Chave = dr.GetInt32(0);
		_deleted = (Deleteds)dr.GetInt32(1);
		_ID = dr.GetInt64(2);
		_Nome = dr.GetString(3);
		_PC = dr.GetInt64(4);
		_Titulo = dr.GetString(5);
		_UPD = dr.GetDateTime(6);
		_USR = dr.GetInt64(7);
		return true;
	}

	
	protected override void FillProperties(List<string> propriedades)
	{
		propriedades.Add("Chave");
		propriedades.Add("deleted");
		propriedades.Add("Nome");
		propriedades.Add("PC");
		propriedades.Add("Titulo");
		propriedades.Add("USR");
	}

	protected override void FillTypes(List<Type> tipos)
	{
		tipos.Add(typeof(Int32));
		tipos.Add(typeof(Int32));
		tipos.Add(typeof(String));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(String));
		tipos.Add(typeof(Int64));
	}
}

		#region rptAssinaturaListBase
		/// <summary>
		/// Lista de rptAssinatura
		/// </summary>
		[Serializable]
		public abstract class rptAssinaturaList<T> : DBEntityListBase<T, Sige3Database> where T : rptAssinatura
		{
			public rptAssinaturaList(Sige3Database Database) : base(Database)
			{
			}
		}

		#endregion
}
