/*
 * Maps one row of tblUtilizadorInscricaoActividade onto a DBEntityBase entity bound to
 * Sige3Database, holding five references (refUtilizador, refActividade, refActividadeTurma,
 * refAnoLectivo, refUtilizadorAvenca), three dates and two flags. InitFromReader loads all fifteen
 * columns by position, while FillParametersInsert sends thirteen values and FillParametersUpdate
 * the same thirteen plus ID. Those thirteen line up one-to-one with FillProperties and FillTypes,
 * so a new column has to be added at the same index in all three and at its ordinal in the reader.
 */
using System;
using System.Data;
using QuabeLor;
using System.Collections.Generic;


namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblUtilizadorInscricaoActividade : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = 0;
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refUtilizador = 0;
		private long _refActividade = 0;
		private long _refActividadeTurma = 0;
		/// <summary>
		/// All three dates start at 1 January 1800 and keep it until the reader or a setter
		/// replaces them; the write methods pass each through GetValidDateTime instead of sending
		/// it directly.
		/// </summary>
		private DateTime _DataInsercao = new DateTime(1800,1,1);
		private DateTime _DataIncricao = new DateTime(1800,1,1);
		private DateTime _DataCancelamento = new DateTime(1800,1,1);
		/// <summary>
		/// Both flags start false, so a new record is neither Inscrito nor Cancelada until set.
		/// </summary>
		private bool _Inscrito = false;
		private bool _Cancelada = false;
		private long _refAnoLectivo = 0;
		private long _refUtilizadorAvenca = 0;
		
		public tblUtilizadorInscricaoActividade(Sige3Database Database) : base(Database) { }
		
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
		
		public virtual long refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}
		
		public virtual long refActividade
		{
			get { return _refActividade; }
			set { _refActividade = value; }
		}
		
		public virtual long refActividadeTurma
		{
			get { return _refActividadeTurma; }
			set { _refActividadeTurma = value; }
		}
		
		public virtual DateTime DataInsercao
		{
			get { return _DataInsercao; }
			set { _DataInsercao = value; }
		}
		
		public virtual DateTime DataIncricao
		{
			get { return _DataIncricao; }
			set { _DataIncricao = value; }
		}
		
		public virtual DateTime DataCancelamento
		{
			get { return _DataCancelamento; }
			set { _DataCancelamento = value; }
		}
		
		public virtual bool Inscrito
		{
			get { return _Inscrito; }
			set { _Inscrito = value; }
		}
		
		public virtual bool Cancelada
		{
			get { return _Cancelada; }
			set { _Cancelada = value; }
		}
		
		public virtual long refAnoLectivo
		{
			get { return _refAnoLectivo; }
			set { _refAnoLectivo = value; }
		}
		
		public virtual long refUtilizadorAvenca
		{
			get { return _refUtilizadorAvenca; }
			set { _refUtilizadorAvenca = value; }
		}
		
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Order follows FillProperties: Cancelada, the three dates, deleted as int, Inscrito,
			// the station from Database, four references through SetReference,
			// refUtilizadorAvenca, then the user from Database.
			Parameters.Add(_Cancelada);
			Parameters.Add(GetValidDateTime(_DataCancelamento));
			Parameters.Add(GetValidDateTime(_DataIncricao));
			Parameters.Add(GetValidDateTime(_DataInsercao));
			Parameters.Add((int) deleted);
			Parameters.Add(_Inscrito);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refActividade));
			Parameters.Add(SetReference(_refActividadeTurma));
			Parameters.Add(SetReference(_refAnoLectivo));
			Parameters.Add(SetReference(_refUtilizador));
			// refUtilizadorAvenca is added as its raw long, not through SetReference like the four
			// references above it.
			Parameters.Add(_refUtilizadorAvenca);
			Parameters.Add(Database.GetUSR());
		}
		
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Cancelada);
			Parameters.Add(GetValidDateTime(_DataCancelamento));
			Parameters.Add(GetValidDateTime(_DataIncricao));
			Parameters.Add(GetValidDateTime(_DataInsercao));
			Parameters.Add((int) deleted);
			Parameters.Add(_Inscrito);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refActividade));
			Parameters.Add(SetReference(_refActividadeTurma));
			Parameters.Add(SetReference(_refAnoLectivo));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_refUtilizadorAvenca);
			Parameters.Add(Database.GetUSR());
			// ID is appended as the fourteenth value, after USR.
			Parameters.Add(ID);
		}
		
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Cancelada = dr.GetBoolean(0);
			_DataCancelamento = dr.GetDateTime(1);
			_DataIncricao = dr.GetDateTime(2);
			_DataInsercao = dr.GetDateTime(3);
			_deleted = (Deleteds) dr.GetInt32(4);
			// ID sits at ordinal 5 here, between deleted and Inscrito, and UPD at 13; the select
			// must return its columns in exactly this order.
			_ID = dr.GetInt64(5);
			_Inscrito = dr.GetBoolean(6);
			_PC = dr.GetInt64(7);
			_refActividade = dr.GetInt64(8);
			_refActividadeTurma = dr.GetInt64(9);
			_refAnoLectivo = dr.GetInt64(10);
			_refUtilizador = dr.GetInt64(11);
			_refUtilizadorAvenca = dr.GetInt64(12);
			_UPD = dr.GetDateTime(13);
			_USR = dr.GetInt64(14);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			// Thirteen names in case-insensitive alphabetical order; UPD and ID are absent, and
			// UPD is never sent by either write method.
			propriedades.Add("Cancelada");
			propriedades.Add("DataCancelamento");
			propriedades.Add("DataIncricao");
			propriedades.Add("DataInsercao");
			propriedades.Add("deleted");
			propriedades.Add("Inscrito");
			propriedades.Add("PC");
			propriedades.Add("refActividade");
			propriedades.Add("refActividadeTurma");
			propriedades.Add("refAnoLectivo");
			propriedades.Add("refUtilizador");
			propriedades.Add("refUtilizadorAvenca");
			propriedades.Add("USR");
		}
		
		protected override void FillTypes(List<Type> tipos)
		{
			// Index-aligned with FillProperties: one bool, three DateTime, the int for deleted, a
			// bool, then seven longs from PC to USR.
			tipos.Add(typeof(bool));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
