/*
 * Represents one row linking a HorarioSala entry to a professor, following the same pattern as
 * tblHorarioSala. InitFromReader loads eight alphabetically ordered columns. The insert and update
 * hooks send six positional values that FillProperties and FillTypes describe by index. The saved
 * PC and USR come from Database.GetPC() and Database.GetUSR(), not from the fields.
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
/// Base object for HorarioSalaProfessor.
/// </summary>
[Serializable()]
public abstract class tblHorarioSalaProfessor : DBEntityBase<QuabeLor.Data.Sige3.Sige3Database>
{
	public tblHorarioSalaProfessor(QuabeLor.Data.Sige3.Sige3Database  Database)
		: base(Database)
	{
		
	}

	/// <summary>
	/// Backing field for both HorarioProfessorID and the overridden ID.
	/// </summary>
	private long _ID = 0;
	private Deleteds _deleted = (QuabeLor.Data.Deleteds)0;
	private DateTime  _UPD = new DateTime(1800,1,1);
	private long _USR = 0;
	private long _PC = 0;
	/// <summary>
	/// refHorarioSala and refProfessor are converted by Database.SetReference when saved.
	/// InitFromReader stores the column values as read.
	/// </summary>
	private long _refHorarioSala = 0;
	private long _refProfessor = 0;
	private string _ExternalID = "";

	
    /// <summary>
    /// Reads and writes the same _ID as ID, so the two can never differ.
    /// </summary>
    public long HorarioProfessorID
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

    public virtual long refHorarioSala
    {
        get
        {
            return _refHorarioSala;
        }
        set
        {
            _refHorarioSala = value;
        }
    }

    public virtual long refProfessor
    {
        get
        {
            return _refProfessor;
        }
        set
        {
            _refProfessor = value;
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
	/// Sends deleted, ExternalID, PC, refHorarioSala, refProfessor, USR in that order, which is the
	/// order of FillProperties. ID and UPD are left to the database side.
	/// </summary>
	protected override void FillParametersInsert(List<object> Parameters)
	{
		Parameters.Add((int)(this.deleted));
		Parameters.Add((_ExternalID as object));
		Parameters.Add((Database.GetPC() as object));
		Parameters.Add((Database.SetReference(_refHorarioSala) as object));
		Parameters.Add((Database.SetReference(_refProfessor) as object));
		Parameters.Add((Database.GetUSR() as object));
	}

	/// <summary>
	/// Same six values as the insert, followed by ID as the final parameter.
	/// </summary>
	protected override void FillParametersUpdate(List<object> Parameters)
	{
		Parameters.Add((int)(this.deleted));
		Parameters.Add((_ExternalID as object));
		Parameters.Add((Database.GetPC() as object));
		Parameters.Add((Database.SetReference(_refHorarioSala) as object));
		Parameters.Add((Database.SetReference(_refProfessor) as object));
		Parameters.Add((Database.GetUSR() as object));
		Parameters.Add(this.ID);
	}

	/// <summary>
	/// Ordinals follow the alphabetical column order, with ID at 2, refHorarioSala at 4,
	/// refProfessor at 5 and UPD at 6. Returns true unconditionally.
	/// </summary>
	protected override bool InitFromReader(IMioDataReader dr)
	{

		_deleted = (Deleteds)dr.GetInt32(0);
		_ExternalID = dr.GetString(1);
		_ID = dr.GetInt64(2);
		_PC = dr.GetInt64(3);
		_refHorarioSala = dr.GetInt64(4);
		_refProfessor = dr.GetInt64(5);
		_UPD = dr.GetDateTime(6);
		_USR = dr.GetInt64(7);

		return true;
	}

    protected override void FillProperties(List<string> propriedades)
    {
		propriedades.Add("deleted");
		propriedades.Add("ExternalID");
		propriedades.Add("PC");
		propriedades.Add("refHorarioSala");
		propriedades.Add("refProfessor");
		propriedades.Add("USR");
    }

    /// <summary>
    /// Six types matching the six FillProperties names: int, string, then four long.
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
