/*
 * Maps a row with Codigo, Descricao and NormaAplicavel text plus the bookkeeping columns deleted,
 * PC, USR, ID and UPD. All four column overrides share case-insensitive alphabetical order, which
 * places Codigo ahead of deleted. The insert list sends six values, the update list adds ID, and
 * the reader takes eight columns. The list type defines no selectors.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3{ 
	/// <summary>
	/// Summary description for tblIvaPT.
	/// </summary>
	#region tblIvaPT
	[Serializable]
	public abstract partial class tblIvaPT :  DBEntityBase<Sige3Database>
	{
		#region Constructors
		public tblIvaPT(Sige3Database Database):base(Database)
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
		/// UPD keeps this placeholder until the reader fills it from ordinal 6; neither parameter
		/// list sends it.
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
		/// PC and USR are filled only from ordinals 5 and 7. Saves use Database.GetPC() and
		/// Database.GetUSR() instead.
		/// </summary>
		private long _PC = 0;  
		/// <summary>
		/// PC {get;set;}
		/// </summary>
		public virtual long PC {
			get { return _PC;}
			set {_PC = value;}
		}
		private string _Codigo = "";  
		/// <summary>
		/// Codigo {get;set;}
		/// </summary>
		public virtual string Codigo {
			get { return _Codigo;}
			set {_Codigo = value;}
		}
		private string _Descricao = "";  
		/// <summary>
		/// Descricao {get;set;}
		/// </summary>
		public virtual string Descricao {
			get { return _Descricao;}
			set {_Descricao = value;}
		}
		private string _NormaAplicavel = "";  
		/// <summary>
		/// NormaAplicavel {get;set;}
		/// </summary>
		public virtual string NormaAplicavel {
			get { return _NormaAplicavel;}
			set {_NormaAplicavel = value;}
		}
		#endregion
		
			#region Functions
        /// <summary>
        /// Slots: 0 Codigo, 1 deleted as int, 2 Descricao, 3 NormaAplicavel, 4 PC from Database, 5
        /// USR from Database. FillProperties and FillTypes must follow this same order.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters)
        {
            Parameters.Add(_Codigo);
            Parameters.Add((int)deleted);
            Parameters.Add(_Descricao);
            Parameters.Add(_NormaAplicavel);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
        }
        /// <summary>
        /// The six insert slots come first, followed by ID as slot 6 to select the row.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters)
        {
            Parameters.Add(_Codigo);
            Parameters.Add((int)deleted);
            Parameters.Add(_Descricao);
            Parameters.Add(_NormaAplicavel);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
		/// <summary>
		/// ID is read at ordinal 3, between Descricao and NormaAplicavel. So NormaAplicavel moves
		/// from slot 3 to ordinal 4 and PC from slot 4 to ordinal 5, and UPD takes 6 before USR at
		/// 7.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
            _Codigo = dr.GetString(0);
            _deleted = ((Deleteds)(dr.GetInt32(1)));
            _Descricao = dr.GetString(2);
            _ID = dr.GetInt64(3);
            _NormaAplicavel = dr.GetString(4);
            _PC = dr.GetInt64(5);
            _UPD = dr.GetDateTime(6);
            _USR = dr.GetInt64(7);
			return true;
		}

        protected override void FillProperties(List<string> propriedades)
        {
            { propriedades.Add("Codigo"); }
            { propriedades.Add("deleted"); }
            { propriedades.Add("Descricao"); }
            { propriedades.Add("NormaAplicavel"); }
            { propriedades.Add("PC"); }
            { propriedades.Add("USR"); }
        }
        /// <summary>
        /// deleted is int at index 1 because Codigo sorts ahead of it; every entry matches its
        /// FillProperties name by index.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            { tipos.Add(typeof(string)); }
            { tipos.Add(typeof(int)); }
            { tipos.Add(typeof(string)); }
            { tipos.Add(typeof(string)); }
            { tipos.Add(typeof(long)); }
            { tipos.Add(typeof(long)); }
        }
				#endregion
	}
	#endregion
	
	#region tblIvaPTList
	[Serializable]
	public abstract partial class tblIvaPTList<T>:DBEntityListBase<T,Sige3Database> where T:tblIvaPT
	{
		#region tblIvaPTList
        /// <summary>
        /// No named selectors are defined; loading relies on DBEntityListBase alone.
        /// </summary>
        public tblIvaPTList(Sige3Database Database):base(Database)
		{

		}
		#endregion
		
			}
	#endregion
}
