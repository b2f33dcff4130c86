/*
 * Maps history rows that pair refPIUtilizador with refPICarta and carry a Destinatario integer and
 * a DataEnvio date. On write, DataEnvio goes through GetValidDateTime and both references go
 * through SetReference. The values are emitted in the alphabetical order that FillProperties and
 * FillTypes mirror. On read, nine columns are taken by ordinal, including ID and UPD. The list
 * class loads rows by either reference through two stored procedures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Data;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblPIUtilizadorCartaHistorico : DBEntityBase<Sige3Database>
    {
		#region [ Private Members ]
		private Int64		_ID                            = 0;
		private Deleteds 	_deleted  	                   = Deleteds.NotDeleted;
		private DateTime 	_UPD                           = new DateTime(1800,1,1);
		private Int64		_USR                           = 0;
		private Int64		_PC                            = 0;
		private Int64		_refPIUtilizador               = 0;
		private Int64		_refPICarta                    = 0;
		private Int32		_Destinatario                  = 0;
		/// <summary>
		/// DataEnvio, like UPD, starts at 1 January 1800 until assigned or loaded.
		/// </summary>
		private DateTime 	_DataEnvio                     = new DateTime(1800,1,1);
		#endregion
		
		#region [ Constructors ]
        public tblPIUtilizadorCartaHistorico(Sige3Database Database) : base(Database){}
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
		
		public virtual Int64  refPIUtilizador		
		{
			get {return _refPIUtilizador;}
			set {_refPIUtilizador = value;}
		}
		
		public virtual Int64  refPICarta		
		{
			get {return _refPICarta;}
			set {_refPICarta = value;}
		}
		
		public virtual Int32  Destinatario		
		{
			get {return _Destinatario;}
			set {_Destinatario = value;}
		}
		
		public virtual DateTime  DataEnvio		
		{
			get {return _DataEnvio;}
			set {_DataEnvio = value;}
		}
		#endregion

		#region [ Protected/Privates Methods ] 
		/// <summary>
		/// Seven values in FillProperties order: DataEnvio through GetValidDateTime at 0, deleted
		/// as int at 1, Destinatario at 2 and PC from the Database at 3. Then come refPICarta and
		/// refPIUtilizador through SetReference at 4 and 5, and USR from the Database at 6.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_DataEnvio));
			Parameters.Add((int)deleted);
			Parameters.Add(_Destinatario);
			Parameters.Add(Database.GetPC());
			Parameters.Add(this.SetReference(_refPICarta));
			Parameters.Add(this.SetReference(_refPIUtilizador));
			Parameters.Add(Database.GetUSR());
		}
		
        protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_DataEnvio));
			Parameters.Add((int)deleted);
			Parameters.Add(_Destinatario);
			Parameters.Add(Database.GetPC());
			Parameters.Add(this.SetReference(_refPICarta));
			Parameters.Add(this.SetReference(_refPIUtilizador));
			Parameters.Add(Database.GetUSR());
            // ID is the eighth value and identifies the row to update.
            Parameters.Add(this.ID);
		}
		
        /// <summary>
        /// Ordinals: DataEnvio 0, deleted 1, Destinatario 2, ID 3, PC 4, refPICarta 5,
        /// refPIUtilizador 6, UPD 7, USR 8. References are read as plain Int64 values.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
		{
		
            _DataEnvio = dr.GetDateTime(0); 
            _deleted = (Deleteds)dr.GetInt32(1); 
            _Destinatario = dr.GetInt32(2); 
            _ID = dr.GetInt64(3); 
            _PC = dr.GetInt64(4); 
            _refPICarta = dr.GetInt64(5); 
            _refPIUtilizador = dr.GetInt64(6); 
            _UPD = dr.GetDateTime(7); 
            _USR = dr.GetInt64(8); 
			return true;
		}

        protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("DataEnvio");
            propriedades.Add("deleted");
            propriedades.Add("Destinatario");
            propriedades.Add("PC");
            propriedades.Add("refPICarta");
            propriedades.Add("refPIUtilizador");
            propriedades.Add("USR");
		}
		
		/// <summary>
		/// DateTime first, then two Int32 entries for deleted and Destinatario, then four Int64
		/// entries. Each entry must stay at the same index as its name in FillProperties.
		/// </summary>
		protected override void FillTypes(List<System.Type> tipos)
		{
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
		}		
		#endregion
    }


    [Serializable()]
    public abstract class tblPIUtilizadorCartaHistoricoList<T> : DBEntityListBase<T,Sige3Database> where T : tblPIUtilizadorCartaHistorico
    {
        public tblPIUtilizadorCartaHistoricoList(Sige3Database Database) :base(Database) {}		
		/// <summary>
		/// The argument is passed unchanged as the procedure's only parameter.
		/// </summary>
		public void SelectByrefPIUtilizador(Int64 refPIUtilizador)
		{
			LoadFromSP("tblPIUtilizadorCartaHistorico_SelectByrefPIUtilizador", new object[] { refPIUtilizador });	
		}
		/// <summary>
		/// Same pattern as the lookup above, with a different procedure and refPICarta as the
		/// parameter.
		/// </summary>
		public void SelectByrefPICarta(Int64 refPICarta)
		{
			LoadFromSP("tblPIUtilizadorCartaHistorico_SelectByrefPICarta", new object[] { refPICarta });	
		}
	}
}
