using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Payment made against a document. Every column list here uses the same alphabetical order:
	/// insert and update parameters, FillProperties, FillTypes and the reader ordinals. Change them
	/// together.
	/// </summary>
	[Serializable()]
	public abstract class tblDocumentoPagamentos : DBEntityBase<Sige3Database>
    {
		#region Members
		// variables
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// Date fields start at 1 January 1800 until they are set or read from the database.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 01, 01);
		private long _USR = 0;
		private long _PC = 0;
		private DateTime _DataPagamento = new DateTime(1800, 01, 01);
		private long _refModoPagamento = 0;
		private decimal _ValorEntregue = 0;
		private long _refDocumento = 0;
		private decimal _Troco = 0;
		private string _NumeroCheque = "";
		private long _refBanco = 0;
		private long _refPlano = 0; 
		#endregion Members
		#region Properties

		public tblDocumentoPagamentos(Sige3Database Database)	: 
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
		
		// obtem ou define a propriedade DataPagamento
		public virtual DateTime DataPagamento
		{
			get { return _DataPagamento; }
			set { _DataPagamento = value; }
		}
		
		// obtem ou define a propriedade refModoPagamento
		public virtual long refModoPagamento
		{
			get { return _refModoPagamento; }
			set { _refModoPagamento = value; }
		}
		
		// obtem ou define a propriedade ValorEntregue
		public virtual decimal ValorEntregue
		{
			get { return _ValorEntregue; }
			set { _ValorEntregue = value; }
		}
		
		// obtem ou define a propriedade refDocumento
		public virtual long refDocumento
		{
			get { return _refDocumento; }
			set { _refDocumento = value; }
		}
		
		// obtem ou define a propriedade Troco
		public virtual decimal Troco
		{
			get { return _Troco; }
			set { _Troco = value; }
		}
		
		// obtem ou define a propriedade NumeroCheque
		public virtual string NumeroCheque
		{
			get { return _NumeroCheque; }
			set { _NumeroCheque = value; }
		}
		
		// obtem ou define a propriedade refBanco
		public virtual long refBanco
		{
			get { return _refBanco; }
			set { _refBanco = value; }
		}
		
		// obtem ou define a propriedade refPlano
		public virtual long refPlano
		{
			get { return _refPlano; }
			set { _refPlano = value; }
		}
		#endregion Properties

		#region Methods
		/// <summary>
		/// Values go in alphabetical column order, one per FillProperties entry. PC and USR come
		/// from the database's current workstation and user, not from the PC and USR properties.
		/// UPD is never sent.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(this._DataPagamento));
			Parameters.Add((int)this.deleted);
			Parameters.Add(this._NumeroCheque);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(this.SetReference(this._refBanco));
			Parameters.Add(this.SetReference(this._refDocumento));
			Parameters.Add(this.SetReference(this._refModoPagamento));
			Parameters.Add(this._refPlano);
		  Parameters.Add(this._Troco);
		  Parameters.Add(this.Database.GetUSR());
		  Parameters.Add(this._ValorEntregue);
		}
		
    /// <summary>
    /// Same values and order as the insert, with ID added last to pick the row.
    /// </summary>
    protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(this._DataPagamento));
			Parameters.Add((int)this.deleted);
			Parameters.Add(this._NumeroCheque);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(this.SetReference(this._refBanco));
			Parameters.Add(this.SetReference(this._refDocumento));
			Parameters.Add(this.SetReference(this._refModoPagamento));
			Parameters.Add(this._refPlano);
		  Parameters.Add(this._Troco);
		  Parameters.Add(this.Database.GetUSR());
		  Parameters.Add(this._ValorEntregue);
			Parameters.Add(this.ID);
		}
		
		// le o registo corrente do data reader
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Ordinals expect the procedure to return all thirteen columns, ID and UPD included,
			// in alphabetical order. A reordered result set reads wrong values or fails on a type
			// mismatch.
			_DataPagamento = dr.GetDateTime(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_NumeroCheque = dr.GetString(3);
			_PC = dr.GetInt64(4);
			_refBanco = dr.GetInt64(5);
			_refDocumento = dr.GetInt64(6);
			_refModoPagamento = dr.GetInt64(7);
			_refPlano = dr.GetInt64(8);
			_Troco = dr.GetDecimal(9);
			_UPD = dr.GetDateTime(10);
			_USR = dr.GetInt64(11);
			_ValorEntregue = dr.GetDecimal(12);
			return true;
		}
		
		#endregion Methods
        
		#region MyRegion

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("DataPagamento");
			propriedades.Add("deleted");
			propriedades.Add("NumeroCheque");
			propriedades.Add("PC");
			propriedades.Add("refBanco");
			propriedades.Add("refDocumento");
			propriedades.Add("refModoPagamento");
			propriedades.Add("refPlano");
			propriedades.Add("Troco");
			propriedades.Add("USR");
			propriedades.Add("ValorEntregue");
		}
		
		/// <summary>
		/// Each type belongs to the property at the same index in FillProperties. deleted is listed
		/// as int because the parameter is the enum cast to int.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(decimal));
		}
		
		#endregion
	}
}
