using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Quantity delivered against an ordered item, linked to a document line and a user. Parameter
	/// lists, FillProperties, FillTypes and reader ordinals share alphabetical column order and
	/// must change together.
	/// </summary>
	[Serializable()]
	public abstract class tblEncomendaDeliver : DBEntityBase<Sige3Database>
    {
		#region Members
		// variables
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 01, 01);
		private long _USR = 0;
		private long _PC = 0;
		private long _refUtilizador = 0;
		private long _refEncomendaOrder = 0;
		/// <summary>
		/// Quant is an int, read with GetInt32 and typed as int in FillTypes. Changing its type
		/// means changing all three.
		/// </summary>
		private int _Quant = 0;
		private long _refDocumentoLinha = 0; 
		#endregion Members
		#region Properties

		public tblEncomendaDeliver(Sige3Database Database)	: 
				base(Database)
		{ }

		// obtem ou define o id do registo
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		// obtem ou define o estado do registo
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		
		// obtem ou define a data de actualizacao do registo
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}
		
		// obtem ou define o utilizador responsavel pela actualizacao do registo
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}
		
		// obtem ou define o posto de trabalho onde foi realizada a actualizacao do registo
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
		
		// obtem ou define a propriedade refUtilizador
		public virtual long refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}
		
		// obtem ou define a propriedade refEncomendaOrder
		public virtual long refEncomendaOrder
		{
			get { return _refEncomendaOrder; }
			set { _refEncomendaOrder = value; }
		}
		
		// obtem ou define a propriedade Quant
		public virtual int Quant
		{
			get { return _Quant; }
			set { _Quant = value; }
		}
		
		// obtem ou define a propriedade refDocumentoLinha
		public virtual long refDocumentoLinha
		{
			get { return _refDocumentoLinha; }
			set { _refDocumentoLinha = value; }
		}
		#endregion Properties

		#region Methods
		/// <summary>
		/// All three references pass through SetReference. PC and USR come from the database's
		/// current workstation and user, not from the properties. UPD is not sent.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(this._Quant);
			Parameters.Add(this.SetReference(this._refDocumentoLinha));
			Parameters.Add(this.SetReference(this._refEncomendaOrder));
			Parameters.Add(this.SetReference(this._refUtilizador));
			Parameters.Add(this.Database.GetUSR());
		}
		
    /// <summary>
    /// Insert values with ID appended last.
    /// </summary>
    protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(this._Quant);
			Parameters.Add(this.SetReference(this._refDocumentoLinha));
			Parameters.Add(this.SetReference(this._refEncomendaOrder));
			Parameters.Add(this.SetReference(this._refUtilizador));
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}
		
		// le o registo corrente do data reader
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Ordinals expect deleted, ID, PC, Quant, refDocumentoLinha, refEncomendaOrder,
			// refUtilizador, UPD, USR in that order.
			this._deleted = (Deleteds)(dr.GetInt32(0));
			this._ID = dr.GetInt64(1);
			this._PC = dr.GetInt64(2);
			this._Quant = dr.GetInt32(3);
			this._refDocumentoLinha = dr.GetInt64(4);
			this._refEncomendaOrder = dr.GetInt64(5);
			this._refUtilizador = dr.GetInt64(6);
			this._UPD = dr.GetDateTime(7);
			this._USR = dr.GetInt64(8);
			return true;
		}
		
		#endregion Methods
        
		#region MyRegion

		// devolve a lista de propriedades
 		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("Quant");
			propriedades.Add("refDocumentoLinha");
			propriedades.Add("refEncomendaOrder");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
		}
		
		// devolve a lista dos tipos das propriedades
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			// Each type belongs to the property at the same index in FillProperties. Both deleted
			// and Quant are int.
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
		
		#endregion
	}
}
