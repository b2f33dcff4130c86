/*
 * Represents one image row whose Foto column holds raw bytes. It uses the same cycle as the other
 * entities: InitFromReader reads nine alphabetically ordered columns, and the insert and update
 * hooks send seven positional values. FillProperties and FillTypes describe those seven values by
 * index, with byte[] for Foto. PC and USR are taken from the database object when saving.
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
/// Base object for imagens.
/// </summary>
[Serializable()]
public abstract class tblImagem : DBEntityBase<QuabeLor.Data.Sige3.Sige3Database>
{
	public tblImagem(QuabeLor.Data.Sige3.Sige3Database  Database)
		: base(Database)
	{
		
	}

	/// <summary>
	/// Backing field for both ImagemID and the overridden ID.
	/// </summary>
	private long _ID = 0;
	private Deleteds _deleted = (QuabeLor.Data.Deleteds)0;
	private DateTime  _UPD = new DateTime(1800,1,1);
	private long _USR = 0;
	private long _PC = 0;
	private string _Nome = "";
	private int _Tipo = 0;
	/// <summary>
	/// Starts as null, so a new entity whose Foto was never set passes a null object as the Foto
	/// parameter.
	/// </summary>
	private byte[] _Foto = null;
	private string _ExternalID = "";

	
    public long ImagemID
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

    public virtual string Nome
    {
        get
        {
            return _Nome;
        }
        set
        {
            _Nome = value;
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

    /// <summary>
    /// Hands out and stores the array itself, so changes a caller makes to the returned array show
    /// up in the entity.
    /// </summary>
    public virtual byte[] Foto
    {
        get
        {
            return _Foto;
        }
        set
        {
            _Foto = value;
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
	/// Order is deleted, ExternalID, Foto, Nome, PC, Tipo, USR, matching FillProperties and
	/// FillTypes. ID and UPD are not sent.
	/// </summary>
	protected override void FillParametersInsert(List<object> Parameters)
	{
		Parameters.Add((int)(this.deleted));
		Parameters.Add((_ExternalID as object));
		Parameters.Add((_Foto as object));
		Parameters.Add((_Nome as object));
		Parameters.Add((Database.GetPC() as object));
		Parameters.Add((_Tipo as object));
		Parameters.Add((Database.GetUSR() as object));
	}

	/// <summary>
	/// Same seven values as the insert, with ID appended as the eighth parameter.
	/// </summary>
	protected override void FillParametersUpdate(List<object> Parameters)
	{
		Parameters.Add((int)(this.deleted));
		Parameters.Add((_ExternalID as object));
		Parameters.Add((_Foto as object));
		Parameters.Add((_Nome as object));
		Parameters.Add((Database.GetPC() as object));
		Parameters.Add((_Tipo as object));
		Parameters.Add((Database.GetUSR() as object));
		Parameters.Add(this.ID);
	}

	/// <summary>
	/// Ordinals follow alphabetical column order: Foto is at 2, ID at 3, and UPD at 7. Returns true
	/// unconditionally.
	/// </summary>
	protected override bool InitFromReader(IMioDataReader dr)
	{

		_deleted = (Deleteds)dr.GetInt32(0);
		_ExternalID = dr.GetString(1);
		_Foto = dr.GetBytes(2);
		_ID = dr.GetInt64(3);
		_Nome = dr.GetString(4);
		_PC = dr.GetInt64(5);
		_Tipo = dr.GetInt32(6);
		_UPD = dr.GetDateTime(7);
		_USR = dr.GetInt64(8);

		return true;
	}

    protected override void FillProperties(List<string> propriedades)
    {
		propriedades.Add("deleted");
		propriedades.Add("ExternalID");
		propriedades.Add("Foto");
		propriedades.Add("Nome");
		propriedades.Add("PC");
		propriedades.Add("Tipo");
		propriedades.Add("USR");
    }

    /// <summary>
    /// Index 2 is byte[], pairing with "Foto"; the other six entries follow the FillProperties
    /// order.
    /// </summary>
    protected override void FillTypes(List<Type> tipos)
    {
		tipos.Add(typeof(int));
		tipos.Add(typeof(string));
		tipos.Add(typeof(byte[]));
		tipos.Add(typeof(string));
		tipos.Add(typeof(long));
		tipos.Add(typeof(int));
		tipos.Add(typeof(long));
    }

}
}
