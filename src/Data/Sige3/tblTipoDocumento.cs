/*
 * Maps rows of a document-type table to an entity and back. InitFromReader fills the fields from a
 * data reader by column position. FillParametersInsert, FillParametersUpdate, FillProperties and
 * FillTypes build parallel lists in one shared column order, so entry i in each list describes the
 * same column. The PC and USR values written come from the database object, not from the entity's
 * own fields. The generic list class loads sets of these entities through named stored procedures.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using QuabeLor.Data.Sige3;
using QuabeLor;
using QuabeLor.Data;
namespace QuabeLor.Data.Sige3{
[Serializable()]
public abstract class tblTipoDocumento :  DBEntityBase<Sige3Database>
{
    #region VariƔveis Internas
    /// <summary>
    /// Backing field for both ID and TipoDocumentoID, so setting either property changes the other.
    /// </summary>
    private Int64 _ID = 0;
    private QuabeLor.Data.Deleteds _deleted = QuabeLor.Data.Deleteds.NotDeleted;
    /// <summary>
    /// UPD is read from column 9 but is absent from the parameter, property and type lists, so this
    /// class loads it and never writes it.
    /// </summary>
    private DateTime _UPD = new DateTime(1800,1,1);
    private Int64 _USR = 0;
    private Int64 _PC = 0;
    private String _Codigo = "";
    private String _Nome = "";
    private Int32 _Tipo = 0;
    private Boolean _QuantidadesNegativas = false;
    private Int32 _TerceiroTipo = 0;
    private Int32 _NumeroCopiasDefeito = 0;
    #endregion
    #region Construtor
    public tblTipoDocumento(Sige3Database Database):base(Database){}
    #endregion
    #region Propriedades de tblTipoDocumento
    public override Int64 ID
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
	/// <summary>
	/// Second name for the same value as ID; both read and write _ID.
	/// </summary>
	public Int64 TipoDocumentoID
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
    public override QuabeLor.Data.Deleteds deleted
    {
        get
        {
            return this._deleted;
        }
        set
        {
            this._deleted = value;
        }
    }
    public virtual System.DateTime UPD
    {
        get
        {
            return this._UPD;
        }
        set
        {
            this._UPD = value;
        }
    }
    public virtual Int64 USR
    {
        get
        {
            return this._USR;
        }
        set
        {
            this._USR = value;
        }
    }
    public virtual Int64 PC
    {
        get
        {
            return this._PC;
        }
        set
        {
            this._PC = value;
        }
    }
    public virtual String Codigo
    {
        get
        {
            return this._Codigo;
        }
        set
        {
            this._Codigo = value;
        }
    }
    public virtual String Nome
    {
        get
        {
            return this._Nome;
        }
        set
        {
            this._Nome = value;
        }
    }
    public virtual Int32 Tipo
    {
        get
        {
            return this._Tipo;
        }
        set
        {
            this._Tipo = value;
        }
    }
    public virtual Boolean QuantidadesNegativas
    {
        get
        {
            return this._QuantidadesNegativas;
        }
        set
        {
            this._QuantidadesNegativas = value;
        }
    }
    public virtual Int32 TerceiroTipo
    {
        get
        {
            return this._TerceiroTipo;
        }
        set
        {
            this._TerceiroTipo = value;
        }
    }
    public virtual Int32 NumeroCopiasDefeito
    {
        get
        {
            return this._NumeroCopiasDefeito;
        }
        set
        {
            this._NumeroCopiasDefeito = value;
        }
    }
    #endregion
    #region FillParameters
    /// <summary>
    /// Values must keep exactly the order used in FillProperties and FillTypes, because the lists
    /// are matched by position. PC and USR are taken from Database.GetPC and GetUSR, so values
    /// assigned to the PC and USR properties are not sent. deleted is cast to int to match the
    /// Int32 entry at the same index in FillTypes.
    /// </summary>
    protected override void FillParametersInsert(List<Object> Parameters)
    {
        Parameters.Add(this._Codigo);
        Parameters.Add((int)deleted);
        Parameters.Add(this._Nome);
        Parameters.Add(this._NumeroCopiasDefeito);
        Parameters.Add(base.Database.GetPC());
        Parameters.Add(this._QuantidadesNegativas);
        Parameters.Add(this._TerceiroTipo);
        Parameters.Add(this._Tipo);
        Parameters.Add(base.Database.GetUSR());
    }
    /// <summary>
    /// Sends the same nine values in the same order as the insert, then appends ID as a tenth value
    /// to identify the row.
    /// </summary>
    protected override void FillParametersUpdate(List<Object> Parameters)
    {
        Parameters.Add(this._Codigo);
        Parameters.Add((int)deleted);
        Parameters.Add(this._Nome);
        Parameters.Add(this._NumeroCopiasDefeito);
        Parameters.Add(base.Database.GetPC());
        Parameters.Add(this._QuantidadesNegativas);
        Parameters.Add(this._TerceiroTipo);
        Parameters.Add(this._Tipo);
        Parameters.Add(base.Database.GetUSR());
        Parameters.Add(this.ID);
    }
    #endregion
    #region InitFromReader
    /// <summary>
    /// Columns are read by fixed position, so the result set must return Codigo, deleted, Nome,
    /// NumeroCopiasDefeito, PC, QuantidadesNegativas, TerceiroTipo and Tipo at positions 0 to 7,
    /// then ID, UPD and USR at 8 to 10. If a column is shifted, the wrong value lands in the wrong
    /// field. deleted arrives as an integer and is cast back to the enum. The method returns true
    /// with no check of its own.
    /// </summary>
    protected override Boolean InitFromReader(IMioDataReader dr)
    {
        _Codigo = dr.GetString(0);
        _deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(1);
        _Nome = dr.GetString(2);
        _NumeroCopiasDefeito = dr.GetInt32(3);
        _PC = dr.GetInt64(4);
        _QuantidadesNegativas = dr.GetBoolean(5);
        _TerceiroTipo = dr.GetInt32(6);
        _Tipo = dr.GetInt32(7);
        _ID = dr.GetInt64(8);
        _UPD = dr.GetDateTime(9);
        _USR = dr.GetInt64(10);
        return true;
    }
    #endregion
    #region Advanced
    /// <summary>
    /// Names are listed in the same order as the values in FillParametersInsert. ID and UPD are not
    /// in this list.
    /// </summary>
    protected override void FillProperties(List<String> propriedades)
    {
        propriedades.Add("Codigo");
        propriedades.Add("deleted");
        propriedades.Add("Nome");
        propriedades.Add("NumeroCopiasDefeito");
        propriedades.Add("PC");
        propriedades.Add("QuantidadesNegativas");
        propriedades.Add("TerceiroTipo");
        propriedades.Add("Tipo");
        propriedades.Add("USR");
    }
    /// <summary>
    /// Holds one type per name in FillProperties. For example, index 1 is "deleted" with type Int32
    /// because the enum is stored as an integer, and index 4 is "PC" with type Int64.
    /// </summary>
    protected override void FillTypes(List<Type> tipos)
    {
        tipos.Add(typeof(String));
        tipos.Add(typeof(Int32));
        tipos.Add(typeof(String));
        tipos.Add(typeof(Int32));
        tipos.Add(typeof(Int64));
        tipos.Add(typeof(Boolean));
        tipos.Add(typeof(Int32));
        tipos.Add(typeof(Int32));
        tipos.Add(typeof(Int64));
    }
    #endregion
}
}
namespace QuabeLor.Data.Sige3{
[Serializable()]
public abstract class tblTipoDocumentoList<T> : DBEntityListBase<T,Sige3Database> where T : tblTipoDocumento
{
    #region Construtor
    public tblTipoDocumentoList(Sige3Database Database):base(Database){}
    #endregion
    #region SelectRowAll1
    /// <summary>
    /// Loads the list from the stored procedure and passes it no arguments.
    /// </summary>
    public void SelectRowAll1()
    {
        base.LoadFromSP("tblTipoDocumento_clist_SelectRowAll1");
    }
    #endregion
    #region SelectRowByCodigo
    /// <summary>
    /// Codigo is passed as the only argument to the stored procedure.
    /// </summary>
    public void SelectRowByCodigo(String Codigo)
    {
        base.LoadFromSP("tblTipoDocumento_clist_SelectRowByCodigo", Codigo);
    }
    #endregion
}
}
