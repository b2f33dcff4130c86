/*
 * Maps a BioMensagem row, with a Nome, a Mensagem and a DataInicio and DataFim pair, to fields and
 * back. InitFromReader fills the fields by column ordinal. The Fill methods give the base class
 * seven values, names and types in one shared order, plus ID at the end for an update. Both dates
 * go through the base class's GetValidDateTime before they are sent, PC and USR come from the
 * Database rather than the fields, and UPD is read but never written.
 */
namespace QuabeLor.Data.Sige3
{
	[System.Serializable]
	public abstract class BioMensagem : DBEntityBase<Sige3Database>
	{
		#region "Construtores"

		public BioMensagem(Sige3Database Database) : base(Database)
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

		private string _Mensagem = "";
		public virtual string Mensagem
		{
			get { return _Mensagem; }
			set { _Mensagem = value; }
		}

		private System.DateTime _DataInicio = new System.DateTime(1800, 1, 1);
		public virtual System.DateTime DataInicio
		{
			get { return _DataInicio; }
			set { _DataInicio = value; }
		}

		private System.DateTime _DataFim = new System.DateTime(1800, 1, 1);
		public virtual System.DateTime DataFim
		{
			get { return _DataFim; }
			set { _DataFim = value; }
		}

		private long _PC = 0;
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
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

		private Deleteds _deleted = Deleteds.NotDeleted;
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		private string _Nome = "";
		public virtual string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}

		#endregion

		#region "Métodos Protegidos"
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
		{

			// Entry order here is DataFim, DataInicio, deleted, Mensagem, Nome, PC, USR, matching
			// FillProperties and FillTypes position by position; for example, the fourth value,
			// _Mensagem, pairs with "Mensagem" and typeof(string).
			Parameters.Add(base.GetValidDateTime(_DataFim));
			Parameters.Add(base.GetValidDateTime(_DataInicio));
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Mensagem);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
		}


		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add(base.GetValidDateTime(_DataFim));
			Parameters.Add(base.GetValidDateTime(_DataInicio));
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Mensagem);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
			// ID is appended as the eighth value, so changing any of the seven shared entries
			// means editing both Fill methods alike.
			Parameters.Add(this.ID);
		}




		#endregion

		#region "métodos reader"

		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Dates are read raw, with no GetValidDateTime step. The reader expects nine columns,
			// with DataFim at ordinal 0, DataInicio at 1, ID at 3 and UPD at 7; always returns
			// true.
			_DataFim = dr.GetDateTime(0);
			_DataInicio = dr.GetDateTime(1);
			_deleted = (Deleteds)dr.GetInt32(2);
			_ID = dr.GetInt64(3);
			_Mensagem = dr.GetString(4);
			_Nome = dr.GetString(5);
			_PC = dr.GetInt64(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			return true;
		}

		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			propriedades.Add("DataFim");
			propriedades.Add("DataInicio");
			propriedades.Add("deleted");
			propriedades.Add("Mensagem");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

		protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos)
		{
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion
	}

}
