/*
 * Represents one row of tblAcessoSala and converts it to and from stored-procedure parameters and
 * data-reader columns for the DBEntityBase persistence logic. Each list is in property-name order,
 * ignoring case: Card, Data, deleted, InOut, Motivo, PC, then the reference ids, USR and Valid.
 * The insert parameters, the update parameters, FillProperties and FillTypes therefore line up
 * position by position. InitFromReader uses the same order, but it also includes ID and UPD.
 */
namespace QuabeLor.Data.Sige3 
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using QuabeLor.Strings;
	
	[Serializable]
	public abstract class tblAcessoSala : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private long _PC = 0;
		private long _USR = 0;
		/// <summary>
		/// Dates start at 1 January 1800 rather than DateTime.MinValue, so an unset record holds a
		/// fixed, known date.
		/// </summary>
		private DateTime _UPD = new DateTime(1800,1,1);
		private string _Card = "";
		private long _refUtilizador = 0;
		private DateTime _Data = new DateTime(1800,1,1);
		private long _refSala = 0;
		private long _refMxReader = 0;
		private int _InOut = 0;
		private bool _Valid = false;
		private string _Motivo = "";
		private long _refAcessoRegra = 0;
		private long _refBioTerminal = 0;
		private long _refCan = 0;
		private long _refEthernet = 0;
		
		
		public tblAcessoSala(Sige3Database Database) : base(Database) {}
		
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}
		public virtual string Card
		{
			get { return _Card; }
			set { _Card = value; }
		}
		public virtual long refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}
		public virtual DateTime Data
		{
			get { return _Data; }
			set { _Data = value; }
		}
		public virtual long refSala
		{
			get { return _refSala; }
			set { _refSala = value; }
		}
		public virtual long refMxReader
		{
			get { return _refMxReader; }
			set { _refMxReader = value; }
		}
		public virtual int InOut
		{
			get { return _InOut; }
			set { _InOut = value; }
		}
		public virtual bool Valid
		{
			get { return _Valid; }
			set { _Valid = value; }
		}
		public virtual string Motivo
		{
			get { return _Motivo; }
			set { _Motivo = value; }
		}
		public virtual long refAcessoRegra
		{
			get { return _refAcessoRegra; }
			set { _refAcessoRegra = value; }
		}
		public virtual long refBioTerminal
		{
			get { return _refBioTerminal; }
			set { _refBioTerminal = value; }
		}
		public virtual long refCan
		{
			get { return _refCan; }
			set { _refCan = value; }
		}
		public virtual long refEthernet
		{
			get { return _refEthernet; }
			set { _refEthernet = value; }
		}
		
		/// <summary>
		/// PC and USR are taken from Database.GetPC() and Database.GetUSR() on every save, not from
		/// the _PC and _USR fields. Values set through those properties are therefore not sent. The
		/// reference ids are passed as raw longs, without SetReference.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this._Card);
			// _Data passes through GetValidDateTime before it is sent, while UPD is never sent on
			// insert or update.
			Parameters.Add(GetValidDateTime(this._Data));
			Parameters.Add(this.deleted);
			Parameters.Add(this._InOut);
			Parameters.Add(this._Motivo);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._refAcessoRegra);
			Parameters.Add(this._refBioTerminal);
			Parameters.Add(this._refCan);
			Parameters.Add(this._refEthernet);
			Parameters.Add(this._refMxReader);
			Parameters.Add(this._refSala);
			Parameters.Add(this._refUtilizador);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this._Valid);
		}
		
		/// <summary>
		/// Sends the insert parameters in the same order and then ID as the last parameter, so the
		/// update procedure identifies the row by its final argument.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this._Card);
			Parameters.Add(GetValidDateTime(this._Data));
			Parameters.Add(this.deleted);
			Parameters.Add(this._InOut);
			Parameters.Add(this._Motivo);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._refAcessoRegra);
			Parameters.Add(this._refBioTerminal);
			Parameters.Add(this._refCan);
			Parameters.Add(this._refEthernet);
			Parameters.Add(this._refMxReader);
			Parameters.Add(this._refSala);
			Parameters.Add(this._refUtilizador);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this._Valid);
			Parameters.Add(this.ID);
		}
		
		/// <summary>
		/// Columns are read by position, 0 to 16, so the select procedure must return them in
		/// exactly this order. For example, column 2 is read as an Int32 and cast to Deleteds, and
		/// column 3 is the ID.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Card = dr.GetString(0);
			_Data = dr.GetDateTime(1);
			_deleted = (Deleteds)dr.GetInt32(2);
			_ID = dr.GetInt64(3);
			_InOut = dr.GetInt32(4);
			_Motivo = dr.GetString(5);
			_PC = dr.GetInt64(6);
			_refAcessoRegra = dr.GetInt64(7);
			_refBioTerminal = dr.GetInt64(8);
			_refCan = dr.GetInt64(9);
			_refEthernet = dr.GetInt64(10);
			_refMxReader = dr.GetInt64(11);
			_refSala = dr.GetInt64(12);
			_refUtilizador = dr.GetInt64(13);
			_UPD = dr.GetDateTime(14);
			_USR = dr.GetInt64(15);
			_Valid = dr.GetBoolean(16);
			return true;
		}
		
		/// <summary>
		/// Names the 15 saved properties in the same order as the insert parameters, leaving out ID
		/// and UPD.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Card");
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("InOut");
			propriedades.Add("Motivo");
			propriedades.Add("PC");
			propriedades.Add("refAcessoRegra");
			propriedades.Add("refBioTerminal");
			propriedades.Add("refCan");
			propriedades.Add("refEthernet");
			propriedades.Add("refMxReader");
			propriedades.Add("refSala");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
			propriedades.Add("Valid");
		}
		
		/// <summary>
		/// Gives one type for each name in FillProperties at the same index. For example, index 2
		/// ("deleted") is int because the Deleteds value is stored as an integer.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
		}
	}
}
