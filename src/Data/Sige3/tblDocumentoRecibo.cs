using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
  /// <summary>
  /// Links a document to a receipt with an amount. Parameter lists, FillProperties, FillTypes and
  /// reader ordinals share alphabetical column order and must change together.
  /// </summary>
  [Serializable()]
	public abstract class tblDocumentoRecibo : DBEntityBase<Sige3Database>
  {

    #region Members
    // variables
    private long _ID = 0;
    private Deleteds _deleted = Deleteds.NotDeleted;
    private DateTime _UPD = new DateTime(1800, 01, 01);
    private long _USR = 0;
    private long _PC = 0;
    private long _refDocumento = 0;
    private long _refRecibo = 0;
    private decimal _Valor = 0; 
    #endregion Members
    #region Properties
    public tblDocumentoRecibo(Sige3Database Database)	: 
        base(Database)
    { }

    // obtem ou define o id do registo
    public override long ID
    {
      get { return this._ID; }
      set { this._ID = value; }
    }

    //ID
    public long DocumentoReciboID
    {
      // Uses the same field as ID, so setting either one changes both. Unlike ID, it is not
      // virtual.
      get { return this._ID; }
      set { this._ID = value; }
    }

    // obtem ou define o estado do registo
    public override Deleteds deleted
    {
      get { return this._deleted; }
      set { this._deleted = value; }
    }
		
    // obtem ou define a data de actualizacao do registo
    public virtual DateTime UPD
    {
      get { return this._UPD; }
      set { this._UPD = value; }
    }
		
    // obtem ou define o utilizador responsavel pela actualizacao do registo
    public virtual long USR
    {
      get { return this._USR; }
      set { this._USR = value; }
    }
		
    // obtem ou define o posto de trabalho onde foi realizada a actualizacao do registo
    public virtual long PC
    {
      get { return this._PC; }
      set { this._PC = value; }
    }
		
    // obtem ou define a propriedade refDocumento
    public virtual long refDocumento
    {
      get { return this._refDocumento; }
      set { this._refDocumento = value; }
    }
		
    // obtem ou define a propriedade refRecibo
    public virtual long refRecibo
    {
      get { return this._refRecibo; }
      set { this._refRecibo = value; }
    }
		
    // obtem ou define a propriedade Valor
    public virtual decimal Valor
    {
      get { return this._Valor; }
      set { this._Valor = value; }
    } 
    #endregion Properties

    #region Methods
    /// <summary>
    /// Both references pass through SetReference. PC and USR come from the database's current
    /// workstation and user, not from the properties. UPD is not sent.
    /// </summary>
    protected override void FillParametersInsert(List<object> Parameters)
		{
      Parameters.Add((int)this.deleted);
      Parameters.Add(base.Database.GetPC());
      Parameters.Add(this.SetReference(this._refDocumento));
      Parameters.Add(this.SetReference(this._refRecibo));
      Parameters.Add(this.Database.GetUSR());
      Parameters.Add(this._Valor);
    }
		
    /// <summary>
    /// Insert values with ID appended last.
    /// </summary>
    protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
    {
      Parameters.Add((int)this.deleted);
      Parameters.Add(base.Database.GetPC());
      Parameters.Add(this.SetReference(this._refDocumento));
      Parameters.Add(this.SetReference(this._refRecibo));
      Parameters.Add(this.Database.GetUSR());
      Parameters.Add(this._Valor);
      Parameters.Add(this.ID);
    }

    // le o registo corrente do data reader
    protected override bool InitFromReader(IMioDataReader dr)
    {
      // Ordinals expect deleted, ID, PC, refDocumento, refRecibo, UPD, USR, Valor in that order.
      this._deleted = (Deleteds)(dr.GetInt32(0));
      this._ID = dr.GetInt64(1);
      this._PC = dr.GetInt64(2);
      this._refDocumento = dr.GetInt64(3);
      this._refRecibo = dr.GetInt64(4);
      this._UPD = dr.GetDateTime(5);
      this._USR = dr.GetInt64(6);
      this._Valor = dr.GetDecimal(7);
      return true;
    }
		
#endregion Methods
        
#region MyRegion

    // devolve a lista de propriedades
 		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refDocumento");
			propriedades.Add("refRecibo");
			propriedades.Add("USR");
			propriedades.Add("Valor");
		}
		
		// devolve a lista dos tipos das propriedades
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			// Each type belongs to the property at the same index in FillProperties. deleted is
			// int to match its cast.
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(decimal));
		}
		
#endregion
	}
}
