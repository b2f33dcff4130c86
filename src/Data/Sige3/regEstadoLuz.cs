/*
 * Maps one record with a refSala reference, an integer Estado, a Data date, a deletion state and
 * UPD, PC and USR fields to and from a stored-procedure row, and loads the records for one refSala
 * as a list. Insert and update parameters follow the order of FillProperties, and FillTypes lists
 * the matching types at the same positions. InitFromReader takes eight columns by position, with
 * ID and UPD added. PC and USR are sent from the Database object at save time, so setting those
 * properties here has no effect on what is written.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
		/// <summary>
		/// EstadoLuz: 
		/// </summary>

[Serializable]
public abstract class regEstadoLuz : DBEntityBase<Sige3Database>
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
	public		virtual	 	DateTime		Data
	{
		get
		{
			return _Data;
		}
		set
		{
			_Data=value;
		}
	}
	public		virtual	 	Int64		refSala
	{
		get
		{
			return _refSala;
		}
		set
		{
			_refSala=value;
		}
	}
	public		virtual	 	Int32		Estado
	{
		get
		{
			return _Estado;
		}
		set
		{
			_Estado=value;
		}
	}

	
	Int64 _ID	= 0	;
	DateTime _UPD	= new DateTime(1800,01,01, 0,0,0);
	Int64 _PC	= 0	;
	Int64 _USR	= 0	;
	
	Deleteds _deleted	= Deleteds.NotDeleted;
	DateTime _Data	= new DateTime(1800,01,01, 0,0,0);
	Int64 _refSala	= 0	;
	Int32 _Estado	= 0	;
	
	public regEstadoLuz(Sige3Database Database):base(Database)
	{
	}
	
	/// <summary>
	/// refSala is sent as the raw number, without SetReference, and _Data goes through
	/// GetValidDateTime.
	/// </summary>
	protected override void FillParametersInsert(List<object> Parameters)
	{
		Parameters.Add(base.GetValidDateTime(_Data));
		Parameters.Add(((int)deleted));
		Parameters.Add(_Estado);
		Parameters.Add(base.Database.GetPC());
		Parameters.Add(_refSala);
		Parameters.Add(base.Database.GetUSR());
	}
	/// <summary>
	/// Sends seven values: the six insert values, then ID last to pick the row.
	/// </summary>
	protected override void FillParametersUpdate(List<object> Parameters)
	{
		Parameters.Add(base.GetValidDateTime(_Data));
		Parameters.Add(((int)deleted));
		Parameters.Add(_Estado);
		Parameters.Add(base.Database.GetPC());
		Parameters.Add(_refSala);
		Parameters.Add(base.Database.GetUSR());
		Parameters.Add(ID);
	}
	
	/// <summary>
	/// Positions 0 to 7 must hold Data, deleted, Estado, ID, PC, refSala, UPD and USR, in that
	/// order. deleted is read as an integer and cast to Deleteds.
	/// </summary>
	protected override bool InitFromReader(IMioDataReader dr)
	{
		_Data = dr.GetDateTime(0);
		_deleted = (Deleteds)dr.GetInt32(1);
		_Estado = dr.GetInt32(2);
		_ID = dr.GetInt64(3);
		_PC = dr.GetInt64(4);
		_refSala = dr.GetInt64(5);
		_UPD = dr.GetDateTime(6);
		_USR = dr.GetInt64(7);
		return true;
	}

	
	protected override void FillProperties(List<string> propriedades)
	{
		propriedades.Add("Data");
		propriedades.Add("deleted");
		propriedades.Add("Estado");
		propriedades.Add("PC");
		propriedades.Add("refSala");
		propriedades.Add("USR");
	}

	protected override void FillTypes(List<Type> tipos)
	{
		tipos.Add(typeof(DateTime));
		tipos.Add(typeof(Int32));
		tipos.Add(typeof(Int32));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
	}
}

		#region regEstadoLuzListBase
		/// <summary>
		/// Lista de regEstadoLuz
		/// </summary>
		[Serializable]
		public abstract class regEstadoLuzList<T> : DBEntityListBase<T, Sige3Database> where T : regEstadoLuz
		{
			public regEstadoLuzList(Sige3Database Database) : base(Database)
			{
			}
public void SelectBySala(Int64 sala)
{
	base.LoadFromSP("regEstadoLuz_clist_SelectBySala", new object[]{sala});
}
		}

		#endregion
}
