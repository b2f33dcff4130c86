/*
 * Maps a row with Nome and Descricao text plus the bookkeeping columns deleted, PC, USR, ID and
 * UPD. The insert list sends five values and the update list those five plus ID. The reader takes
 * seven columns by ordinal. All lists share one case-insensitive alphabetical column order, and ID
 * and UPD appear only on the read side. The list type adds nothing beyond its constructor.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3{ 
	/// <summary>
	/// Summary description for tblIBanEntidade.
	/// </summary>
	#region tblIBanEntidade
	[Serializable]
	public abstract partial class tblIBanEntidade :  DBEntityBase<Sige3Database>
	{
		#region Constructors
		public tblIBanEntidade(Sige3Database Database):base(Database)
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
		private Deleteds _deleted = Deleteds.NotDeleted;  
		/// <summary>
		/// deleted {get;set;}
		/// </summary>
		public override Deleteds deleted {
			get { return _deleted;}
			set {_deleted = value;}
		}
		/// <summary>
		/// UPD holds a placeholder until the reader fills it from ordinal 5; neither parameter list
		/// sends it.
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
		/// PC and USR are filled only from ordinals 4 and 6. Saves send Database.GetPC() and
		/// Database.GetUSR() instead of these fields.
		/// </summary>
		private long _PC = 0;  
		/// <summary>
		/// PC {get;set;}
		/// </summary>
		public virtual long PC {
			get { return _PC;}
			set {_PC = value;}
		}
		private string _Nome = "";  
		/// <summary>
		/// Nome {get;set;}
		/// </summary>
		public virtual string Nome {
			get { return _Nome;}
			set {_Nome = value;}
		}
		private string _Descricao = "";  
		/// <summary>
		/// Descricao {get;set;}
		/// </summary>
		public virtual string Descricao {
			get { return _Descricao;}
			set {_Descricao = value;}
		}
		#endregion
		
			#region Functions
        /// <summary>
        /// Slots: 0 deleted as int, 1 Descricao, 2 Nome, 3 PC from Database, 4 USR from Database.
        /// FillProperties and FillTypes must keep this order.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Descricao);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
        }
        /// <summary>
        /// Same five values as the insert, with ID appended as slot 5 to identify the row.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Descricao);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
		/// <summary>
		/// ID sits at ordinal 2, between Descricao and Nome. As a result Nome is slot 2 on insert
		/// but ordinal 3 here, and every later column is shifted by one as well.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
            _deleted = ((Deleteds)(dr.GetInt32(0)));
            _Descricao = dr.GetString(1);
            _ID = dr.GetInt64(2);
            _Nome = dr.GetString(3);
            _PC = dr.GetInt64(4);
            _UPD = dr.GetDateTime(5);
            _USR = dr.GetInt64(6);
			return true;
		}

        protected override void FillProperties(List<string> propriedades)
        {
            { propriedades.Add("deleted"); }
            { propriedades.Add("Descricao"); }
            { propriedades.Add("Nome"); }
            { propriedades.Add("PC"); }
            { propriedades.Add("USR"); }
        }
        /// <summary>
        /// Each type matches the FillProperties name at the same index, with int for deleted
        /// because it is sent as an integer.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            { tipos.Add(typeof(int)); }
            { tipos.Add(typeof(string)); }
            { tipos.Add(typeof(string)); }
            { tipos.Add(typeof(long)); }
            { tipos.Add(typeof(long)); }
        }
				#endregion
	}
	#endregion
	
	#region tblIBanEntidadeList
	[Serializable]
	public abstract partial class tblIBanEntidadeList<T>:DBEntityListBase<T,Sige3Database> where T:tblIBanEntidade
	{
		#region tblIBanEntidadeList
        /// <summary>
        /// No named selectors are defined, so loading relies only on what DBEntityListBase offers.
        /// </summary>
        public tblIBanEntidadeList(Sige3Database Database):base(Database)
		{

		}
		#endregion
		
			}
	#endregion
}
