/*
 * Maps a profile row, with its name and CustomProfile flag, between a reader and ordered write
 * parameters for a Sige3Database. InitFromReader fills all seven fields by ordinal, and the
 * FillParameters methods produce the written values. FillProperties and FillTypes describe those
 * five values by name and type at the same positions.
 */
using System;
using System.Data;
using System.Text;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using System.Collections.Generic;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class secProfile : DBEntityBase<Sige3Database>
	{
		public secProfile(Sige3Database Database) : base(Database)
		{
		}
		
		private long _ID = 0;
		public override long ID { get { return _ID; } set { _ID = value; } }
		
		private Deleteds _deleted = Deleteds.NotDeleted;
		public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
		
		/// <summary>
		/// Defaults to 1 January 1800 and is only filled from the reader; no parameter list writes
		/// it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
		
		private long _USR = 0;
		public virtual long USR { get { return _USR; } set { _USR = value; } }
		
		private long _PC = 0;
		public virtual long PC { get { return _PC; } set { _PC = value; } }
		
		private String _Nome = "";
		public virtual String Nome { get { return _Nome; } set { _Nome = value; } }
		
		private bool _CustomProfile = false;
		public virtual bool CustomProfile { get { return _CustomProfile; } set { _CustomProfile = value; } }

		/// <summary>
		/// PC and USR are taken from the database object on every save, so the entity's own PC and
		/// USR values are not what gets stored.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_CustomProfile);
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
		}
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_CustomProfile);
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
			// Update repeats the five insert values and adds ID as the sixth, last parameter.
			Parameters.Add(this.ID);
		}

		protected override bool InitFromReader(IMioDataReader dr)
		{
			_CustomProfile = dr.GetBoolean(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_Nome = dr.GetString(3);
			_PC = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("CustomProfile");
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

        /// <summary>
        /// One bool, the int for the cast deleted enum, one string, then two longs, matching the
        /// property names in order.
        /// </summary>
        protected override void FillTypes(List<System.Type> tipos)
        {
			tipos.Add(typeof(bool));
			tipos.Add(typeof(int));
			tipos.Add(typeof(System.String));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
        }
	}
}
