/*
 * Maps rows carrying three reference ids (refOcorrencia, refUtilizador, refTipoPena) and an
 * integer Decisao to an abstract entity. Insert and update parameters, FillProperties and
 * FillTypes all follow one alphabetical column order. InitFromReader reads nine columns by
 * ordinal, with ID and UPD placed in that same order. The list class loads rows through a
 * single-parameter stored procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Data;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblOcorrenciaUtilizador : DBEntityBase<Sige3Database>
    {
		#region [ Private Members ]
		private Int64		_ID                            = 0;
		private Deleteds 	_deleted  	                   = Deleteds.NotDeleted;
		private DateTime 	_UPD                           = new DateTime(1800,1,1);
		private Int64		_PC                            = 0;
		private Int64		_USR                           = 0;
		private Int64		_refOcorrencia                 = 0;
		private Int64		_refUtilizador                 = 0;
		private Int64		_refTipoPena                   = 0;
		/// <summary>
		/// Decisao defaults to 0 and is written as a plain Int32 with no conversion.
		/// </summary>
		private Int32		_Decisao                       = 0;
		#endregion
		
		#region [ Constructors ]
        public tblOcorrenciaUtilizador(Sige3Database Database) : base(Database){}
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
		
		public virtual Int64  refOcorrencia		
		{
			get {return _refOcorrencia;}
			set {_refOcorrencia = value;}
		}
		
		public virtual Int64  refUtilizador		
		{
			get {return _refUtilizador;}
			set {_refUtilizador = value;}
		}
		
		public virtual Int64  refTipoPena		
		{
			get {return _refTipoPena;}
			set {_refTipoPena = value;}
		}
		
		public virtual Int32  Decisao		
		{
			get {return _Decisao;}
			set {_Decisao = value;}
		}
		#endregion

		#region [ Protected/Privates Methods ] 
		/// <summary>
		/// Seven values in FillProperties order. The three reference ids are sent as raw Int64
		/// values without SetReference, so a zero id is written as zero, and PC and USR come from
		/// the Database rather than the entity's fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_Decisao);
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refOcorrencia);
			Parameters.Add(_refTipoPena);
			Parameters.Add(_refUtilizador);
			Parameters.Add(Database.GetUSR());
		}
		
        protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Decisao);
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refOcorrencia);
			Parameters.Add(_refTipoPena);
			Parameters.Add(_refUtilizador);
			Parameters.Add(Database.GetUSR());
            // Eighth value, the ID, names the row to update and is not itself written as a column.
            Parameters.Add(this.ID);
		}
		
        /// <summary>
        /// Ordinals follow alphabetical column names: Decisao 0, deleted 1, ID 2, PC 3,
        /// refOcorrencia 4, refTipoPena 5, refUtilizador 6, UPD 7, USR 8. The row source must
        /// return columns in this order.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
		{
		
            _Decisao = dr.GetInt32(0); 
            _deleted = (Deleteds)dr.GetInt32(1); 
            _ID = dr.GetInt64(2); 
            _PC = dr.GetInt64(3); 
            _refOcorrencia = dr.GetInt64(4); 
            _refTipoPena = dr.GetInt64(5); 
            _refUtilizador = dr.GetInt64(6); 
            _UPD = dr.GetDateTime(7); 
            _USR = dr.GetInt64(8); 
			return true;
		}

        protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("Decisao");
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refOcorrencia");
            propriedades.Add("refTipoPena");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
		}
		
		/// <summary>
		/// Two Int32 entries lead, for Decisao and the integer form of deleted. They are followed
		/// by five Int64 entries for PC, the three references and USR, matching FillProperties
		/// index by index.
		/// </summary>
		protected override void FillTypes(List<System.Type> tipos)
		{
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
		}		
		#endregion
    }


    [Serializable()]
    public abstract class tblOcorrenciaUtilizadorList<T> : DBEntityListBase<T,Sige3Database> where T : tblOcorrenciaUtilizador
    {
        public tblOcorrenciaUtilizadorList(Sige3Database Database) :base(Database) {}		
		/// <summary>
		/// The single argument is passed unchanged as the procedure's only parameter.
		/// </summary>
		public void SelectRowByOcorrencia(Int64 ID)
		{
			LoadFromSP("tblOcorrenciaUtilizador_clist_SelectRowByOcorrencia", new object[] { ID });	
		}
	}
}
