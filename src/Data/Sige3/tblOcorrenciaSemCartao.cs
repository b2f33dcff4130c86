/*
 * Maps one row of an occurrence table to an abstract entity and back, for the DBEntityBase
 * machinery to drive. On write, the two parameter builders emit values in the same column order
 * that FillProperties names and FillTypes types. On read, InitFromReader pulls fields by column
 * ordinal. ID and UPD are only read back, and the PC and USR values written come from the Database
 * rather than from the entity's own fields. The generic list class loads collections through two
 * stored procedures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Data;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblOcorrenciaSemCartao : DBEntityBase<Sige3Database>
    {
		#region [ Private Members ]
		private Int64		_ID                            = 0;
		private Deleteds 	_deleted  	                   = Deleteds.NotDeleted;
		/// <summary>
		/// Both date fields start at 1 January 1800 and keep that value until assigned or loaded
		/// from a row.
		/// </summary>
		private DateTime 	_UPD                           = new DateTime(1800,1,1);
		private Int64		_PC                            = 0;
		private Int64		_USR                           = 0;
		private Int64		_refUtilizadorAcesso           = 0;
		private Int64		_refutilizador                 = 0;
		private DateTime 	_Data                          = new DateTime(1800,1,1);
		#endregion
		
		#region [ Constructors ]
        public tblOcorrenciaSemCartao(Sige3Database Database) : base(Database){}
		#endregion
		
		#region [ Public Properties ]
		public override Int64  ID		
		{
			get {return _ID;}
			set {_ID = value;}
		}
		
		public override Deleteds deleted		
		{
			get {return _deleted;}
			set {_deleted = value;}
		}
		
		public virtual DateTime  UPD		
		{
			get {return _UPD;}
			set {_UPD = value;}
		}
		
		public virtual Int64  PC		
		{
			get {return _PC;}
			set {_PC = value;}
		}
		
		public virtual Int64  USR		
		{
			get {return _USR;}
			set {_USR = value;}
		}
		
		public virtual Int64  refUtilizadorAcesso		
		{
			get {return _refUtilizadorAcesso;}
			set {_refUtilizadorAcesso = value;}
		}
		
		public virtual Int64  refutilizador		
		{
			get {return _refutilizador;}
			set {_refutilizador = value;}
		}
		
		public virtual DateTime  Data		
		{
			get {return _Data;}
			set {_Data = value;}
		}
		#endregion

		#region [ Protected/Privates Methods ] 
		/// <summary>
		/// Adds six values in FillProperties order: index 0 is Data through GetValidDateTime, 1 is
		/// deleted cast to int, 2 and 5 are PC and USR from the Database, and 3 and 4 are the two
		/// references as raw Int64. Reordering any one of the three parallel lists without the
		/// others misaligns names, types and values.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refutilizador);
			Parameters.Add(_refUtilizadorAcesso);
			Parameters.Add(Database.GetUSR());
		}
		
        protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refutilizador);
			Parameters.Add(_refUtilizadorAcesso);
			Parameters.Add(Database.GetUSR());
            // ID goes last as a seventh value beyond the six named columns, so it selects the row
            // to update rather than being written.
            Parameters.Add(this.ID);
		}
		
        /// <summary>
        /// Reads eight columns by fixed ordinal in case-insensitive alphabetical order of column
        /// name, with ID at 2 and UPD at 6. The row source must return exactly this order, and a
        /// column added in the middle shifts every later ordinal.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
		{
		
            _Data = dr.GetDateTime(0); 
            _deleted = (Deleteds)dr.GetInt32(1); 
            _ID = dr.GetInt64(2); 
            _PC = dr.GetInt64(3); 
            _refutilizador = dr.GetInt64(4); 
            _refUtilizadorAcesso = dr.GetInt64(5); 
            _UPD = dr.GetDateTime(6); 
            _USR = dr.GetInt64(7); 
			return true;
		}

        protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refutilizador");
            propriedades.Add("refUtilizadorAcesso");
            propriedades.Add("USR");
		}
		
		protected override void FillTypes(List<System.Type> tipos)
		{
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
		}		
		#endregion
    }


    [Serializable()]
    public abstract class tblOcorrenciaSemCartaoList<T> : DBEntityListBase<T,Sige3Database> where T : tblOcorrenciaSemCartao
    {
        public tblOcorrenciaSemCartaoList(Sige3Database Database) :base(Database) {}		
		/// <summary>
		/// Both dates are passed unchanged, di first, as the stored procedure's two parameters.
		/// </summary>
		public void SelectRowEntreDatas(DateTime di, DateTime df)
		{
			LoadFromSP("tblOcorrenciaSemCartao_clist_SelectRowEntreDatas", new object[] { di, df });	
		}
		public void SelectRowLast(Int64 userid)
		{
			LoadFromSP("tblOcorrenciaSemCartao_clist_SelectRowLast", new object[] { userid });	
		}
	}
}
