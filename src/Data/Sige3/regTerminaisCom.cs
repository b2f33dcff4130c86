/*
 * Maps one record of four reference ids (refEthernet, refMXreader, refCAN, refBioTerminal), a
 * LastCom time, an Online flag, a Contador counter, a deletion state and UPD, USR and PC fields to
 * and from a stored-procedure row. The list loads records for a given id through a separate stored
 * procedure for each of the four reference kinds. Writes send ten values ordered as in
 * FillProperties, with FillTypes giving each position's type. Reads take twelve columns by
 * position: the same names plus ID and UPD, in name order. PC and USR are written from the
 * Database object, not from the fields.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
		/// <summary>
		/// TerminaisCom: 
		/// </summary>

[Serializable]
public abstract class regTerminaisCom : DBEntityBase<Sige3Database>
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
	public		virtual	 	Int64		refEthernet
	{
		get
		{
			return _refEthernet;
		}
		set
		{
			_refEthernet=value;
		}
	}
	public		virtual	 	Int64		refMXreader
	{
		get
		{
			return _refMXreader;
		}
		set
		{
			_refMXreader=value;
		}
	}
	public		virtual	 	Int64		refCAN
	{
		get
		{
			return _refCAN;
		}
		set
		{
			_refCAN=value;
		}
	}
	public		virtual	 	Int64		refBioTerminal
	{
		get
		{
			return _refBioTerminal;
		}
		set
		{
			_refBioTerminal=value;
		}
	}
	public		virtual	 	DateTime		LastCom
	{
		get
		{
			return _LastCom;
		}
		set
		{
			_LastCom=value;
		}
	}
	public		virtual	 	Boolean		Online
	{
		get
		{
			return _Online;
		}
		set
		{
			_Online=value;
		}
	}
	public		virtual	 	Int64		Contador
	{
		get
		{
			return _Contador;
		}
		set
		{
			_Contador=value;
		}
	}

	
	Int64 _ID	= 0	;
	
	Deleteds _deleted	= Deleteds.NotDeleted;
	DateTime _UPD	= new DateTime(1800,01,01, 0,0,0);
	Int64 _USR	= 0	;
	Int64 _PC	= 0	;
	Int64 _refEthernet	= 0	;
	Int64 _refMXreader	= 0	;
	Int64 _refCAN	= 0	;
	Int64 _refBioTerminal	= 0	;
	/// <summary>
	/// LastCom starts at 1800-01-01 and is passed through GetValidDateTime on every insert and
	/// update.
	/// </summary>
	DateTime _LastCom	= new DateTime(1800,01,01, 0,0,0);
	Boolean _Online	= false	;
	Int64 _Contador	= 0	;
	
	public regTerminaisCom(Sige3Database Database):base(Database)
	{
	}
	
	/// <summary>
	/// The four reference ids are sent as raw numbers, without SetReference, so one that was never
	/// assigned goes out as 0.
	/// </summary>
	protected override void FillParametersInsert(List<object> Parameters)
	{
		Parameters.Add(_Contador);
		Parameters.Add(((int)deleted));
		Parameters.Add(base.GetValidDateTime(_LastCom));
		Parameters.Add(_Online);
		Parameters.Add(base.Database.GetPC());
		Parameters.Add(_refBioTerminal);
		Parameters.Add(_refCAN);
		Parameters.Add(_refEthernet);
		Parameters.Add(_refMXreader);
		Parameters.Add(base.Database.GetUSR());
	}
	/// <summary>
	/// Sends eleven values: the ten insert values followed by ID.
	/// </summary>
	protected override void FillParametersUpdate(List<object> Parameters)
	{
		Parameters.Add(_Contador);
		Parameters.Add(((int)deleted));
		Parameters.Add(base.GetValidDateTime(_LastCom));
		Parameters.Add(_Online);
		Parameters.Add(base.Database.GetPC());
		Parameters.Add(_refBioTerminal);
		Parameters.Add(_refCAN);
		Parameters.Add(_refEthernet);
		Parameters.Add(_refMXreader);
		Parameters.Add(base.Database.GetUSR());
		Parameters.Add(ID);
	}
	
	/// <summary>
	/// Positions 0 to 11 follow the names in alphabetical order, with ID at 2 and UPD at 10, so
	/// adding a column shifts every later ordinal here. Online is read with GetBoolean, and deleted
	/// is read as an integer and cast to Deleteds.
	/// </summary>
	protected override bool InitFromReader(IMioDataReader dr)
	{
		_Contador = dr.GetInt64(0);
		_deleted = (Deleteds)dr.GetInt32(1);
		_ID = dr.GetInt64(2);
		_LastCom = dr.GetDateTime(3);
		_Online = dr.GetBoolean(4);
		_PC = dr.GetInt64(5);
		_refBioTerminal = dr.GetInt64(6);
		_refCAN = dr.GetInt64(7);
		_refEthernet = dr.GetInt64(8);
		_refMXreader = dr.GetInt64(9);
		_UPD = dr.GetDateTime(10);
		_USR = dr.GetInt64(11);
		return true;
	}

	
	protected override void FillProperties(List<string> propriedades)
	{
		propriedades.Add("Contador");
		propriedades.Add("deleted");
		propriedades.Add("LastCom");
		propriedades.Add("Online");
		propriedades.Add("PC");
		propriedades.Add("refBioTerminal");
		propriedades.Add("refCAN");
		propriedades.Add("refEthernet");
		propriedades.Add("refMXreader");
		propriedades.Add("USR");
	}

	protected override void FillTypes(List<Type> tipos)
	{
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int32));
		tipos.Add(typeof(DateTime));
		tipos.Add(typeof(Boolean));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
	}
}

		#region regTerminaisComListBase
		/// <summary>
		/// Lista de regTerminaisCom
		/// </summary>
		[Serializable]
		public abstract class regTerminaisComList<T> : DBEntityListBase<T, Sige3Database> where T : regTerminaisCom
		{
			public regTerminaisComList(Sige3Database Database) : base(Database)
			{
			}
/// <summary>
/// Each of the four selectors passes a single id to its own procedure. Which column that id is
/// matched against is decided by the procedure, not here.
/// </summary>
public void SelectRowByBioTerminal(Int64 id)
{
	base.LoadFromSP("regTerminaisCom_clist_SelectRowByBioTerminal", new object[]{id});
}
public void SelectRowByCAN(Int64 id)
{
	base.LoadFromSP("regTerminaisCom_clist_SelectRowByCAN", new object[]{id});
}
public void SelectRowByEthernet(Int64 id)
{
	base.LoadFromSP("regTerminaisCom_clist_SelectRowByEthernet", new object[]{id});
}
public void SelectRowByMXreader(Int64 id)
{
	base.LoadFromSP("regTerminaisCom_clist_SelectRowByMXreader", new object[]{id});
}
		}

		#endregion
}
