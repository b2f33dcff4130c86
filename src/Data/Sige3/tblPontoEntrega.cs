/*
 * Maps rows holding a Descricao string and a DisponivelPortal flag, plus audit fields, to an
 * abstract entity. Write parameters, FillProperties and FillTypes share the order deleted,
 * Descricao, DisponivelPortal, PC, USR. InitFromReader reads seven ordinals that add ID and UPD.
 * The list class has no query methods of its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Data;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblPontoEntrega : DBEntityBase<Sige3Database>
    {
		#region [ Private Members ]
		private Int64		_ID                            = 0;
		private Deleteds 	_deleted  	                   = Deleteds.NotDeleted;
		private DateTime 	_UPD                           = new DateTime(1800,1,1);
		private Int64		_PC                            = 0;
		private Int64		_USR                           = 0;
		/// <summary>
		/// Descricao starts empty and DisponivelPortal false until set or loaded.
		/// </summary>
		private String		_Descricao                     = "";
		private Boolean		_DisponivelPortal              = false;
		#endregion
		
		#region [ Constructors ]
        public tblPontoEntrega(Sige3Database Database) : base(Database){}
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
		
		public virtual String  Descricao		
		{
			get {return _Descricao;}
			set {_Descricao = value;}
		}
		
		public virtual Boolean  DisponivelPortal		
		{
			get {return _DisponivelPortal;}
			set {_DisponivelPortal = value;}
		}
		#endregion

		#region [ Protected/Privates Methods ] 
		/// <summary>
		/// Five values. The flag is added as a Boolean, PC and USR come from the Database, and the
		/// entity's own _PC and _USR are never written.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(_DisponivelPortal);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
		}
		
        protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(_DisponivelPortal);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
            // ID goes sixth, after the five column values, to target the update.
            Parameters.Add(this.ID);
		}
		
        /// <summary>
        /// Ordinals: deleted 0, Descricao 1, DisponivelPortal 2 read with GetBoolean, ID 3, PC 4,
        /// UPD 5, USR 6. Column order from the row source must match.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
		{
		
            _deleted = (Deleteds)dr.GetInt32(0); 
            _Descricao = dr.GetString(1); 
            _DisponivelPortal = dr.GetBoolean(2); 
            _ID = dr.GetInt64(3); 
            _PC = dr.GetInt64(4); 
            _UPD = dr.GetDateTime(5); 
            _USR = dr.GetInt64(6); 
			return true;
		}

        protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("deleted");
            propriedades.Add("Descricao");
            propriedades.Add("DisponivelPortal");
            propriedades.Add("PC");
            propriedades.Add("USR");
		}
		
		/// <summary>
		/// The Boolean entry at index 2 pairs with DisponivelPortal in FillProperties; keep the two
		/// lists aligned when adding a column.
		/// </summary>
		protected override void FillTypes(List<System.Type> tipos)
		{
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Boolean));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
		}		
		#endregion
    }


    [Serializable()]
    public abstract class tblPontoEntregaList<T> : DBEntityListBase<T,Sige3Database> where T : tblPontoEntrega
    {
        public tblPontoEntregaList(Sige3Database Database) :base(Database) {}		
	}
}
