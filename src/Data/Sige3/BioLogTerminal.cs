/*
 * Maps a BioLogTerminal row to fields and back. InitFromReader copies a result row into the
 * private fields by column ordinal. The Fill methods give the base class the values, names and
 * types it uses to write the row. FillParametersInsert, FillProperties and FillTypes list the same
 * six columns in one order, and FillParametersUpdate appends ID as a seventh value. UPD is read
 * but never written.
 */
namespace QuabeLor.Data.Sige3
{
	[System.Serializable]
	public abstract class BioLogTerminal : DBEntityBase<Sige3Database>
	{
		#region "Construtores"

		public BioLogTerminal(Sige3Database Database) : base(Database)
		{
		}

		#endregion

		#region "Propriedades"

		private long _ID = 0;
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		private Deleteds _deleted = Deleteds.NotDeleted;
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
		public virtual System.DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		private long _USR = 0;
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		private long _PC = 0;
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		private long _refTerminal = 0;
		public virtual long refTerminal
		{
			get { return _refTerminal; }
			set { _refTerminal = value; }
		}

		private bool _Online = false;
		public virtual bool Online
		{
			get { return _Online; }
			set { _Online = value; }
		}

		private string _Erro = "";
		public virtual string Erro
		{
			get { return _Erro; }
			set { _Erro = value; }
		}

		#endregion

		#region "Métodos Protegidos"
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
		{

			Parameters.Add((int)this.deleted);
			Parameters.Add(_Erro);
			Parameters.Add(_Online);
			// The PC and USR values sent come from the Database's GetPC and GetUSR, not from _PC
			// and _USR, so setting those properties does not change what a save writes.
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refTerminal);
			Parameters.Add(this.Database.GetUSR());
		}


		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Erro);
			Parameters.Add(_Online);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refTerminal);
			Parameters.Add(this.Database.GetUSR());
			// ID goes last, after the six values shared with the insert list.
			Parameters.Add(this.ID);
		}




		#endregion

		#region "métodos reader"

		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Expects deleted, Erro, ID, Online, PC, refTerminal, UPD, USR at ordinals 0–7, so ID
			// is read at 2 here but is absent from the insert list; always returns true.
			_deleted = (Deleteds)dr.GetInt32(0);
			_Erro = dr.GetString(1);
			_ID = dr.GetInt64(2);
			_Online = dr.GetBoolean(3);
			_PC = dr.GetInt64(4);
			_refTerminal = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Erro");
			propriedades.Add("Online");
			propriedades.Add("PC");
			propriedades.Add("refTerminal");
			propriedades.Add("USR");
		}

		protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion
	}

}
