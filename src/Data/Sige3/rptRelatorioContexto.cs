/*
 * Maps one record of four references (refRelatorioLocal, refRelatorio, refFiltro, refFiltroGrupo),
 * plus a deletion state and UPD, PC and USR fields, to and from a stored-procedure row. The list
 * loads records filtered by any one of those references or by a local string. Writes send seven
 * values in FillProperties order, with each reference passed through SetReference and FillTypes
 * listing the type at each position. Reads take nine columns by position, including ID and UPD.
 * The PC and USR written come from the Database object at save time, not from this object's
 * fields.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
		/// <summary>
		/// rptRelatorioContexto: 
		/// </summary>

[Serializable]
public abstract class rptRelatorioContexto : DBEntityBase<Sige3Database>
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
	public		virtual	 	Int64		refRelatorioLocal
	{
		get
		{
			return _refRelatorioLocal;
		}
		set
		{
			_refRelatorioLocal=value;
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
	public		virtual	 	Int64		refFiltro
	{
		get
		{
			return _refFiltro;
		}
		set
		{
			_refFiltro=value;
		}
	}
	public		virtual	 	Int64		refFiltroGrupo
	{
		get
		{
			return _refFiltroGrupo;
		}
		set
		{
			_refFiltroGrupo=value;
		}
	}

	
	Int64 _ID	= 0	;
	DateTime _UPD	= new DateTime(1800,01,01, 0,0,0);
	Int64 _PC	= 0	;
	Int64 _USR	= 0	;
	
	Deleteds _deleted	= Deleteds.NotDeleted;
	Int64 _refRelatorioLocal	= 0	;
	Int64 _refRelatorio	= 0	;
	Int64 _refFiltro	= 0	;
	Int64 _refFiltroGrupo	= 0	;
	
	public rptRelatorioContexto(Sige3Database Database):base(Database)
	{
	}
	
	/// <summary>
	/// All four references go through SetReference in the order refFiltro, refFiltroGrupo,
	/// refRelatorio, refRelatorioLocal, and this order must match the insert procedure's parameter
	/// order.
	/// </summary>
	protected override void FillParametersInsert(List<object> Parameters)
	{
		Parameters.Add(((int)deleted));
		Parameters.Add(base.Database.GetPC());
		Parameters.Add(base.SetReference(_refFiltro));
		Parameters.Add(base.SetReference(_refFiltroGrupo));
		Parameters.Add(base.SetReference(_refRelatorio));
		Parameters.Add(base.SetReference(_refRelatorioLocal));
		Parameters.Add(base.Database.GetUSR());
	}
	/// <summary>
	/// Sends eight values: the seven insert values followed by ID, which the update procedure uses
	/// to pick the row.
	/// </summary>
	protected override void FillParametersUpdate(List<object> Parameters)
	{
		Parameters.Add(((int)deleted));
		Parameters.Add(base.Database.GetPC());
		Parameters.Add(base.SetReference(_refFiltro));
		Parameters.Add(base.SetReference(_refFiltroGrupo));
		Parameters.Add(base.SetReference(_refRelatorio));
		Parameters.Add(base.SetReference(_refRelatorioLocal));
		Parameters.Add(base.Database.GetUSR());
		Parameters.Add(ID);
	}
	
	/// <summary>
	/// Columns follow name order: deleted at 0, ID at 1, PC at 2, the four references at 3 to 6,
	/// UPD at 7 and USR at 8.
	/// </summary>
	protected override bool InitFromReader(IMioDataReader dr)
	{
		_deleted = (Deleteds)dr.GetInt32(0);
		_ID = dr.GetInt64(1);
		_PC = dr.GetInt64(2);
		_refFiltro = dr.GetInt64(3);
		_refFiltroGrupo = dr.GetInt64(4);
		_refRelatorio = dr.GetInt64(5);
		_refRelatorioLocal = dr.GetInt64(6);
		_UPD = dr.GetDateTime(7);
		_USR = dr.GetInt64(8);
		return true;
	}

	
	protected override void FillProperties(List<string> propriedades)
	{
		propriedades.Add("deleted");
		propriedades.Add("PC");
		propriedades.Add("refFiltro");
		propriedades.Add("refFiltroGrupo");
		propriedades.Add("refRelatorio");
		propriedades.Add("refRelatorioLocal");
		propriedades.Add("USR");
	}

	/// <summary>
	/// These seven types run parallel to the seven names in FillProperties: Int32 for deleted at
	/// position 0, then Int64 for PC, each reference and USR.
	/// </summary>
	protected override void FillTypes(List<Type> tipos)
	{
		tipos.Add(typeof(Int32));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
	}
}

		#region rptRelatorioContextoListBase
		/// <summary>
		/// Lista de rptRelatorioContexto
		/// </summary>
		[Serializable]
		public abstract class rptRelatorioContextoList<T> : DBEntityListBase<T, Sige3Database> where T : rptRelatorioContexto
		{
			public rptRelatorioContextoList(Sige3Database Database) : base(Database)
			{
			}
public void SelectByrefRelatorioLocal(Int64 refRelatorioLocal)
{
	base.LoadFromSP("rptRelatorioContexto_SelectByrefRelatorioLocal", new object[]{refRelatorioLocal});
}
public void SelectByrefRelatorio(Int64 refRelatorio)
{
	base.LoadFromSP("rptRelatorioContexto_SelectByrefRelatorio", new object[]{refRelatorio});
}
public void SelectByrefFiltro(Int64 refFiltro)
{
	base.LoadFromSP("rptRelatorioContexto_SelectByrefFiltro", new object[]{refFiltro});
}
public void SelectByrefFiltroGrupo(Int64 refFiltroGrupo)
{
	base.LoadFromSP("rptRelatorioContexto_SelectByrefFiltroGrupo", new object[]{refFiltroGrupo});
}
/// <summary>
/// Unlike the other selectors, this one filters by a string, passed as the only argument.
/// </summary>
public void SelectByLocal(String local)
{
	base.LoadFromSP("rptRelatorioContexto_clist_SelectByLocal", new object[]{local});
}
		}

		#endregion
}
