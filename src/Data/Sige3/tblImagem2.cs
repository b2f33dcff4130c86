/*
 * Holds an image row loaded through DBEBase rather than DBEntityBase, and defines no insert or
 * update parameter methods. InitFromReader fills nine fields, and FillProperties and FillTypes
 * describe eight of them, leaving out UPD. Unlike tblImagem, deleted is a plain int, and ImagemID
 * is an ordinary property with its own field instead of an ID override.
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
/// Subclasses supply the Sige3Database passed to the base constructor.
/// </summary>
[Serializable()]
public abstract class tblImagem2 : DBEBase<QuabeLor.Data.Sige3.Sige3Database>
{
	
	public tblImagem2(QuabeLor.Data.Sige3.Sige3Database  Database)
		: base(Database)
	{
		
	}
	

	private int _deleted = 0;
	private string _ExternalID = "";
	private byte[] _Foto = null;
	/// <summary>
	/// Unlike tblImagem, this field is separate from any base-class ID, and it appears in
	/// FillProperties.
	/// </summary>
	private long _ImagemID = 0;
	private string _Nome = "";
	private long _PC = 0;
	private int _Tipo = 0;
	private DateTime  _UPD = new DateTime(1800,1,1);
	private long _USR = 0;


    public virtual int deleted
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
    public virtual long ImagemID
    {
        get  
        {  
            return _ImagemID;  
        }
        set
        {
            _ImagemID = value; 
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


	/// <summary>
	/// Column order matches tblImagem's reader, but ordinal 3 lands in ImagemID here, where
	/// tblImagem reads it into ID. Returns true unconditionally.
	/// </summary>
	protected override bool InitFromReader(IMioDataReader dr)
	{

		_deleted = (int)dr.GetInt32(0);
		_ExternalID = (string)dr.GetString(1);
		_Foto = (byte[])dr.GetBytes(2);
		_ImagemID = (long)dr.GetInt64(3);
		_Nome = (string)dr.GetString(4);
		_PC = (long)dr.GetInt64(5);
		_Tipo = (int)dr.GetInt32(6);
		_UPD = (DateTime )dr.GetDateTime(7);
		_USR = (long)dr.GetInt64(8);


        return true;
	}

    /// <summary>
    /// Eight names with ImagemID included and UPD left out, index-aligned with FillTypes.
    /// </summary>
    protected override void FillProperties(List<string> propriedades)
    {
		propriedades.Add("deleted");
		propriedades.Add("ExternalID");
		propriedades.Add("Foto");
		propriedades.Add("ImagemID");
		propriedades.Add("Nome");
		propriedades.Add("PC");
		propriedades.Add("Tipo");
		propriedades.Add("USR");
    }

    /// <summary>
    /// Index 2 "Foto" pairs with typeof(byte[]), and index 3 "ImagemID" pairs with typeof(long).
    /// </summary>
    protected override void FillTypes(List<Type> tipos)
    {
		tipos.Add(typeof(int));
		tipos.Add(typeof(string));
		tipos.Add(typeof(byte[]));
		tipos.Add(typeof(long));
		tipos.Add(typeof(string));
		tipos.Add(typeof(long));
		tipos.Add(typeof(int));
		tipos.Add(typeof(long));
    }
}
}
