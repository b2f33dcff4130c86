/*
 * Maps the tblGestaoEspacoHorarioLocais table, which joins a space schedule
 * (refGestaoEspacoHorario) to an access sub-location (refAcessoSubLocal) beside the ID, UPD, USR,
 * PC and deleted columns. InitFromReader reads seven columns by ordinal. The insert list,
 * FillProperties and FillTypes share the order deleted, PC, refAcessoSubLocal,
 * refGestaoEspacoHorario, USR. The update list repeats it and appends ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// the main class to be inherited by tblGestaoEspacoHorarioLocais 
	/// </summary>
	[Serializable]
	public abstract class tblGestaoEspacoHorarioLocais : DBEntityBase<Sige3Database>
	{
		// private variables
		private long _ID = 0;
		/// <summary>
		/// UPD is set only from the reader and is never included in the insert or update
		/// parameters.
		/// </summary>
		private System.DateTime _UPD = new System.DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private Deleteds _deleted = 0;
		private long _refGestaoEspacoHorario = 0;
		private long _refAcessoSubLocal = 0;

		public tblGestaoEspacoHorarioLocais(Sige3Database Database) : base(Database) {}
		
		// public properties
		public override long ID { get { return _ID; }  set { _ID = value; } }
		public virtual System.DateTime UPD { get { return _UPD; } set { _UPD = value; }
		}
		public virtual long USR { get { return _USR; } set { _USR = value; }
		}
		public virtual long PC { get { return _PC; } set { _PC = value; }
		}
		public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
		public virtual long refGestaoEspacoHorario { get { return _refGestaoEspacoHorario; } set { _refGestaoEspacoHorario = value; }
		}
		public virtual long refAcessoSubLocal { get { return _refAcessoSubLocal; } set { _refAcessoSubLocal = value; }
		}



		// insert update
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// deleted is sent as its int value, matching the int at index 0 of FillTypes.
			Parameters.Add((int)this.deleted);
			// PC and USR are taken from the Database at write time. The two references follow in
			// alphabetical order, sub-location before schedule.
			Parameters.Add(this.Database.GetPC());			Parameters.Add(_refAcessoSubLocal);			Parameters.Add(_refGestaoEspacoHorario);			Parameters.Add(this.Database.GetUSR());		}
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			// ID is the sixth and last parameter, after the five insert values.
			Parameters.Add(this.Database.GetPC());			Parameters.Add(_refAcessoSubLocal);			Parameters.Add(_refGestaoEspacoHorario);			Parameters.Add(this.Database.GetUSR());			Parameters.Add(ID);		}
		protected override bool InitFromReader(IMioDataReader dr) 
		{
			// The select returns columns alphabetically after deleted, so ID is at 1,
			// refAcessoSubLocal at 3, refGestaoEspacoHorario at 4 and UPD at 5.
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1); 
			_PC = dr.GetInt64(2); 
			_refAcessoSubLocal = dr.GetInt64(3); 
			_refGestaoEspacoHorario = dr.GetInt64(4); 
			_UPD = dr.GetDateTime(5); 
			_USR = dr.GetInt64(6); 
			return true;
		}

		// Fill properties and types
		protected override void FillProperties(List<string> propriedades)		{
			propriedades.Add("deleted");
			propriedades.Add("PC");			propriedades.Add("refAcessoSubLocal");			propriedades.Add("refGestaoEspacoHorario");			propriedades.Add("USR");		}		protected override void FillTypes(List<Type> tipos)		{
			// There are five types aligned with FillProperties: int for deleted, then long for
			// each of the other four.
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));			tipos.Add(typeof(long));			tipos.Add(typeof(long));			tipos.Add(typeof(long));		}	}
}
