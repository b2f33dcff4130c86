/*
 * Represents one row pairing an internal class number, TurmaSige, with an external class code and
 * its description. It uses the same positional round trip as the other entities: InitFromReader
 * reads eight alphabetically ordered columns, and the insert and update hooks send six values.
 * FillProperties and FillTypes describe those six values by index. PC and USR on save come from
 * the database object.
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
/// Base object for ImportacaoHorarioAssociacaoTurma.
/// </summary>
[Serializable()]
public abstract class tblImportacaoHorarioAssociacaoTurma : DBEntityBase<QuabeLor.Data.Sige3.Sige3Database>
{
	public tblImportacaoHorarioAssociacaoTurma(QuabeLor.Data.Sige3.Sige3Database  Database)
		: base(Database)
	{
		
	}

	/// <summary>
	/// Exposed through ID alone; this class has no second named ID property.
	/// </summary>
	private long _ID = 0;
	private Deleteds _deleted = (QuabeLor.Data.Deleteds)0;
	private DateTime  _UPD = new DateTime(1800,1,1);
	private long _USR = 0;
	private long _PC = 0;
	/// <summary>
	/// TurmaSige is written as the raw long, not passed through Database.SetReference like the
	/// references in the other entities.
	/// </summary>
	private long _TurmaSige = 0;
	private string _TurmaExterna = "";
	private string _DescricaoTurmaExterna = "";

	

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

    public virtual long TurmaSige
    {
        get
        {
            return _TurmaSige;
        }
        set
        {
            _TurmaSige = value;
        }
    }

    public virtual string TurmaExterna
    {
        get
        {
            return _TurmaExterna;
        }
        set
        {
            _TurmaExterna = value;
        }
    }

    public virtual string DescricaoTurmaExterna
    {
        get
        {
            return _DescricaoTurmaExterna;
        }
        set
        {
            _DescricaoTurmaExterna = value;
        }
    }


 
	/// <summary>
	/// Order is deleted, DescricaoTurmaExterna, PC, TurmaExterna, TurmaSige, USR, matching
	/// FillProperties and FillTypes.
	/// </summary>
	protected override void FillParametersInsert(List<object> Parameters)
	{
		Parameters.Add((int)(this.deleted));
		Parameters.Add((_DescricaoTurmaExterna as object));
		Parameters.Add((Database.GetPC() as object));
		Parameters.Add((_TurmaExterna as object));
		Parameters.Add((_TurmaSige as object));
		Parameters.Add((Database.GetUSR() as object));
	}

	/// <summary>
	/// Same six values as the insert, plus ID as the seventh parameter.
	/// </summary>
	protected override void FillParametersUpdate(List<object> Parameters)
	{
		Parameters.Add((int)(this.deleted));
		Parameters.Add((_DescricaoTurmaExterna as object));
		Parameters.Add((Database.GetPC() as object));
		Parameters.Add((_TurmaExterna as object));
		Parameters.Add((_TurmaSige as object));
		Parameters.Add((Database.GetUSR() as object));
		Parameters.Add(this.ID);
	}

	/// <summary>
	/// Ordinals follow alphabetical column order, with ID at 2 and UPD at 6. Returns true
	/// unconditionally.
	/// </summary>
	protected override bool InitFromReader(IMioDataReader dr)
	{

		_deleted = (Deleteds)dr.GetInt32(0);
		_DescricaoTurmaExterna = dr.GetString(1);
		_ID = dr.GetInt64(2);
		_PC = dr.GetInt64(3);
		_TurmaExterna = dr.GetString(4);
		_TurmaSige = dr.GetInt64(5);
		_UPD = dr.GetDateTime(6);
		_USR = dr.GetInt64(7);

		return true;
	}

    protected override void FillProperties(List<string> propriedades)
    {
		propriedades.Add("deleted");
		propriedades.Add("DescricaoTurmaExterna");
		propriedades.Add("PC");
		propriedades.Add("TurmaExterna");
		propriedades.Add("TurmaSige");
		propriedades.Add("USR");
    }

    /// <summary>
    /// Index 3 is string for TurmaExterna, and index 4 is long for TurmaSige.
    /// </summary>
    protected override void FillTypes(List<Type> tipos)
    {
		tipos.Add(typeof(int));
		tipos.Add(typeof(string));
		tipos.Add(typeof(long));
		tipos.Add(typeof(string));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
    }

}
}
