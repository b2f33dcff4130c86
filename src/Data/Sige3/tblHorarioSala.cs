/*
 * Represents one row linking a Horario to a Sala, using the same load-and-save round trip as
 * tblHorario. InitFromReader loads eight alphabetically ordered columns. The insert and update
 * hooks send six positional values, which FillProperties and FillTypes describe by index. On save,
 * PC and USR come from the database object rather than from the fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using QuabeLor.Data.Sige3;


namespace QuabeLor.Data.Sige3
{
/// <summary>
/// Base object for HorarioSala.
/// </summary>
[Serializable()]
public abstract class tblHorarioSala : DBEntityBase<QuabeLor.Data.Sige3.Sige3Database>
{
	public tblHorarioSala(QuabeLor.Data.Sige3.Sige3Database  Database)
		: base(Database)
	{
		
	}

	/// <summary>
	/// Shared by HorarioSalaID and the overridden ID.
	/// </summary>
	private long _ID = 0;
	private Deleteds _deleted = (QuabeLor.Data.Deleteds)0;
	private DateTime  _UPD = new DateTime(1800,1,1);
	private long _USR = 0;
	private long _PC = 0;
	/// <summary>
	/// When written, both references go through Database.SetReference, so what is stored is that
	/// method's result for the value held here.
	/// </summary>
	private long _refHorario = 0;
	private long _refSala = 0;
	private string _ExternalID = "";

	
    public long HorarioSalaID
    {
        get  
        {  
            return _ID;  
        }
        set  
        {  
            _ID = value;  
        }
    }

    public override long ID
    {
        get  
        {  
            return _ID;  
        }
        set  
        {  
            _ID = value;  
        }
    }


    public override Deleteds deleted
    {
        get
        {
            return _deleted;
        }
        set
        {
            _deleted = value;
        }
    }

    public virtual DateTime  UPD
    {
        get
        {
            return _UPD;
        }
        set
        {
            _UPD = value;
        }
    }

    public virtual long USR
    {
        get
        {
            return _USR;
        }
        set
        {
            _USR = value;
        }
    }

    public virtual long PC
    {
        get
        {
            return _PC;
        }
        set
        {
            _PC = value;
        }
    }

    public virtual long refHorario
    {
        get
        {
            return _refHorario;
        }
        set
        {
            _refHorario = value;
        }
    }

    public virtual long refSala
    {
        get
        {
            return _refSala;
        }
        set
        {
            _refSala = value;
        }
    }

    public virtual string ExternalID
    {
        get
        {
            return _ExternalID;
        }
        set
        {
            _ExternalID = value;
        }
    }


 
	/// <summary>
	/// The positional order deleted, ExternalID, PC, refHorario, refSala, USR has to match
	/// FillProperties and FillTypes. ID and UPD are not part of an insert.
	/// </summary>
	protected override void FillParametersInsert(List<object> Parameters)
	{
		Parameters.Add((int)(this.deleted));
		Parameters.Add((_ExternalID as object));
		Parameters.Add((Database.GetPC() as object));
		Parameters.Add((Database.SetReference(_refHorario) as object));
		Parameters.Add((Database.SetReference(_refSala) as object));
		Parameters.Add((Database.GetUSR() as object));
	}

	/// <summary>
	/// Repeats the insert values and appends ID as the seventh parameter to identify the row being
	/// updated.
	/// </summary>
	protected override void FillParametersUpdate(List<object> Parameters)
	{
		Parameters.Add((int)(this.deleted));
		Parameters.Add((_ExternalID as object));
		Parameters.Add((Database.GetPC() as object));
		Parameters.Add((Database.SetReference(_refHorario) as object));
		Parameters.Add((Database.SetReference(_refSala) as object));
		Parameters.Add((Database.GetUSR() as object));
		Parameters.Add(this.ID);
	}

	/// <summary>
	/// Reads ordinals 0 to 7 in alphabetical column order, with ID at 2 and UPD at 6. A result set
	/// in any other order would put values into the wrong fields or fail the typed reads. Returns
	/// true unconditionally.
	/// </summary>
	protected override bool InitFromReader(IMioDataReader dr)
	{

		// No range check on the cast, so any stored int loads as a Deleteds value.
		_deleted = (Deleteds)dr.GetInt32(0);
		_ExternalID = dr.GetString(1);
		_ID = dr.GetInt64(2);
		_PC = dr.GetInt64(3);
		_refHorario = dr.GetInt64(4);
		_refSala = dr.GetInt64(5);
		_UPD = dr.GetDateTime(6);
		_USR = dr.GetInt64(7);

		return true;
	}

    protected override void FillProperties(List<string> propriedades)
    {
		propriedades.Add("deleted");
		propriedades.Add("ExternalID");
		propriedades.Add("PC");
		propriedades.Add("refHorario");
		propriedades.Add("refSala");
		propriedades.Add("USR");
    }

    /// <summary>
    /// Index-aligned with FillProperties: deleted is int, ExternalID is string, and the remaining
    /// four entries are long.
    /// </summary>
    protected override void FillTypes(List<Type> tipos)
    {
		tipos.Add(typeof(int));
		tipos.Add(typeof(string));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
    }

}
}
