/*
 * Maps one Horario row onto an entity for the Sige3 database layer, with fields holding the column
 * values and overrides converting between those fields and the base class's stored-procedure
 * calls. InitFromReader fills the fields from a reader whose sixteen columns arrive in
 * alphabetical order. FillParametersInsert and FillParametersUpdate send values out in the same
 * alphabetical order, but leave out ID and UPD. FillProperties and FillTypes build parallel name
 * and type lists that match the insert parameters one-to-one, so adding a column means changing
 * all four lists together.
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
/// Base object for Horarios.
/// </summary>
[Serializable()]
public abstract class tblHorario : DBEntityBase<QuabeLor.Data.Sige3.Sige3Database>
{
	/// <summary>
	/// The concrete subclass supplies the Sige3Database instance. The parameter methods below call
	/// it for GetPC, GetUSR, SetReference and GetValidDateTime, so it has to be set before a save.
	/// </summary>
	public tblHorario(QuabeLor.Data.Sige3.Sige3Database  Database)
		: base(Database)
	{
		
	}

	/// <summary>
	/// Both HorarioEscolarID and the overridden ID read and write this field, so changing either
	/// one changes the other. It stays 0 until a row is read or a value is assigned.
	/// </summary>
	private long _ID = 0;
	private Deleteds _deleted = (QuabeLor.Data.Deleteds)0;
	/// <summary>
	/// UPD, Inicio and Fim start at 1 January 1800 until they are set or loaded from a row. Inicio
	/// and Fim are passed through Database.GetValidDateTime before being written.
	/// </summary>
	private DateTime  _UPD = new DateTime(1800,1,1);
	/// <summary>
	/// _USR and _PC are filled by InitFromReader, but inserts and updates send Database.GetUSR()
	/// and Database.GetPC() instead. Assigning USR or PC therefore does not change what gets saved.
	/// </summary>
	private long _USR = 0;
	private long _PC = 0;
	private long _refTurma = 0;
	private long _refUtilizador = 0;
	private long _refDisciplina = 0;
	private int _DiaDaSemana = 0;
	private DateTime  _Inicio = new DateTime(1800,1,1);
	private DateTime  _Fim = new DateTime(1800,1,1);
	private int _Tipo = 0;
	private string _ExternalID = "";
	private long _refAnoLectivo = 0;
	private string _Descricao = "";
	private string _E360ID = "";

	
    /// <summary>
    /// Alias of ID over the same _ID field.
    /// </summary>
    public long HorarioEscolarID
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

    public virtual long refTurma
    {
        get
        {
            return _refTurma;
        }
        set
        {
            _refTurma = value;
        }
    }

    public virtual long refUtilizador
    {
        get
        {
            return _refUtilizador;
        }
        set
        {
            _refUtilizador = value;
        }
    }

    public virtual long refDisciplina
    {
        get
        {
            return _refDisciplina;
        }
        set
        {
            _refDisciplina = value;
        }
    }

    public virtual int DiaDaSemana
    {
        get
        {
            return _DiaDaSemana;
        }
        set
        {
            _DiaDaSemana = value;
        }
    }

    public virtual DateTime  Inicio
    {
        get
        {
            return _Inicio;
        }
        set
        {
            _Inicio = value;
        }
    }

    public virtual DateTime  Fim
    {
        get
        {
            return _Fim;
        }
        set
        {
            _Fim = value;
        }
    }

    public virtual int Tipo
    {
        get
        {
            return _Tipo;
        }
        set
        {
            _Tipo = value;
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

    public virtual long refAnoLectivo
    {
        get
        {
            return _refAnoLectivo;
        }
        set
        {
            _refAnoLectivo = value;
        }
    }

    public virtual string Descricao
    {
        get
        {
            return _Descricao;
        }
        set
        {
            _Descricao = value;
        }
    }

    public virtual string E360ID
    {
        get
        {
            return _E360ID;
        }
        set
        {
            _E360ID = value;
        }
    }



	/// <summary>
	/// Values are positional, in the alphabetical order deleted, Descricao, DiaDaSemana, E360ID,
	/// ExternalID, Fim, Inicio, PC, refAnoLectivo, refDisciplina, refTurma, refUtilizador, Tipo,
	/// USR. This order matches FillProperties and FillTypes, and neither ID nor UPD is sent.
	/// </summary>
	protected override void FillParametersInsert(List<object> Parameters)
	{
		// The Deleteds enum goes out as its underlying int, matching the typeof(int) at the head
		// of FillTypes.
		Parameters.Add((int)(this.deleted));
		Parameters.Add((_Descricao as object));
		Parameters.Add((_DiaDaSemana as object));
		Parameters.Add((_E360ID as object));
		Parameters.Add((_ExternalID as object));
		Parameters.Add((Database.GetValidDateTime(_Fim) as object));
		Parameters.Add((Database.GetValidDateTime(_Inicio) as object));
		Parameters.Add((Database.GetPC() as object));
		// refAnoLectivo is sent as the raw long. The three other references pass through
		// Database.SetReference first.
		Parameters.Add((_refAnoLectivo as object));
		Parameters.Add((Database.SetReference(_refDisciplina) as object));
		Parameters.Add((Database.SetReference(_refTurma) as object));
		Parameters.Add((Database.SetReference(_refUtilizador) as object));
		Parameters.Add((_Tipo as object));
		Parameters.Add((Database.GetUSR() as object));
	}

	/// <summary>
	/// Sends the same fourteen values in the same order as the insert, then appends the entity's ID
	/// as the fifteenth and last parameter.
	/// </summary>
	protected override void FillParametersUpdate(List<object> Parameters)
	{
		Parameters.Add((int)(this.deleted));
		Parameters.Add((_Descricao as object));
		Parameters.Add((_DiaDaSemana as object));
		Parameters.Add((_E360ID as object));
		Parameters.Add((_ExternalID as object));
		Parameters.Add((Database.GetValidDateTime(_Fim) as object));
		Parameters.Add((Database.GetValidDateTime(_Inicio) as object));
		Parameters.Add((Database.GetPC() as object));
		Parameters.Add((_refAnoLectivo as object));
		Parameters.Add((Database.SetReference(_refDisciplina) as object));
		Parameters.Add((Database.SetReference(_refTurma) as object));
		Parameters.Add((Database.SetReference(_refUtilizador) as object));
		Parameters.Add((_Tipo as object));
		Parameters.Add((Database.GetUSR() as object));
		Parameters.Add(this.ID);
	}

	/// <summary>
	/// Reads columns by ordinal, so the result set has to carry these sixteen columns in
	/// alphabetical order, with ID at 6 and UPD at 14. Those two columns shift the ordinals
	/// compared with the parameter lists. Returns true unconditionally.
	/// </summary>
	protected override bool InitFromReader(IMioDataReader dr)
	{

		// The stored int is cast straight to Deleteds without a range check, so a number with no
		// named member still loads as an unnamed enum value.
		_deleted = (Deleteds)dr.GetInt32(0);
		_Descricao = dr.GetString(1);
		_DiaDaSemana = dr.GetInt32(2);
		_E360ID = dr.GetString(3);
		_ExternalID = dr.GetString(4);
		_Fim = dr.GetDateTime(5);
		_ID = dr.GetInt64(6);
		_Inicio = dr.GetDateTime(7);
		_PC = dr.GetInt64(8);
		_refAnoLectivo = dr.GetInt64(9);
		_refDisciplina = dr.GetInt64(10);
		_refTurma = dr.GetInt64(11);
		_refUtilizador = dr.GetInt64(12);
		_Tipo = dr.GetInt32(13);
		_UPD = dr.GetDateTime(14);
		_USR = dr.GetInt64(15);

		return true;
	}

    /// <summary>
    /// Names pair by index with FillTypes. For example, index 5 "Fim" goes with typeof(DateTime),
    /// and index 12 "Tipo" goes with typeof(int).
    /// </summary>
    protected override void FillProperties(List<string> propriedades)
    {
		propriedades.Add("deleted");
		propriedades.Add("Descricao");
		propriedades.Add("DiaDaSemana");
		propriedades.Add("E360ID");
		propriedades.Add("ExternalID");
		propriedades.Add("Fim");
		propriedades.Add("Inicio");
		propriedades.Add("PC");
		propriedades.Add("refAnoLectivo");
		propriedades.Add("refDisciplina");
		propriedades.Add("refTurma");
		propriedades.Add("refUtilizador");
		propriedades.Add("Tipo");
		propriedades.Add("USR");
    }

    /// <summary>
    /// Fourteen entries, one for each FillProperties name in the same order. A new column needs an
    /// entry at the same index here, in FillProperties and in both parameter methods.
    /// </summary>
    protected override void FillTypes(List<Type> tipos)
    {
		tipos.Add(typeof(int));
		tipos.Add(typeof(string));
		tipos.Add(typeof(int));
		tipos.Add(typeof(string));
		tipos.Add(typeof(string));
		tipos.Add(typeof(DateTime));
		tipos.Add(typeof(DateTime));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(int));
		tipos.Add(typeof(long));
    }

}
}
