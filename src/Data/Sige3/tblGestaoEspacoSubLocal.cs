/*
 * Maps one sub-location row to fields and back, and loads sets of such rows through named stored
 * procedures. The four column overrides all use one shared order, alphabetical by column name
 * ignoring case. The insert list carries seven values, the update list the same seven plus ID, and
 * the reader consumes nine columns by ordinal, including ID and UPD. A column added or moved
 * therefore has to change at the same position in every list.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3{ 
	/// <summary>
	/// Summary description for tblGestaoEspacoSubLocal.
	/// </summary>
	#region tblGestaoEspacoSubLocal
	[Serializable]
	public abstract partial class tblGestaoEspacoSubLocal :  DBEntityBase<Sige3Database>
	{
		#region Constructors
		public tblGestaoEspacoSubLocal(Sige3Database Database):base(Database)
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
		/// UPD starts at a fixed placeholder and changes only when InitFromReader fills it from
		/// ordinal 7. Neither parameter list sends it.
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
		/// The PC field only holds what was read from ordinal 5. Saves send Database.GetPC()
		/// instead, so assigning PC beforehand does not change what is stored. USR works the same
		/// way with Database.GetUSR().
		/// </summary>
		private long _PC = 0;  
		/// <summary>
		/// PC {get;set;}
		/// </summary>
		public virtual long PC {
			get { return _PC;}
			set {_PC = value;}
		}
		private Deleteds _deleted = Deleteds.NotDeleted;  
		/// <summary>
		/// deleted {get;set;}
		/// </summary>
		public override Deleteds deleted {
			get { return _deleted;}
			set {_deleted = value;}
		}
		private long _refLocal = 0;  
		/// <summary>
		/// refLocal {get;set;}
		/// </summary>
		public virtual long refLocal {
			get { return _refLocal;}
			set {_refLocal = value;}
		}
		private bool _controlalotacao = false;  
		/// <summary>
		/// controlalotacao {get;set;}
		/// </summary>
		public virtual bool controlalotacao {
			get { return _controlalotacao;}
			set {_controlalotacao = value;}
		}
		private int _Lotacao = 0;  
		/// <summary>
		/// Lotacao {get;set;}
		/// </summary>
		public virtual int Lotacao {
			get { return _Lotacao;}
			set {_Lotacao = value;}
		}
		private string _Nome = "";  
		/// <summary>
		/// Nome {get;set;}
		/// </summary>
		public virtual string Nome {
			get { return _Nome;}
			set {_Nome = value;}
		}
		#endregion
		
			#region Functions
        /// <summary>
        /// Values go out by position: 0 controlalotacao, 1 deleted as its int value, 2 Lotacao, 3
        /// Nome, 4 the current PC from Database, 5 refLocal, 6 the current USR. FillProperties and
        /// FillTypes must list the columns in this same order, entry by entry.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters)
        {
            Parameters.Add(_controlalotacao);
            Parameters.Add((int)deleted);
            Parameters.Add(_Lotacao);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refLocal);
            Parameters.Add(Database.GetUSR());
        }
        /// <summary>
        /// The first seven slots match the insert list exactly, and ID is appended as slot 7 to
        /// identify the row being updated.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters)
        {
            Parameters.Add(_controlalotacao);
            Parameters.Add((int)deleted);
            Parameters.Add(_Lotacao);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refLocal);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
		/// <summary>
		/// Columns are read by fixed ordinal, so the result set must return them in exactly this
		/// order. ID at ordinal 2 shifts everything after it, for example Lotacao is slot 2 on
		/// insert but ordinal 3 here. deleted is read as an int and cast back to the enum.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
            _controlalotacao = dr.GetBoolean(0);
            _deleted = ((Deleteds)(dr.GetInt32(1)));
            _ID = dr.GetInt64(2);
            _Lotacao = dr.GetInt32(3);
            _Nome = dr.GetString(4);
            _PC = dr.GetInt64(5);
            _refLocal = dr.GetInt64(6);
            _UPD = dr.GetDateTime(7);
            _USR = dr.GetInt64(8);
			return true;
		}

        /// <summary>
        /// Names appear in the same order as the insert slots. ID and UPD are left out because no
        /// parameter list sends them.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            { propriedades.Add("controlalotacao"); }
            { propriedades.Add("deleted"); }
            { propriedades.Add("Lotacao"); }
            { propriedades.Add("Nome"); }
            { propriedades.Add("PC"); }
            { propriedades.Add("refLocal"); }
            { propriedades.Add("USR"); }
        }
        /// <summary>
        /// deleted is listed as int because it is sent as the enum's integer value.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            { tipos.Add(typeof(bool)); }
            { tipos.Add(typeof(int)); }
            { tipos.Add(typeof(int)); }
            { tipos.Add(typeof(string)); }
            { tipos.Add(typeof(long)); }
            { tipos.Add(typeof(long)); }
            { tipos.Add(typeof(long)); }
        }
				#endregion
	}
	#endregion
	
	#region tblGestaoEspacoSubLocalList
	[Serializable]
	public abstract partial class tblGestaoEspacoSubLocalList<T>:DBEntityListBase<T,Sige3Database> where T:tblGestaoEspacoSubLocal
	{
		#region tblGestaoEspacoSubLocalList
        public tblGestaoEspacoSubLocalList(Sige3Database Database):base(Database)
		{

		}
		#endregion
		
					/// <summary>
					/// Each selector passes a procedure name and an argument array to LoadFromSP.
					/// The array order is the order the arguments reach the procedure, for example
					/// BaseID and then data.
					/// </summary>
					public void SelectRowByHorario (Int64 HorarioID){ LoadFromSP("tblGestaoEspacoSubLocal_clist_SelectRowByHorario",new object[] {HorarioID});}
            public void SelectRowByHorarioBaseData (Int64 BaseID,DateTime data){ LoadFromSP("tblGestaoEspacoSubLocal_clist_SelectRowByHorarioBaseData",new object[] {BaseID,data});}
            public void SelectRowByLocal (Int64 LocalID){ LoadFromSP("tblGestaoEspacoSubLocal_clist_SelectRowByLocal",new object[] {LocalID});}
	}
	#endregion
}
