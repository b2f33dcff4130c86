/*
 * Maps a BioPerfilFeriado row with a Nome and a refCodificacaoHoraria to fields and back.
 * InitFromReader loads seven columns by ordinal. The Fill methods give the base class five values,
 * names and types in one order, with ID appended for an update. PC and USR are written from the
 * Database's GetPC and GetUSR, UPD is only read, and PerfilFeriadoID is a second name for ID.
 */
namespace QuabeLor.Data.Sige3
{
	[System.Serializable]
	public abstract class BioPerfilFeriado : DBEntityBase<Sige3Database>
	{
		#region "Construtores"

		public BioPerfilFeriado(Sige3Database Database) : base(Database)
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

		/// <summary>
		/// Reads and writes the same _ID as ID, so the two names always hold one value.
		/// </summary>
		public long PerfilFeriadoID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		private string _Nome = "";
		public virtual string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}

		private long _refCodificacaoHoraria = 0;
		public virtual long refCodificacaoHoraria
		{
			get { return _refCodificacaoHoraria; }
			set { _refCodificacaoHoraria = value; }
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

		#endregion

		#region "Métodos Protegidos"
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
		{

			Parameters.Add((int)this.deleted);
			Parameters.Add(_Nome);
			// The third value is the Database's PC, not _PC, so setting the PC property has no
			// effect on what a save writes; USR works the same way.
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refCodificacaoHoraria);
			Parameters.Add(this.Database.GetUSR());
		}


		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refCodificacaoHoraria);
			Parameters.Add(this.Database.GetUSR());
			// ID is the sixth and last value, after the five shared with the insert list.
			Parameters.Add(this.ID);
		}




		#endregion

		#region "métodos reader"

		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_Nome = dr.GetString(1);
			_PC = dr.GetInt64(2);
			// Expects a seven-column row ordered deleted, Nome, PC, ID, refCodificacaoHoraria,
			// UPD, USR, so ID is at ordinal 3, after PC; always returns true.
			_ID = dr.GetInt64(3);
			_refCodificacaoHoraria = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			return true;
		}

		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refCodificacaoHoraria");
			propriedades.Add("USR");
		}

		protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion
	}

}
