/*
 * Maps a row holding one UltimaData timestamp together with deleted, PC, USR, ID and UPD. The
 * insert list sends four values, the update list adds ID, and the reader takes six columns in the
 * same alphabetical order. UltimaData is the only value passed through GetValidDateTime before it
 * is sent. UPD is never sent at all.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3{ 
	/// <summary>
	/// Summary description for tblImportacaoProdesis.
	/// </summary>
	#region tblImportacaoProdesis
	[Serializable]
	public abstract partial class tblImportacaoProdesis :  DBEntityBase<Sige3Database>
	{
		#region Constructors
		public tblImportacaoProdesis(Sige3Database Database):base(Database)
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
		/// UPD keeps this placeholder until ordinal 4 is read.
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
		private long _PC = 0;  
		/// <summary>
		/// PC {get;set;}
		/// </summary>
		public virtual long PC {
			get { return _PC;}
			set {_PC = value;}
		}
		/// <summary>
		/// UltimaData starts at the same fixed placeholder as UPD, not at DateTime's default, and
		/// keeps it until it is assigned or read.
		/// </summary>
		private DateTime _UltimaData = new DateTime(1800,1,1);  
		/// <summary>
		/// UltimaData {get;set;}
		/// </summary>
		public virtual System.DateTime UltimaData {
			get { return _UltimaData;}
			set {_UltimaData = value;}
		}
		#endregion
		
			#region Functions
        /// <summary>
        /// Slots: 0 deleted as int, 1 PC from Database, 2 UltimaData after GetValidDateTime, 3 USR
        /// from Database. The _PC and _USR fields are not used here.
        /// </summary>
        protected override void FillParametersInsert(List<Object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(GetValidDateTime(_UltimaData));
            Parameters.Add(Database.GetUSR());
        }
        /// <summary>
        /// The same four slots as the insert, followed by ID as slot 4.
        /// </summary>
        protected override void FillParametersUpdate(List<Object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(GetValidDateTime(_UltimaData));
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
		/// <summary>
		/// ID is read at ordinal 1, so UltimaData moves from slot 2 on insert to ordinal 3 here.
		/// UPD takes ordinal 4 before USR at 5.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
            _deleted = ((Deleteds)(dr.GetInt32(0)));
            _ID = dr.GetInt64(1);
            _PC = dr.GetInt64(2);
            _UltimaData = dr.GetDateTime(3);
            _UPD = dr.GetDateTime(4);
            _USR = dr.GetInt64(5);
			return true;
		}

        protected override void FillProperties(List<string> propriedades)
        {
            { propriedades.Add("deleted"); }
            { propriedades.Add("PC"); }
            { propriedades.Add("UltimaData"); }
            { propriedades.Add("USR"); }
        }
        /// <summary>
        /// The DateTime entry at index 2 matches UltimaData's slot in both parameter lists.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            { tipos.Add(typeof(int)); }
            { tipos.Add(typeof(long)); }
            { tipos.Add(typeof(System.DateTime)); }
            { tipos.Add(typeof(long)); }
        }
				#endregion
	}
	#endregion
	
	#region tblImportacaoProdesisList
	[Serializable]
	public abstract partial class tblImportacaoProdesisList<T>:DBEntityListBase<T,Sige3Database> where T:tblImportacaoProdesis
	{
		#region tblImportacaoProdesisList
        /// <summary>
        /// No named selectors are defined; loading relies on DBEntityListBase alone.
        /// </summary>
        public tblImportacaoProdesisList(Sige3Database Database):base(Database)
		{

		}
		#endregion
		
			}
	#endregion
}
