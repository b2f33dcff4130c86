/*
 * Maps rows holding a Nome string plus audit fields to an abstract entity. The parameter builders,
 * FillProperties and FillTypes share one column order: deleted, Nome, PC, USR. InitFromReader
 * reads by ordinal in alphabetical order, with ID and UPD slotted in. The list class adds no query
 * methods of its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Data;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblOcorrenciaTipoPena : DBEntityBase<Sige3Database>
    {
		#region [ Private Members ]
		private Int64		_ID                            = 0;
		private Deleteds 	_deleted  	                   = Deleteds.NotDeleted;
		private DateTime 	_UPD                           = new DateTime(1800,1,1);
		private Int64		_USR                           = 0;
		private Int64		_PC                            = 0;
		/// <summary>
		/// Nome starts empty rather than null; a loaded row replaces it with the string at ordinal
		/// 2.
		/// </summary>
		private String		_Nome                          = "";
		#endregion
		
		#region [ Constructors ]
        public tblOcorrenciaTipoPena(Sige3Database Database) : base(Database){}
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
		
		public virtual Int64  USR		
		{
			get {return _USR;}
			set {_USR = value;}
		}
		
		public virtual Int64  PC		
		{
			get {return _PC;}
			set {_PC = value;}
		}
		
		public virtual String  Nome		
		{
			get {return _Nome;}
			set {_Nome = value;}
		}
		#endregion

		#region [ Protected/Privates Methods ] 
		/// <summary>
		/// Four values: deleted as an integer, then Nome, then PC and USR from the Database. The
		/// entity's own _PC and _USR fields are never sent, so setting those properties does not
		/// change what is written.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}
		
        protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
            // ID is appended as the fifth value to identify the row being updated.
            Parameters.Add(this.ID);
		}
		
        /// <summary>
        /// Ordinals follow alphabetical column names: deleted 0, ID 1, Nome 2, PC 3, UPD 4, USR 5.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
		{
		
            _deleted = (Deleteds)dr.GetInt32(0); 
            _ID = dr.GetInt64(1); 
            _Nome = dr.GetString(2); 
            _PC = dr.GetInt64(3); 
            _UPD = dr.GetDateTime(4); 
            _USR = dr.GetInt64(5); 
			return true;
		}

        protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("USR");
		}
		
		/// <summary>
		/// deleted is listed as Int32 because it is sent as its integer cast, not as the Deleteds
		/// enum.
		/// </summary>
		protected override void FillTypes(List<System.Type> tipos)
		{
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
		}		
		#endregion
    }


    [Serializable()]
    public abstract class tblOcorrenciaTipoPenaList<T> : DBEntityListBase<T,Sige3Database> where T : tblOcorrenciaTipoPena
    {
        public tblOcorrenciaTipoPenaList(Sige3Database Database) :base(Database) {}		
	}
}
