/*
 * Maps a BioMensagemTerminal row, carrying refMensagem, refTerminal and an int Status, to fields
 * and back. InitFromReader loads eight columns by ordinal. The Fill methods hand the base class
 * six values with matching names and types, plus ID last for an update. PC and USR are written
 * from the Database's GetPC and GetUSR rather than the fields, and UPD is only read.
 */
namespace QuabeLor.Data.Sige3
{
	[System.Serializable]
	public abstract class BioMensagemTerminal : DBEntityBase<Sige3Database>
	{
		#region "Construtores"

		public BioMensagemTerminal(Sige3Database Database) : base(Database)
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

		private long _PC = 0;
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		private long _USR = 0;
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
		public virtual System.DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		private Deleteds _deleted = Deleteds.NotDeleted;
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		private long _refTerminal = 0;
		public virtual long refTerminal
		{
			get { return _refTerminal; }
			set { _refTerminal = value; }
		}

		private long _refMensagem = 0;
		public virtual long refMensagem
		{
			get { return _refMensagem; }
			set { _refMensagem = value; }
		}

		/// <summary>
		/// Status is an int in every list: added as is to the parameters, read with GetInt32 at
		/// ordinal 5, and typed typeof(int) in FillTypes, unlike the long ref fields.
		/// </summary>
		private int _Status = 0;
		public virtual int Status
		{
			get { return _Status; }
			set { _Status = value; }
		}

		#endregion

		#region "Métodos Protegidos"
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
		{

			// deleted is sent as its int value, matching the leading typeof(int) in FillTypes and
			// GetInt32 at ordinal 0 when read back.
			Parameters.Add((int)this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refMensagem);
			Parameters.Add(_refTerminal);
			Parameters.Add(_Status);
			Parameters.Add(this.Database.GetUSR());
		}


		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refMensagem);
			Parameters.Add(_refTerminal);
			Parameters.Add(_Status);
			Parameters.Add(this.Database.GetUSR());
			// ID is the seventh and last value and is absent from the insert list.
			Parameters.Add(this.ID);
		}




		#endregion

		#region "métodos reader"

		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Expects deleted, ID, PC, refMensagem, refTerminal, Status, UPD, USR at ordinals 0–7;
			// always returns true.
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refMensagem = dr.GetInt64(3);
			_refTerminal = dr.GetInt64(4);
			_Status = dr.GetInt32(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refMensagem");
			propriedades.Add("refTerminal");
			propriedades.Add("Status");
			propriedades.Add("USR");
		}

		protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
		}

		#endregion
	}

}
