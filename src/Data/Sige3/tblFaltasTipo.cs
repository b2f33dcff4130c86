/*
 * Maps a tblFaltasTipo record, which holds only Nome plus the shared deleted, PC, USR and UPD
 * columns, and loads all of them through one list procedure. Saving sends four positional values
 * whose order FillProperties and FillTypes repeat. InitFromReader reads six columns
 * alphabetically, with ID and UPD included.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using System.Text;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblFaltasTipo : DBEntityBase<Sige3Database>
	{
		public tblFaltasTipo(Sige3Database Database) : base(Database) 
		{
		}
		
		override public long ID 
		{
			get
			{
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}
		private long _ID = 0;
		
		virtual public DateTime UPD 
		{
			get
			{
				return _UPD;
			}
			set
			{
				_UPD = value;
			}
		}
		private DateTime _UPD = new DateTime(1800, 1, 1);
		
		virtual public long PC 
		{
			get
			{
				return _PC;
			}
			set
			{
				_PC = value;
			}
		}
		private long _PC = 0;
		
		virtual public long USR 
		{
			get
			{
				return _USR;
			}
			set
			{
				_USR = value;
			}
		}
		private long _USR = 0;
		
		override public Deleteds deleted 
		{
			get
			{
				return _deleted;
			}
			set
			{
				_deleted = value;
			}
		}
		private Deleteds _deleted = Deleteds.NotDeleted;
		
		virtual public string Nome 
		{
			get
			{
				return _Nome;
			}
			set
			{
				_Nome = value;
			}
		}
		private string _Nome = "";
		


		#region Methods
		/// <summary>
		/// Sends four values: deleted as int, Nome, then PC and USR taken from the database object.
		/// ID and UPD are never sent on insert.
		/// </summary>
		override protected void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
		}

		override protected void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
			// Appends ID as the fifth value after the four insert values, so the shared prefix
			// still lines up with FillProperties.
			Parameters.Add((long)this.ID);
		}

		/// <summary>
		/// Reads six columns, with ID at ordinal 1 and UPD at 4 placed alphabetically among the
		/// written ones.
		/// </summary>
		override protected bool InitFromReader(IMioDataReader dr)
		{
			this._deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Nome = dr.GetString(2);
			_PC = dr.GetInt64(3);
			_UPD = dr.GetDateTime(4);
			_USR = dr.GetInt64(5);
			return true;
		}
		
		override protected void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}
		override protected void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
		#endregion
		
	}

	[Serializable()]
	public abstract class tblFaltasTipoList<T> : DBEntityListBase<T, Sige3Database> where T: tblFaltasTipo
	{
		public tblFaltasTipoList(Sige3Database Database) : base(Database) 
		{
		}
		
		/// <summary>
		/// Takes no arguments, so the procedure name alone decides which records fill the list.
		/// </summary>
		public void SelectRowAll1()
		{
			LoadFromSP("tblFaltasTipo_clist_SelectRowAll1");
		}
	}
}
