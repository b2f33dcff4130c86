/*
 * Maps one tblUtilizadoresConjunto row, a set of references linking a user, group, class, year,
 * cycle and SMS agenda, to fields and back for DBEntityBase. The insert and update builders emit
 * values in case-insensitive alphabetical order by name, with update adding ID last.
 * FillProperties and FillTypes list the same ten names and types in that order. InitFromReader
 * reads 12 columns by index, with ID and UPD in their sorted places, so a new column must be added
 * in its sorted place in each method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BusinessLayer;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public  abstract class tblUtilizadoresConjunto : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Every reference field defaults to 0 until set or read.
		/// </summary>
		private long _ID = 0;
		private Deleteds _deleted = 0;
		/// <summary>
		/// 1800-01-01 is the default until a row is read.
		/// </summary>
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refUtilizador = 0;
		private long _refUtilizadorGrupo = 0;
		private long _refTurma = 0;
		private long _refAno = 0;
		private long _refCiclo = 0;
		private int _TipoUtilizador = 0;
		private long _refSMSAgenda = 0;
		public tblUtilizadoresConjunto(Sige3Database Database)
			: 
			base(Database)
		{
		}
		public override long ID { get {return (long) _ID;} set {_ID = (long) value;} }
		public override Deleteds deleted { get {return (Deleteds) _deleted;} set {_deleted = (Deleteds) value;} }
		public virtual DateTime UPD { get {return _UPD;} set {_UPD = value;} }
		public virtual long USR { get {return _USR;} set {_USR = value;} }
		public virtual long PC { get {return _PC;} set {_PC = value;} }
		public virtual long refUtilizador { get {return _refUtilizador;} set {_refUtilizador = value;} }
		public virtual long refUtilizadorGrupo { get {return _refUtilizadorGrupo;} set {_refUtilizadorGrupo = value;} }
		public virtual long refTurma { get {return _refTurma;} set {_refTurma = value;} }
		public virtual long refAno { get {return _refAno;} set {_refAno = value;} }
		public virtual long refCiclo { get {return _refCiclo;} set {_refCiclo = value;} }
		public virtual int TipoUtilizador { get {return _TipoUtilizador;} set {_TipoUtilizador = value;} }
		public virtual long refSMSAgenda { get {return _refSMSAgenda;} set {_refSMSAgenda = value;} }
		/// <summary>
		/// Ten values: deleted, PC, the six references from refAno to refUtilizadorGrupo,
		/// TipoUtilizador, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int) deleted);
			// PC and USR come from the Database, not from the properties.
			Parameters.Add(this.Database.GetPC());
			// Every reference goes through SetReference, unlike the int TipoUtilizador.
			Parameters.Add(SetReference(_refAno));
			Parameters.Add(SetReference(_refCiclo));
			Parameters.Add(SetReference(_refSMSAgenda));
			Parameters.Add(SetReference(_refTurma));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(SetReference(_refUtilizadorGrupo));
			Parameters.Add(_TipoUtilizador);
			Parameters.Add(this.Database.GetUSR());
		}
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int) deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(SetReference(_refAno));
			Parameters.Add(SetReference(_refCiclo));
			Parameters.Add(SetReference(_refSMSAgenda));
			Parameters.Add(SetReference(_refTurma));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(SetReference(_refUtilizadorGrupo));
			Parameters.Add(_TipoUtilizador);
			Parameters.Add(this.Database.GetUSR());
			// ID goes at index 10, after the ten insert values.
			Parameters.Add(ID);
		}
		/// <summary>
		/// Reads 12 columns. ID at 1 shifts the others against the parameters: refAno is parameter
		/// 2 but column 3, and UPD at 10 is read but never written. It always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
				_deleted = (Deleteds) dr.GetInt32(0);
				_ID = dr.GetInt64(1);
				_PC = dr.GetInt64(2);
				_refAno = dr.GetInt64(3);
				_refCiclo = dr.GetInt64(4);
				_refSMSAgenda = dr.GetInt64(5);
				_refTurma = dr.GetInt64(6);
				_refUtilizador = dr.GetInt64(7);
				_refUtilizadorGrupo = dr.GetInt64(8);
				_TipoUtilizador = dr.GetInt32(9);
				_UPD = dr.GetDateTime(10);
				_USR = dr.GetInt64(11);

			return true;
		}
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refAno");
			propriedades.Add("refCiclo");
			propriedades.Add("refSMSAgenda");
			propriedades.Add("refTurma");
			propriedades.Add("refUtilizador");
			propriedades.Add("refUtilizadorGrupo");
			propriedades.Add("TipoUtilizador");
			propriedades.Add("USR");
		}
		/// <summary>
		/// Index 0 is int for deleted, index 8 is int for TipoUtilizador, and all others are long.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
		}
	}
}
