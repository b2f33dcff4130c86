/*
 * Represents a tblAgendaTurno row, with a flag for each weekday (Seg to Dom), two integer times, a
 * general flag and a reference to refTurma. It converts the row for DBEntityBase. Every list is in
 * property-name order, ignoring case, from AtrasoGeral to USR. The insert and update parameters,
 * FillProperties and FillTypes align index for index, while the reader also includes ID at
 * position 3 and UPD at position 14.
 */
namespace QuabeLor.Data.Sige3 
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using QuabeLor.Strings;
	
	[Serializable]
	public abstract class tblAgendaTurno : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private int _TempoDelay = 0;
		private int _TempoAlmoco = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refTurma = 0;
		private bool _AtrasoGeral = false;
		/// <summary>
		/// One flag for each day, from Seg to Dom. They are saved in name order, not in weekday
		/// order.
		/// </summary>
		private bool _Seg = false;
		private bool _Ter = false;
		private bool _Qua = false;
		private bool _Qui = false;
		private bool _Sex = false;
		private bool _Sab = false;
		private bool _Dom = false;
		
		
		public tblAgendaTurno(Sige3Database Database) : base(Database) {}
		
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public virtual int TempoDelay
		{
			get { return _TempoDelay; }
			set { _TempoDelay = value; }
		}
		public virtual int TempoAlmoco
		{
			get { return _TempoAlmoco; }
			set { _TempoAlmoco = value; }
		}
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
		public virtual long refTurma
		{
			get { return _refTurma; }
			set { _refTurma = value; }
		}
		public virtual bool AtrasoGeral
		{
			get { return _AtrasoGeral; }
			set { _AtrasoGeral = value; }
		}
		public virtual bool Seg
		{
			get { return _Seg; }
			set { _Seg = value; }
		}
		public virtual bool Ter
		{
			get { return _Ter; }
			set { _Ter = value; }
		}
		public virtual bool Qua
		{
			get { return _Qua; }
			set { _Qua = value; }
		}
		public virtual bool Qui
		{
			get { return _Qui; }
			set { _Qui = value; }
		}
		public virtual bool Sex
		{
			get { return _Sex; }
			set { _Sex = value; }
		}
		public virtual bool Sab
		{
			get { return _Sab; }
			set { _Sab = value; }
		}
		public virtual bool Dom
		{
			get { return _Dom; }
			set { _Dom = value; }
		}
		
		/// <summary>
		/// Fourteen parameters in name order. Dom comes third, after deleted, while Seg comes
		/// ninth. PC and USR come from the Database, and refTurma is sent as a raw long without
		/// SetReference.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this._AtrasoGeral);
			Parameters.Add(this.deleted);
			Parameters.Add(this._Dom);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._Qua);
			Parameters.Add(this._Qui);
			Parameters.Add(this._refTurma);
			Parameters.Add(this._Sab);
			Parameters.Add(this._Seg);
			Parameters.Add(this._Sex);
			Parameters.Add(this._TempoAlmoco);
			Parameters.Add(this._TempoDelay);
			Parameters.Add(this._Ter);
			Parameters.Add(this.Database.GetUSR());
		}
		
		/// <summary>
		/// Same fourteen parameters as insert, followed by ID as the fifteenth and last argument.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this._AtrasoGeral);
			Parameters.Add(this.deleted);
			Parameters.Add(this._Dom);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._Qua);
			Parameters.Add(this._Qui);
			Parameters.Add(this._refTurma);
			Parameters.Add(this._Sab);
			Parameters.Add(this._Seg);
			Parameters.Add(this._Sex);
			Parameters.Add(this._TempoAlmoco);
			Parameters.Add(this._TempoDelay);
			Parameters.Add(this._Ter);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}
		
		/// <summary>
		/// Reads columns 0 to 15 by position. Column 1 is an Int32 cast to Deleteds, column 3 is ID
		/// and column 14 is UPD. The select procedure must keep this column order.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_AtrasoGeral = dr.GetBoolean(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_Dom = dr.GetBoolean(2);
			_ID = dr.GetInt64(3);
			_PC = dr.GetInt64(4);
			_Qua = dr.GetBoolean(5);
			_Qui = dr.GetBoolean(6);
			_refTurma = dr.GetInt64(7);
			_Sab = dr.GetBoolean(8);
			_Seg = dr.GetBoolean(9);
			_Sex = dr.GetBoolean(10);
			_TempoAlmoco = dr.GetInt32(11);
			_TempoDelay = dr.GetInt32(12);
			_Ter = dr.GetBoolean(13);
			_UPD = dr.GetDateTime(14);
			_USR = dr.GetInt64(15);
			return true;
		}
		
		/// <summary>
		/// Names the fourteen saved properties in the same order as the insert parameters, leaving
		/// out ID and UPD.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("AtrasoGeral");
			propriedades.Add("deleted");
			propriedades.Add("Dom");
			propriedades.Add("PC");
			propriedades.Add("Qua");
			propriedades.Add("Qui");
			propriedades.Add("refTurma");
			propriedades.Add("Sab");
			propriedades.Add("Seg");
			propriedades.Add("Sex");
			propriedades.Add("TempoAlmoco");
			propriedades.Add("TempoDelay");
			propriedades.Add("Ter");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// Types follow FillProperties index for index. For example, index 1 (deleted) is int,
		/// index 6 (refTurma) is long, and indexes 10 and 11 (TempoAlmoco and TempoDelay) are int.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(bool));
			tipos.Add(typeof(int));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
		}
	}
}
