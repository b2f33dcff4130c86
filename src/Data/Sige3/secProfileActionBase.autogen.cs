/*
 * Maps rows that link a profile to an action name with a CanRun value, for a Sige3Database.
 * InitFromReader fills the fields by column ordinal, and the two FillParameters methods build the
 * write arguments. FillProperties and FillTypes name and type those six written values in the same
 * order, so all four lists must change together.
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
	public abstract class secProfileAction : DBEntityBase<Sige3Database>
	{
		public secProfileAction(Sige3Database Database) : base(Database)
		{
		}
		
		private long _ID = 0;
		public override long ID { get { return _ID; } set { _ID = value; } }
		
		private Deleteds _deleted = Deleteds.NotDeleted;
		public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
		
		private DateTime _UPD = new DateTime(1800, 1, 1);
		public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
		
		private long _USR = 0;
		public virtual long USR { get { return _USR; } set { _USR = value; } }
		
		private long _PC = 0;
		public virtual long PC { get { return _PC; } set { _PC = value; } }
		
		/// <summary>
		/// CanRun is an int, not a bool, and is written and read unchanged.
		/// </summary>
		private int _CanRun = 0;
		public virtual int CanRun { get { return _CanRun; } set { _CanRun = value; } }
		
		private long _refProfile = 0;
		public virtual long refProfile { get { return _refProfile; } set { _refProfile = value; } }
		
		private String _ActionName = "";
		public virtual String ActionName { get { return _ActionName; } set { _ActionName = value; } }

		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_ActionName);
			Parameters.Add(_CanRun);
			Parameters.Add((int)this.deleted);
			Parameters.Add(this.Database.GetPC());
			// The profile reference passes through SetReference instead of going in raw, while PC
			// and USR come from the database object rather than from this entity's fields.
			Parameters.Add(this.SetReference(_refProfile));
			Parameters.Add(this.Database.GetUSR());
		}
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_ActionName);
			Parameters.Add(_CanRun);
			Parameters.Add((int)this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.SetReference(_refProfile));
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}

		/// <summary>
		/// Reads eight columns by fixed ordinal, ActionName first and USR last. UPD and ID are read
		/// but never written.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_ActionName = dr.GetString(0);
			_CanRun = dr.GetInt32(1);
			_deleted = (Deleteds)dr.GetInt32(2);
			_ID = dr.GetInt64(3);
			_PC = dr.GetInt64(4);
			_refProfile = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("ActionName");
			propriedades.Add("CanRun");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refProfile");
			propriedades.Add("USR");
		}

        protected override void FillTypes(List<System.Type> tipos)
        {
			// The two int entries are CanRun and the cast deleted value; the three longs are PC,
			// refProfile and USR.
			tipos.Add(typeof(System.String));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
        }
	}
}
