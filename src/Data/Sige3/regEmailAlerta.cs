/*
 * Maps one record with an Email, a Data date, an integer Tipo, a deletion state and UPD, USR and
 * PC fields to and from a stored-procedure row, and loads lists of such records by address and
 * type. Insert and update parameters follow the order of FillProperties, and FillTypes lists the
 * matching types at the same positions. InitFromReader takes the same names plus ID and UPD by
 * column position, in name order. The PC and USR values written come from the Database object at
 * save time, not from this object's fields, and UPD is only ever read back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
		/// <summary>
		/// EmailAlerta: 
		/// </summary>

[Serializable]
public abstract class regEmailAlerta : DBEntityBase<Sige3Database>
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
	public		virtual	 	String		Email
	{
		get
		{
			return _Email;
		}
		set
		{
			_Email=value;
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
	public		virtual	 	Int32		Tipo
	{
		get
		{
			return _Tipo;
		}
		set
		{
			_Tipo=value;
		}
	}

	
	Int64 _ID	= 0	;
	/// <summary>
	/// Dates start at 1800-01-01 rather than DateTime.MinValue, and _Data is passed through
	/// GetValidDateTime before being sent.
	/// </summary>
	DateTime _UPD	= new DateTime(1800,01,01, 0,0,0);
	Int64 _USR	= 0	;
	Int64 _PC	= 0	;
	
	Deleteds _deleted	= Deleteds.NotDeleted;
	String _Email	= ""	;
	DateTime _Data	= new DateTime(1800,01,01, 0,0,0);
	Int32 _Tipo	= 0	;
	
	public regEmailAlerta(Sige3Database Database):base(Database)
	{
	}
	
	protected override void FillParametersInsert(List<object> Parameters)
	{
		Parameters.Add(base.GetValidDateTime(_Data));
		Parameters.Add(((int)deleted));
		Parameters.Add(_Email);
		Parameters.Add(base.Database.GetPC());
		Parameters.Add(_Tipo);
		Parameters.Add(base.Database.GetUSR());
	}
	/// <summary>
	/// Sends the same six values as the insert, followed by ID as the seventh, so the update
	/// procedure finds the row by its last argument.
	/// </summary>
	protected override void FillParametersUpdate(List<object> Parameters)
	{
		Parameters.Add(base.GetValidDateTime(_Data));
		Parameters.Add(((int)deleted));
		Parameters.Add(_Email);
		Parameters.Add(base.Database.GetPC());
		Parameters.Add(_Tipo);
		Parameters.Add(base.Database.GetUSR());
		Parameters.Add(ID);
	}
	
	/// <summary>
	/// deleted arrives as an integer and is cast back to Deleteds. The row must hold all eight
	/// columns in exactly these positions, including ID and UPD, even though neither is sent on
	/// insert.
	/// </summary>
	protected override bool InitFromReader(IMioDataReader dr)
	{
		_Data = dr.GetDateTime(0);
		_deleted = (Deleteds)dr.GetInt32(1);
		_Email = dr.GetString(2);
		_ID = dr.GetInt64(3);
		_PC = dr.GetInt64(4);
		_Tipo = dr.GetInt32(5);
		_UPD = dr.GetDateTime(6);
		_USR = dr.GetInt64(7);
		return true;
	}

	
	protected override void FillProperties(List<string> propriedades)
	{
		propriedades.Add("Data");
		propriedades.Add("deleted");
		propriedades.Add("Email");
		propriedades.Add("PC");
		propriedades.Add("Tipo");
		propriedades.Add("USR");
	}

	protected override void FillTypes(List<Type> tipos)
	{
		tipos.Add(typeof(DateTime));
		tipos.Add(typeof(Int32));
		tipos.Add(typeof(String));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int32));
		tipos.Add(typeof(Int64));
	}
}

		#region regEmailAlertaListBase
		/// <summary>
		/// Lista de regEmailAlerta
		/// </summary>
		[Serializable]
		public abstract class regEmailAlertaList<T> : DBEntityListBase<T, Sige3Database> where T : regEmailAlerta
		{
			public regEmailAlertaList(Sige3Database Database) : base(Database)
			{
			}
public void SelectLastSent(String email, Int32 tipo)
{
	// The address and type are passed in that order as the procedure's two arguments.
	base.LoadFromSP("regEmailAlerta_clist_SelectLastSent", new object[]{email, tipo});
}
		}

		#endregion
}
