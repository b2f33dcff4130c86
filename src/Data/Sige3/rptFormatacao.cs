/*
 * Maps one record of four strings (CampoChave, CampoFiltro, Filtro, Format), an integer Tipo and a
 * refRelatorio reference, plus a deletion state and UPD, USR and PC fields, to and from a
 * stored-procedure row. The list loads records by refRelatorio through either of two procedures.
 * Writes send nine values in FillProperties order, with the types at the same positions in
 * FillTypes, and reads take eleven columns by position, including ID and UPD. refRelatorio is the
 * only value passed through SetReference before sending, and PC and USR come from the Database
 * object rather than the fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
		/// <summary>
		/// rptFormatacao: 
		/// </summary>

[Serializable]
public abstract class rptFormatacao : DBEntityBase<Sige3Database>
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
	public		virtual	 	String		CampoFiltro
	{
		get
		{
			return _CampoFiltro;
		}
		set
		{
			_CampoFiltro=value;
		}
	}
	public		virtual	 	String		CampoChave
	{
		get
		{
			return _CampoChave;
		}
		set
		{
			_CampoChave=value;
		}
	}
	public		virtual	 	String		Filtro
	{
		get
		{
			return _Filtro;
		}
		set
		{
			_Filtro=value;
		}
	}
	public		virtual	 	String		Format
	{
		get
		{
			return _Format;
		}
		set
		{
			_Format=value;
		}
	}

	
	Int64 _ID	= 0	;
	
	Deleteds _deleted	= Deleteds.NotDeleted;
	DateTime _UPD	= new DateTime(1800,01,01, 0,0,0);
	Int64 _USR	= 0	;
	Int64 _PC	= 0	;
	Int64 _refRelatorio	= 0	;
	Int32 _Tipo	= 0	;
	String _CampoFiltro	= ""	;
	String _CampoChave	= ""	;
	String _Filtro	= ""	;
	/// <summary>
	/// All four strings start empty, not null, so a fresh record sends empty strings.
	/// </summary>
	String _Format	= ""	;
	
	public rptFormatacao(Sige3Database Database):base(Database)
	{
	}
	
	protected override void FillParametersInsert(List<object> Parameters)
	{
		Parameters.Add(_CampoChave);
		Parameters.Add(_CampoFiltro);
		Parameters.Add(((int)deleted));
		Parameters.Add(_Filtro);
		Parameters.Add(_Format);
		Parameters.Add(base.Database.GetPC());
		Parameters.Add(base.SetReference(_refRelatorio));
		Parameters.Add(_Tipo);
		Parameters.Add(base.Database.GetUSR());
	}
	/// <summary>
	/// Sends ten values: the same nine as the insert, then ID as the tenth. For a record with ID
	/// 42, the last argument is 42.
	/// </summary>
	protected override void FillParametersUpdate(List<object> Parameters)
	{
		Parameters.Add(_CampoChave);
		Parameters.Add(_CampoFiltro);
		Parameters.Add(((int)deleted));
		Parameters.Add(_Filtro);
		Parameters.Add(_Format);
		Parameters.Add(base.Database.GetPC());
		Parameters.Add(base.SetReference(_refRelatorio));
		Parameters.Add(_Tipo);
		Parameters.Add(base.Database.GetUSR());
		Parameters.Add(ID);
	}
	
	/// <summary>
	/// ID is at column 5, refRelatorio at 7 and UPD at 9. refRelatorio is read back as a plain
	/// Int64, whatever SetReference produced when it was written.
	/// </summary>
	protected override bool InitFromReader(IMioDataReader dr)
	{
		_CampoChave = dr.GetString(0);
		_CampoFiltro = dr.GetString(1);
		_deleted = (Deleteds)dr.GetInt32(2);
		_Filtro = dr.GetString(3);
		_Format = dr.GetString(4);
		_ID = dr.GetInt64(5);
		_PC = dr.GetInt64(6);
		_refRelatorio = dr.GetInt64(7);
		_Tipo = dr.GetInt32(8);
		_UPD = dr.GetDateTime(9);
		_USR = dr.GetInt64(10);
		return true;
	}

	
	protected override void FillProperties(List<string> propriedades)
	{
		propriedades.Add("CampoChave");
		propriedades.Add("CampoFiltro");
		propriedades.Add("deleted");
		propriedades.Add("Filtro");
		propriedades.Add("Format");
		propriedades.Add("PC");
		propriedades.Add("refRelatorio");
		propriedades.Add("Tipo");
		propriedades.Add("USR");
	}

	protected override void FillTypes(List<Type> tipos)
	{
		tipos.Add(typeof(String));
		tipos.Add(typeof(String));
		tipos.Add(typeof(Int32));
		tipos.Add(typeof(String));
		tipos.Add(typeof(String));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int64));
		tipos.Add(typeof(Int32));
		tipos.Add(typeof(Int64));
	}
}

		#region rptFormatacaoListBase
		/// <summary>
		/// Lista de rptFormatacao
		/// </summary>
		[Serializable]
		public abstract class rptFormatacaoList<T> : DBEntityListBase<T, Sige3Database> where T : rptFormatacao
		{
			public rptFormatacaoList(Sige3Database Database) : base(Database)
			{
			}
/// <summary>
/// These two selectors take the same kind of argument but call different procedures, one named with
/// _clist_ and one without. Which rows each returns is set by its procedure.
/// </summary>
public void SelectByrefRelatorio(Int64 refRelatorio)
{
	base.LoadFromSP("rptFormatacao_SelectByrefRelatorio", new object[]{refRelatorio});
}
public void SelectRowByRelatorio(Int64 relatorioid)
{
	base.LoadFromSP("rptFormatacao_clist_SelectRowByRelatorio", new object[]{relatorioid});
}
		}

		#endregion
}
