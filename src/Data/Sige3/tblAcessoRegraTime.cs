/*
 * Holds one time band of a time profile: an all-day flag, seven weekday flags, holiday and
 * vacation flags, start and end times, and the profile it belongs to. InitFromReader loads
 * eighteen columns by position. FillParametersInsert sends sixteen values and FillParametersUpdate
 * sends those sixteen plus ID. FillProperties and FillTypes name and type the same sixteen values
 * in insert order. PC and USR come from the Database object on every write, and UPD is read but
 * never written.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblAcessoRegraTime: a time band of a time profile, per weekday, with holidays and vacations allowed or not.
	/// </summary>
	[Serializable]
	public abstract class tblAcessoRegraTime : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private bool _AllDay = false;

		private Deleteds _deleted = Deleteds.NotDeleted;

		/// <summary>
		/// The weekday flags are independent booleans, one per day. This class does not check that
		/// at least one is set, nor how they combine with AllDay.
		/// </summary>
		private bool _DowDom = false;

		private bool _DowQua = false;

		private bool _DowQui = false;

		private bool _DowSab = false;

		private bool _DowSeg = false;

		private bool _DowSex = false;

		private bool _DowTer = false;

		private bool _Feriados = false;

		private bool _Ferias = false;

		/// <summary>
		/// HoraFim and HoraInicio are full DateTime values that start at 1 January 1800. Only the
		/// reader or a caller gives them real values, and both are sent through GetValidDateTime.
		/// </summary>
		private DateTime _HoraFim = new DateTime(1800, 1, 1);

		private DateTime _HoraInicio = new DateTime(1800, 1, 1);

		private long _PC = 0;

		private long _refAcessoTimeProfile = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblAcessoRegraTime(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual bool AllDay
		{
			get {return _AllDay;}
			set {_AllDay = value;}
		}

		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}

		public virtual bool DowDom
		{
			get {return _DowDom;}
			set {_DowDom = value;}
		}

		public virtual bool DowQua
		{
			get {return _DowQua;}
			set {_DowQua = value;}
		}

		public virtual bool DowQui
		{
			get {return _DowQui;}
			set {_DowQui = value;}
		}

		public virtual bool DowSab
		{
			get {return _DowSab;}
			set {_DowSab = value;}
		}

		public virtual bool DowSeg
		{
			get {return _DowSeg;}
			set {_DowSeg = value;}
		}

		public virtual bool DowSex
		{
			get {return _DowSex;}
			set {_DowSex = value;}
		}

		public virtual bool DowTer
		{
			get {return _DowTer;}
			set {_DowTer = value;}
		}

		public virtual bool Feriados
		{
			get {return _Feriados;}
			set {_Feriados = value;}
		}

		public virtual bool Ferias
		{
			get {return _Ferias;}
			set {_Ferias = value;}
		}

		public virtual DateTime HoraFim
		{
			get {return _HoraFim;}
			set {_HoraFim = value;}
		}

		public virtual DateTime HoraInicio
		{
			get {return _HoraInicio;}
			set {_HoraInicio = value;}
		}

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual long refAcessoTimeProfile
		{
			get {return _refAcessoTimeProfile;}
			set {_refAcessoTimeProfile = value;}
		}

		public virtual DateTime UPD
		{
			get {return _UPD;}
			set {_UPD = value;}
		}

		public virtual long USR
		{
			get {return _USR;}
			set {_USR = value;}
		}

		/// <summary>
		/// Order must match the insert procedure: AllDay, deleted, DowDom, DowQua, DowQui, DowSab, DowSeg, DowSex, DowTer, Feriados, Ferias, HoraFim, HoraInicio, PC, refAcessoTimeProfile, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_AllDay);
			Parameters.Add((int)deleted);
			// The weekday flags are sent in name order (Dom, Qua, Qui, Sab, Seg, Sex, Ter), not
			// calendar order. Reordering them into calendar order here would shift every later
			// parameter by position.
			Parameters.Add(_DowDom);
			Parameters.Add(_DowQua);
			Parameters.Add(_DowQui);
			Parameters.Add(_DowSab);
			Parameters.Add(_DowSeg);
			Parameters.Add(_DowSex);
			Parameters.Add(_DowTer);
			Parameters.Add(_Feriados);
			Parameters.Add(_Ferias);
			// HoraFim comes before HoraInicio because the values follow name order. Swapping these
			// two lines would send the end time in the start time's position.
			Parameters.Add(GetValidDateTime(_HoraFim));
			Parameters.Add(GetValidDateTime(_HoraInicio));
			Parameters.Add(Database.GetPC());
			// The profile key goes through SetReference, while the flags are added as they are and
			// the times go through GetValidDateTime.
			Parameters.Add(SetReference(_refAcessoTimeProfile));
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_AllDay);
			Parameters.Add((int)deleted);
			Parameters.Add(_DowDom);
			Parameters.Add(_DowQua);
			Parameters.Add(_DowQui);
			Parameters.Add(_DowSab);
			Parameters.Add(_DowSeg);
			Parameters.Add(_DowSex);
			Parameters.Add(_DowTer);
			Parameters.Add(_Feriados);
			Parameters.Add(_Ferias);
			Parameters.Add(GetValidDateTime(_HoraFim));
			Parameters.Add(GetValidDateTime(_HoraInicio));
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refAcessoTimeProfile));
			Parameters.Add(Database.GetUSR());
			// ID is appended last, as the seventeenth update parameter.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order AllDay, deleted, DowDom, DowQua, DowQui, DowSab, DowSeg, DowSex, DowTer, Feriados, Ferias, HoraFim, HoraInicio, ID, PC, refAcessoTimeProfile, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_AllDay = dr.GetBoolean(0);
			// deleted sits at ordinal 1. The reader and the parameter lists share name order but
			// not indexes, because ID at 13 and UPD at 16 appear only here.
			_deleted = (Deleteds) dr.GetInt32(1);
			_DowDom = dr.GetBoolean(2);
			_DowQua = dr.GetBoolean(3);
			_DowQui = dr.GetBoolean(4);
			_DowSab = dr.GetBoolean(5);
			_DowSeg = dr.GetBoolean(6);
			_DowSex = dr.GetBoolean(7);
			_DowTer = dr.GetBoolean(8);
			_Feriados = dr.GetBoolean(9);
			_Ferias = dr.GetBoolean(10);
			// The times are read back as raw DateTime values. GetValidDateTime is applied only on
			// the way out.
			_HoraFim = dr.GetDateTime(11);
			_HoraInicio = dr.GetDateTime(12);
			_ID = dr.GetInt64(13);
			_PC = dr.GetInt64(14);
			_refAcessoTimeProfile = dr.GetInt64(15);
			_UPD = dr.GetDateTime(16);
			_USR = dr.GetInt64(17);
			return true;
		}

		/// <summary>
		/// Sixteen names in insert parameter order. Each must stay at the same index as its type in
		/// FillTypes.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("AllDay");
			propriedades.Add("deleted");
			propriedades.Add("DowDom");
			propriedades.Add("DowQua");
			propriedades.Add("DowQui");
			propriedades.Add("DowSab");
			propriedades.Add("DowSeg");
			propriedades.Add("DowSex");
			propriedades.Add("DowTer");
			propriedades.Add("Feriados");
			propriedades.Add("Ferias");
			propriedades.Add("HoraFim");
			propriedades.Add("HoraInicio");
			propriedades.Add("PC");
			propriedades.Add("refAcessoTimeProfile");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(bool));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			// Indexes 11 and 12 are the two times. The Int32 at index 1 is deleted, and the last
			// three longs are PC, refAcessoTimeProfile and USR.
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
