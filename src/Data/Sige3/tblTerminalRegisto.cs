/*
 * Maps a row holding a single string chave, plus the shared ID, deleted, UPD, USR and PC columns,
 * onto an abstract entity with a plain list type. Writes send chave, deleted, PC and USR
 * alphabetically, with ID appended on update, and InitFromReader takes six columns by ordinal.
 * FillProperties and FillTypes describe the same four written columns in that order, so a new
 * column must be added consistently to all five override methods.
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
	public abstract class tblTerminalRegisto : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		/// <summary>
		/// chave starts empty, not null, so an unset entity writes an empty string.
		/// </summary>
		private string _chave = "";

		public tblTerminalRegisto(Sige3Database Database) : base (Database)
        {
        }

		#region Propriedades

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

		public virtual string chave
		{
			get { return _chave; }
			set { _chave = value; }
		}

		#endregion

		#region Funções de apoio

		/// <summary>
		/// Four positional values with chave first; PC and USR come from the database object rather
		/// than from the entity.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.chave);
			Parameters.Add((System.Int32)this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
		}

		/// <summary>
		/// Same four values with ID appended as the fifth, at index 4.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.chave);
			Parameters.Add((System.Int32)this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}


		/// <summary>
		/// Six columns at ordinals 0 to 5: chave, deleted, ID, PC, UPD, USR, so a select procedure
		/// must return them in that order.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
            _chave = dr.GetString(0);
            _deleted = (Deleteds)dr.GetInt32(1);
            _ID = dr.GetInt64(2);
            _PC = dr.GetInt64(3);
            _UPD = dr.GetDateTime(4);
            _USR = dr.GetInt64(5);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("chave");
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("USR");
		}

		/// <summary>
		/// string for chave, Int32 for deleted and long for PC and USR, matching FillProperties
		/// index by index.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
            tipos.Add(typeof(string));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
		}

		#endregion
    }

	[Serializable]
	public abstract class tblTerminalRegistoList<T> : DBEntityListBase<T, Sige3Database> where T : tblTerminalRegisto
	{
		public tblTerminalRegistoList(Sige3Database Database) : base(Database)
		{ 
		}
	}
}
