using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Last confirmed and temporary send dates for one document. The parameter lists,
	/// FillProperties, FillTypes and reader ordinals all follow alphabetical column order and must
	/// be edited together.
	/// </summary>
	[Serializable()]
	public abstract class tblDocumentoPrimavera : DBEntityBase<Sige3Database>
    {
		#region Members
		// variables
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 01, 01);
		private long _USR = 0;
		private long _PC = 0;
		private long _refDocumento = 0;
		/// <summary>
		/// Both send dates start at 1 January 1800 until they are set or loaded.
		/// </summary>
		private DateTime _UltimaDataEnvioConfirmada = new DateTime(1800, 01, 01);
		private DateTime _UltimaDataEnvioTemporaria = new DateTime(1800, 01, 01); 
		#endregion Members
		#region Properties

		public tblDocumentoPrimavera(Sige3Database Database)	: 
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
		
		// obtem ou define a propriedade refDocumento
		public virtual long refDocumento
		{
			get { return _refDocumento; }
			set { _refDocumento = value; }
		}
		
		// obtem ou define a propriedade UltimaDataEnvioConfirmada
		public virtual DateTime UltimaDataEnvioConfirmada
		{
			get { return _UltimaDataEnvioConfirmada; }
			set { _UltimaDataEnvioConfirmada = value; }
		}

		// obtem ou define a propriedade UltimaDataEnvioTemporaria
		public virtual DateTime UltimaDataEnvioTemporaria
		{
			get { return _UltimaDataEnvioTemporaria; }
			set { _UltimaDataEnvioTemporaria = value; }
		}
		#endregion Properties

		#region Methods
		/// <summary>
		/// PC and USR come from the database's current workstation and user, and the properties
		/// with those names are ignored. UPD is not sent. The order is alphabetical, matching
		/// FillProperties.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(this._refDocumento);
			Parameters.Add(GetValidDateTime(this._UltimaDataEnvioConfirmada));
			Parameters.Add(GetValidDateTime(this._UltimaDataEnvioTemporaria));
			Parameters.Add(this.Database.GetUSR());
		}
		
    /// <summary>
    /// Same values as the insert, with ID added last to identify the row.
    /// </summary>
    protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(this._refDocumento);
			Parameters.Add(GetValidDateTime(this._UltimaDataEnvioConfirmada));
			Parameters.Add(GetValidDateTime(this._UltimaDataEnvioTemporaria));
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}
		
		// le o registo corrente do data reader
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Ordinals expect eight columns, ID and UPD included, in alphabetical order: deleted,
			// ID, PC, refDocumento, the two send dates, UPD, USR.
			this._deleted = (Deleteds)(dr.GetInt32(0));
			this._ID = dr.GetInt64(1);
			this._PC = dr.GetInt64(2);
			this._refDocumento = dr.GetInt64(3);
			this._UltimaDataEnvioConfirmada = dr.GetDateTime(4);
			this._UltimaDataEnvioTemporaria = dr.GetDateTime(5);
			this._UPD = dr.GetDateTime(6);
			this._USR = dr.GetInt64(7);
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
			propriedades.Add("UltimaDataEnvioConfirmada");
			propriedades.Add("UltimaDataEnvioTemporaria");
			propriedades.Add("USR");
		}
		
		// devolve a lista dos tipos das propriedades
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			// Each type belongs to the property at the same index in FillProperties. deleted is
			// int to match the cast used for its parameter.
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int64));
		}
		
		#endregion
	}
}
