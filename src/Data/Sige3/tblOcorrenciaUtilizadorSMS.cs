/*
 * Maps rows joining two references, refOcorrenciaUtilizador and refSMS, plus audit fields to an
 * abstract entity. Write parameters, FillProperties and FillTypes share the order deleted, PC,
 * refOcorrenciaUtilizador, refSMS, USR. InitFromReader reads seven ordinals that also include ID
 * and UPD. The list class offers two lookups, each backed by its own stored procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Data;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblOcorrenciaUtilizadorSMS : DBEntityBase<Sige3Database>
    {
		#region [ Private Members ]
		private Int64		_ID                            = 0;
		private Int64		_PC                            = 0;
		private DateTime 	_UPD                           = new DateTime(1800,1,1);
		private Int64		_USR                           = 0;
		private Deleteds 	_deleted  	                   = Deleteds.NotDeleted;
		private Int64		_refOcorrenciaUtilizador       = 0;
		private Int64		_refSMS                        = 0;
		#endregion
		
		#region [ Constructors ]
        public tblOcorrenciaUtilizadorSMS(Sige3Database Database) : base(Database){}
		#endregion
		
		#region [ Public Properties ]
		public override Int64  ID		
		{
			get {return _ID;}
			set {_ID = value;}
		}
		
		public virtual Int64  PC		
		{
			get {return _PC;}
			set {_PC = value;}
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
		
		public override Deleteds deleted		
		{
			get {return _deleted;}
			set {_deleted = value;}
		}
		
		public virtual Int64  refOcorrenciaUtilizador		
		{
			get {return _refOcorrenciaUtilizador;}
			set {_refOcorrenciaUtilizador = value;}
		}
		
		public virtual Int64  refSMS		
		{
			get {return _refSMS;}
			set {_refSMS = value;}
		}
		#endregion

		#region [ Protected/Privates Methods ] 
		/// <summary>
		/// Five values. refSMS goes through SetReference while refOcorrenciaUtilizador is sent as
		/// its raw value, so the two references are written differently. PC and USR come from the
		/// Database, not from this entity's fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refOcorrenciaUtilizador);
			Parameters.Add(this.SetReference(_refSMS));
			Parameters.Add(Database.GetUSR());
		}
		
        protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refOcorrenciaUtilizador);
			Parameters.Add(this.SetReference(_refSMS));
			Parameters.Add(Database.GetUSR());
            // ID follows as a sixth value to pick the row to update.
            Parameters.Add(this.ID);
		}
		
        /// <summary>
        /// Ordinals: deleted 0, ID 1, PC 2, refOcorrenciaUtilizador 3, refSMS 4, UPD 5, USR 6. Both
        /// references are read back with GetInt64 whatever SetReference sent on write.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
		{
		
            _deleted = (Deleteds)dr.GetInt32(0); 
            _ID = dr.GetInt64(1); 
            _PC = dr.GetInt64(2); 
            _refOcorrenciaUtilizador = dr.GetInt64(3); 
            _refSMS = dr.GetInt64(4); 
            _UPD = dr.GetDateTime(5); 
            _USR = dr.GetInt64(6); 
			return true;
		}

        protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refOcorrenciaUtilizador");
            propriedades.Add("refSMS");
            propriedades.Add("USR");
		}
		
		/// <summary>
		/// deleted is Int32 since it is written as an integer cast; the other four entries are
		/// Int64.
		/// </summary>
		protected override void FillTypes(List<System.Type> tipos)
		{
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
		}		
		#endregion
    }


    [Serializable()]
    public abstract class tblOcorrenciaUtilizadorSMSList<T> : DBEntityListBase<T,Sige3Database> where T : tblOcorrenciaUtilizadorSMS
    {
        public tblOcorrenciaUtilizadorSMSList(Sige3Database Database) :base(Database) {}		
		/// <summary>
		/// refSMS is passed as the procedure's only parameter, without the SetReference conversion
		/// used on write.
		/// </summary>
		public void SelectByrefSMS(Int64 refSMS)
		{
			LoadFromSP("tblOcorrenciaUtilizadorSMS_SelectByrefSMS", new object[] { refSMS });	
		}
		/// <summary>
		/// Loads through a different procedure, passing ID unchanged as its single parameter.
		/// </summary>
		public void SelectByOcorrencia(Int64 ID)
		{
			LoadFromSP("tblOcorrenciaUtilizadorSMS_clist_SelectByOcorrencia", new object[] { ID });	
		}
	}
}
