/*
 * Maps one row of tblUtilizadorGrupos onto a DBEntityBase entity bound to Sige3Database, holding
 * two references, an external identifier and audit fields. Rows arrive through InitFromReader by
 * column position, and writes leave through FillParametersInsert and FillParametersUpdate. The
 * insert values line up one-to-one with the names in FillProperties and the types in FillTypes, so
 * all three must keep the same six entries in the same order, while update appends ID as a
 * seventh, last value.
 */
using System;
using System.Data;
using QuabeLor;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblUtilizadorGrupos : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = 0;
		private DateTime _UPD = new DateTime(1800,1,1);
		/// <summary>
		/// USR and PC are only loaded from the reader; insert and update send Database.GetUSR() and
		/// Database.GetPC() instead, so setting these properties does not change what is saved.
		/// </summary>
		private long _USR = 0;
		private long _PC = 0;
		private long _refUtilizador = 0;
		private long _refUtilizadorGrupo = 0;
		private string _ExternalID = "";
		
		public tblUtilizadorGrupos(Sige3Database Database) : base(Database) { }
		
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		
		/// <summary>
		/// Alias of ID over the same _ID field, so setting either one changes the other.
		/// </summary>
		public long UtilizadorGruposID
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
		
		public virtual long refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}
		
		public virtual long refUtilizadorGrupo
		{
			get { return _refUtilizadorGrupo; }
			set { _refUtilizadorGrupo = value; }
		}
		
		public virtual string ExternalID
		{
			get { return _ExternalID; }
			set { _ExternalID = value; }
		}
		
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int) deleted);
			Parameters.Add(_ExternalID);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(SetReference(_refUtilizadorGrupo));
			Parameters.Add(Database.GetUSR());
		}
		
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int) deleted);
			Parameters.Add(_ExternalID);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(SetReference(_refUtilizadorGrupo));
			Parameters.Add(Database.GetUSR());
			// ID goes last, after the six insert values; for a record with ID 42 the list ends
			// with 42.
			Parameters.Add(ID);
		}
		
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Ordinals 0 to 7 fix the column order the select must return, with UPD at 5 and ID at
			// 7; a moved column shifts every later field.
			_deleted = (Deleteds) dr.GetInt32(0);
			_ExternalID = dr.GetString(1);
			_PC = dr.GetInt64(2);
			_refUtilizador = dr.GetInt64(3);
			_refUtilizadorGrupo = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			_ID = dr.GetInt64(7);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("ExternalID");
			propriedades.Add("PC");
			propriedades.Add("refUtilizador");
			propriedades.Add("refUtilizadorGrupo");
			propriedades.Add("USR");
		}
		
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
