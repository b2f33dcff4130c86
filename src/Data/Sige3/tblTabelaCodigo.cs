/*
 * Maps a code row that ties a Codigo string to a NomeTabela and a refID, with a list type that
 * looks codes up by table name alone or by table name and id. Writes send Codigo, deleted,
 * NomeTabela, PC, refID and USR in that alphabetical order, with ID appended on update, and reads
 * expect eight columns including ID and UPD. FillProperties and FillTypes repeat the six written
 * columns index for index, so adding a column means changing all five override methods at the same
 * position.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
	public abstract class tblTabelaCodigo : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Until loaded, NomeTabela and Codigo are empty, refID is zero and UPD is 1 January 1800.
		/// </summary>
		private long _ID = 0;
		private string _NomeTabela = "";
		private long _refID = 0;
		private string _Codigo = "";
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;

		public tblTabelaCodigo(Sige3Database Database) : base (Database)
        {
        }

		#region Propriedades

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public virtual string NomeTabela
		{
			get { return _NomeTabela; }
			set { _NomeTabela = value; }
		}

		public virtual long refID
		{
			get { return _refID; }
			set { _refID = value; }
		}

		public virtual string Codigo
		{
			get { return _Codigo; }
			set { _Codigo = value; }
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

		#endregion

		#region Funções de apoio

		/// <summary>
		/// Six positional values; refID is sent as a plain long, while PC and USR come from the
		/// database object instead of the entity.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.Codigo);
			Parameters.Add((System.Int32)this.deleted);
			Parameters.Add(this.NomeTabela);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.refID);
			Parameters.Add(this.Database.GetUSR());
		}

		/// <summary>
		/// Insert values plus ID as the seventh, at index 6.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.Codigo);
			Parameters.Add((System.Int32)this.deleted);
			Parameters.Add(this.NomeTabela);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.refID);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}


		/// <summary>
		/// Eight columns at ordinals 0 to 7, with ID at 2 and UPD at 6 among the written columns.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
            _Codigo = dr.GetString(0);
            _deleted = (Deleteds)dr.GetInt32(1);
            _ID = dr.GetInt64(2);
            _NomeTabela = dr.GetString(3);
            _PC = dr.GetInt64(4);
            _refID = dr.GetInt64(5);
            _UPD = dr.GetDateTime(6);
            _USR = dr.GetInt64(7);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("Codigo");
            propriedades.Add("deleted");
            propriedades.Add("NomeTabela");
            propriedades.Add("PC");
            propriedades.Add("refID");
            propriedades.Add("USR");
		}

		/// <summary>
		/// The three longs at indexes 3 to 5 pair with PC, refID and USR in FillProperties.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
            tipos.Add(typeof(string));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
		}

		#endregion
    }

	[Serializable]
	public abstract class tblTabelaCodigoList<T> : DBEntityListBase<T, Sige3Database> where T : tblTabelaCodigo
	{
		public tblTabelaCodigoList(Sige3Database Database) : base(Database)
		{ 
		}
		
		/// <summary>
		/// Passes the table name as the only argument to the procedure.
		/// </summary>
		public void SelectByTabela(string Nome)
		{
			LoadFromSP("tblTabelaCodigo_clist_SelectByTabela",new object[]{Nome});
		}
		
		/// <summary>
		/// Passes Nome then id positionally, so the procedure receives the string first and the
		/// long second.
		/// </summary>
		public void SelectByTabelaAndID(string Nome, long id)
		{
			LoadFromSP("tblTabelaCodigo_clist_SelectByTabelaAndID",new object[]{Nome,id});
		}
	}
}
