/*
 * Maps a row holding refUtilizador, refUtilizadorGrupo, three double values and seven bool flags,
 * plus the bookkeeping columns deleted, PC, USR, ID and UPD. It also loads sets of such rows
 * through stored procedures. The insert list sends fifteen values and the update list sends those
 * fifteen plus ID. The reader takes seventeen columns by ordinal, and FillProperties and FillTypes
 * describe the same fifteen insert columns. Every list follows one case-insensitive alphabetical
 * column order, so a new column must go in at the same position in all of them.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3{ 
	/// <summary>
	/// Summary description for tblHorarioUtilizadoresGrupo.
	/// </summary>
	#region tblHorarioUtilizadoresGrupo
	[Serializable]
	public abstract partial class tblHorarioUtilizadoresGrupo :  DBEntityBase<Sige3Database>
	{
		#region Constructors
		public tblHorarioUtilizadoresGrupo(Sige3Database Database):base(Database)
		{
		}
		
		#endregion
		
		#region Properties
		private long _ID = 0;  
		/// <CSubSection>Propriedades</CSubSection>
		/// <summary>
		/// ID {get;set;}
		/// </summary>
		public override long ID {
			get { return _ID;}
			set {_ID = value;}
		}

		/// <summary>
		/// HorarioUtilizadoresGrupoID {get;set;}
		/// </summary>
		public long HorarioUtilizadoresGrupoID {
			get { return _ID;}
			set {_ID = value;}
		}

		private Deleteds _deleted = Deleteds.NotDeleted;  
		/// <summary>
		/// deleted {get;set;}
		/// </summary>
		public override Deleteds deleted {
			get { return _deleted;}
			set {_deleted = value;}
		}
		/// <summary>
		/// UPD keeps its placeholder until the reader fills it from ordinal 15; it is never sent on
		/// insert or update.
		/// </summary>
		private DateTime _UPD = new DateTime(1800,1,1);  
		/// <summary>
		/// UPD {get;set;}
		/// </summary>
		public virtual System.DateTime UPD {
			get { return _UPD;}
			set {_UPD = value;}
		}
		private long _USR = 0;  
		/// <summary>
		/// USR {get;set;}
		/// </summary>
		public virtual long USR {
			get { return _USR;}
			set {_USR = value;}
		}
		/// <summary>
		/// PC is only filled from ordinal 6. Saves send Database.GetPC(), and USR is likewise
		/// replaced by Database.GetUSR(), so assigning either property has no effect on the stored
		/// row.
		/// </summary>
		private long _PC = 0;  
		/// <summary>
		/// PC {get;set;}
		/// </summary>
		public virtual long PC {
			get { return _PC;}
			set {_PC = value;}
		}
		/// <summary>
		/// The two reference ids default to 0. They are the only values wrapped in SetReference
		/// when saved; every other value is sent as stored in its field.
		/// </summary>
		private long _refUtilizadorGrupo = 0;  
		/// <summary>
		/// refUtilizadorGrupo {get;set;}
		/// </summary>
		public virtual long refUtilizadorGrupo {
			get { return _refUtilizadorGrupo;}
			set {_refUtilizadorGrupo = value;}
		}
		private long _refUtilizador = 0;  
		/// <summary>
		/// refUtilizador {get;set;}
		/// </summary>
		public virtual long refUtilizador {
			get { return _refUtilizador;}
			set {_refUtilizador = value;}
		}
		private double _MaxTempoTrabalho = 0.0;  
		/// <summary>
		/// MaxTempoTrabalho {get;set;}
		/// </summary>
		public virtual double MaxTempoTrabalho {
			get { return _MaxTempoTrabalho;}
			set {_MaxTempoTrabalho = value;}
		}
		private double _NumHoraTrabalhoDia = 0.0;  
		/// <summary>
		/// NumHoraTrabalhoDia {get;set;}
		/// </summary>
		public virtual double NumHoraTrabalhoDia {
			get { return _NumHoraTrabalhoDia;}
			set {_NumHoraTrabalhoDia = value;}
		}
		/// <summary>
		/// The seven bool flags default to false. In every list they appear alphabetically, as Dom,
		/// Qua, Qui, Sab, Seg, Sex, Ter, not in declaration order.
		/// </summary>
		private bool _Seg = false;  
		/// <summary>
		/// Seg {get;set;}
		/// </summary>
		public virtual bool Seg {
			get { return _Seg;}
			set {_Seg = value;}
		}
		private bool _Ter = false;  
		/// <summary>
		/// Ter {get;set;}
		/// </summary>
		public virtual bool Ter {
			get { return _Ter;}
			set {_Ter = value;}
		}
		private bool _Qua = false;  
		/// <summary>
		/// Qua {get;set;}
		/// </summary>
		public virtual bool Qua {
			get { return _Qua;}
			set {_Qua = value;}
		}
		private bool _Qui = false;  
		/// <summary>
		/// Qui {get;set;}
		/// </summary>
		public virtual bool Qui {
			get { return _Qui;}
			set {_Qui = value;}
		}
		private bool _Sex = false;  
		/// <summary>
		/// Sex {get;set;}
		/// </summary>
		public virtual bool Sex {
			get { return _Sex;}
			set {_Sex = value;}
		}
		private bool _Sab = false;  
		/// <summary>
		/// Sab {get;set;}
		/// </summary>
		public virtual bool Sab {
			get { return _Sab;}
			set {_Sab = value;}
		}
		private bool _Dom = false;  
		/// <summary>
		/// Dom {get;set;}
		/// </summary>
		public virtual bool Dom {
			get { return _Dom;}
			set {_Dom = value;}
		}
		private double _MaxTempoAlmoco = 0.0;  
		/// <summary>
		/// MaxTempoAlmoco {get;set;}
		/// </summary>
		public virtual double MaxTempoAlmoco {
			get { return _MaxTempoAlmoco;}
			set {_MaxTempoAlmoco = value;}
		}
		#endregion
		
			#region Functions
        /// <summary>
        /// Slot order: 0 deleted as int, 1 Dom, 2 MaxTempoAlmoco, 3 MaxTempoTrabalho, 4
        /// NumHoraTrabalhoDia, 5 PC from Database, 6 Qua, 7 Qui, 8 refUtilizador, 9
        /// refUtilizadorGrupo, 10 Sab, 11 Seg, 12 Sex, 13 Ter, 14 USR from Database.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Dom);
            Parameters.Add(_MaxTempoAlmoco);
            Parameters.Add(_MaxTempoTrabalho);
            Parameters.Add(_NumHoraTrabalhoDia);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Qua);
            Parameters.Add(_Qui);
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(SetReference(_refUtilizadorGrupo));
            Parameters.Add(_Sab);
            Parameters.Add(_Seg);
            Parameters.Add(_Sex);
            Parameters.Add(_Ter);
            Parameters.Add(Database.GetUSR());
        }
        /// <summary>
        /// Slots 0 to 14 are identical to the insert list, and ID is appended as slot 15 to select
        /// the row.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Dom);
            Parameters.Add(_MaxTempoAlmoco);
            Parameters.Add(_MaxTempoTrabalho);
            Parameters.Add(_NumHoraTrabalhoDia);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Qua);
            Parameters.Add(_Qui);
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(SetReference(_refUtilizadorGrupo));
            Parameters.Add(_Sab);
            Parameters.Add(_Seg);
            Parameters.Add(_Sex);
            Parameters.Add(_Ter);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
		/// <summary>
		/// Ordinals differ from the insert slots because ID and UPD sit in the middle of the order.
		/// Qua is slot 6 on insert but ordinal 7 here, since ID takes ordinal 2. UPD takes 15,
		/// which pushes USR to 16.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
            _deleted = ((Deleteds)(dr.GetInt32(0)));
            _Dom = dr.GetBoolean(1);
            _ID = dr.GetInt64(2);
            _MaxTempoAlmoco = dr.GetDouble(3);
            _MaxTempoTrabalho = dr.GetDouble(4);
            _NumHoraTrabalhoDia = dr.GetDouble(5);
            _PC = dr.GetInt64(6);
            _Qua = dr.GetBoolean(7);
            _Qui = dr.GetBoolean(8);
            _refUtilizador = dr.GetInt64(9);
            _refUtilizadorGrupo = dr.GetInt64(10);
            _Sab = dr.GetBoolean(11);
            _Seg = dr.GetBoolean(12);
            _Sex = dr.GetBoolean(13);
            _Ter = dr.GetBoolean(14);
            _UPD = dr.GetDateTime(15);
            _USR = dr.GetInt64(16);
			return true;
		}

        /// <summary>
        /// These are the fifteen insert columns in slot order; ID and UPD are omitted.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            { propriedades.Add("deleted"); }
            { propriedades.Add("Dom"); }
            { propriedades.Add("MaxTempoAlmoco"); }
            { propriedades.Add("MaxTempoTrabalho"); }
            { propriedades.Add("NumHoraTrabalhoDia"); }
            { propriedades.Add("PC"); }
            { propriedades.Add("Qua"); }
            { propriedades.Add("Qui"); }
            { propriedades.Add("refUtilizador"); }
            { propriedades.Add("refUtilizadorGrupo"); }
            { propriedades.Add("Sab"); }
            { propriedades.Add("Seg"); }
            { propriedades.Add("Sex"); }
            { propriedades.Add("Ter"); }
            { propriedades.Add("USR"); }
        }
        /// <summary>
        /// Each type lines up with the name at the same index in FillProperties. For example, index
        /// 8 is long for refUtilizador, and index 0 is int because deleted is sent as an integer.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            { tipos.Add(typeof(int)); }
            { tipos.Add(typeof(bool)); }
            { tipos.Add(typeof(double)); }
            { tipos.Add(typeof(double)); }
            { tipos.Add(typeof(double)); }
            { tipos.Add(typeof(long)); }
            { tipos.Add(typeof(bool)); }
            { tipos.Add(typeof(bool)); }
            { tipos.Add(typeof(long)); }
            { tipos.Add(typeof(long)); }
            { tipos.Add(typeof(bool)); }
            { tipos.Add(typeof(bool)); }
            { tipos.Add(typeof(bool)); }
            { tipos.Add(typeof(bool)); }
            { tipos.Add(typeof(long)); }
        }
				#endregion
	}
	#endregion
	
	#region tblHorarioUtilizadoresGrupoList
	[Serializable]
	public abstract partial class tblHorarioUtilizadoresGrupoList<T>:DBEntityListBase<T,Sige3Database> where T:tblHorarioUtilizadoresGrupo
	{
		#region tblHorarioUtilizadoresGrupoList
        public tblHorarioUtilizadoresGrupoList(Sige3Database Database):base(Database)
		{

		}
		#endregion
		
					/// <summary>
					/// Each selector sends a one-element argument array to a named procedure
					/// through LoadFromSP.
					/// </summary>
					public void SelectByrefUtilizadorGrupo (Int64 refUtilizadorGrupo){ LoadFromSP("tblHorarioUtilizadoresGrupo_SelectByrefUtilizadorGrupo",new object[] {refUtilizadorGrupo});}
            /// <summary>
            /// SelectByrefUtilizador and SelectByUtilizador take the same kind of argument but call
            /// two different procedures.
            /// </summary>
            public void SelectByrefUtilizador (Int64 refUtilizador){ LoadFromSP("tblHorarioUtilizadoresGrupo_SelectByrefUtilizador",new object[] {refUtilizador});}
            public void SelectByUtilizador (Int64 refUtilizador){ LoadFromSP("tblHorarioUtilizadoresGrupo_clist_SelectByUtilizador",new object[] {refUtilizador});}
	}
	#endregion
}
