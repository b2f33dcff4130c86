/*
 * Maps a twelve-column row onto fields and writes those fields back as ordered parameter lists.
 * The row holds a date, start and end times, an int Estado and three reference ids.
 * tblGestaoEspacoHorarioList requires its T to derive from this type. The insert and update
 * parameters, reader ordinals, property names and types share one alphabetical column order in
 * which Horaf sorts before HoraI, so all five must change together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeLor.Strings;
using QuabeLor.Forms;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblGestaoEspacoHorario : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = 0;
		private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
		private long _USR = 0L;
		private long _PC = 0L;
		private System.DateTime _Data = new System.DateTime(1800, 1, 1);
		private System.DateTime _Horaf = new System.DateTime(1800, 1, 1);
		private int _Estado = 0;
		private long _refAcessoLocal = 0L;
		private System.DateTime _HoraI = new System.DateTime(1800, 1, 1);
		private long _refHorarioBase = 0L;
		private long _refAcessoSubLocal = 0L;

		public tblGestaoEspacoHorario(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// A lower-case alias of ID over the same _ID field.
		/// </summary>
		public long id
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		public virtual System.DateTime UPD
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

		public virtual System.DateTime Data
		{
			get { return _Data; }
			set { _Data = value; }
		}

		public virtual System.DateTime Horaf
		{
			get { return _Horaf; }
			set { _Horaf = value; }
		}

		public virtual int Estado
		{
			get { return _Estado; }
			set { _Estado = value; }
		}

		public virtual long refAcessoLocal
		{
			get { return _refAcessoLocal; }
			set { _refAcessoLocal = value; }
		}

		public virtual System.DateTime HoraI
		{
			get { return _HoraI; }
			set { _HoraI = value; }
		}

		public virtual long refHorarioBase
		{
			get { return _refHorarioBase; }
			set { _refHorarioBase = value; }
		}

		public virtual long refAcessoSubLocal
		{
			get { return _refAcessoSubLocal; }
			set { _refAcessoSubLocal = value; }
		}


		/// <summary>
		/// Ten values. Data, Horaf and HoraI each pass through GetValidDateTime before being added,
		/// while PC and USR come from the Database instead of the fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add(((int)deleted));
			Parameters.Add(_Estado);
			Parameters.Add(GetValidDateTime(_Horaf));
			Parameters.Add(GetValidDateTime(_HoraI));
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAcessoLocal);
			Parameters.Add(_refAcessoSubLocal);
			Parameters.Add(_refHorarioBase);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// The same ten values with ID appended as the eleventh parameter.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add(((int)deleted));
			Parameters.Add(_Estado);
			Parameters.Add(GetValidDateTime(_Horaf));
			Parameters.Add(GetValidDateTime(_HoraI));
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAcessoLocal);
			Parameters.Add(_refAcessoSubLocal);
			Parameters.Add(_refHorarioBase);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals 0 to 11 must arrive in this order. Horaf at 3 comes before HoraI at 4, and both
		/// are read as DateTime, so a result set giving start before end would swap the two times
		/// without any error.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_Estado = dr.GetInt32(2);
			_Horaf = dr.GetDateTime(3);
			_HoraI = dr.GetDateTime(4);
			_ID = dr.GetInt64(5);
			_PC = dr.GetInt64(6);
			_refAcessoLocal = dr.GetInt64(7);
			_refAcessoSubLocal = dr.GetInt64(8);
			_refHorarioBase = dr.GetInt64(9);
			_UPD = dr.GetDateTime(10);
			_USR = dr.GetInt64(11);

			return true;
		}

		/// <summary>
		/// Ten names that match the parameter lists by index, with Horaf before HoraI and with ID
		/// and UPD omitted.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Estado");
			propriedades.Add("Horaf");
			propriedades.Add("HoraI");
			propriedades.Add("PC");
			propriedades.Add("refAcessoLocal");
			propriedades.Add("refAcessoSubLocal");
			propriedades.Add("refHorarioBase");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Index 1 is Int32 for deleted, which is sent as an int, and index 2 is Int32 for Estado.
		/// Entries 3 and 4 are the end and start times, in that order.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}

}
