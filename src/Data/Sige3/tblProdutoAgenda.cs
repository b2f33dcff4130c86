/*
 * Maps rows holding a Tipo integer, a DataInicio and DataFim pair, seven Boolean flags and a
 * refProduto reference to an abstract entity. Write parameters, FillProperties and FillTypes
 * follow case-insensitive alphabetical column order, not the declaration order of the fields.
 * InitFromReader reads sixteen ordinals in that same alphabetical order, with ID and UPD
 * interleaved, which shifts every later index. The list class loads rows through two
 * single-parameter stored procedures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Data;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblProdutoAgenda : DBEntityBase<Sige3Database>
    {
		#region [ Private Members ]
		private Int64		_ID                            = 0;
		private DateTime 	_UPD                           = new DateTime(1800,1,1);
		private Int64		_USR                           = 0;
		private Int64		_PC                            = 0;
		private Deleteds 	_deleted  	                   = Deleteds.NotDeleted;
		private Int32		_Tipo                          = 0;
		/// <summary>
		/// Both range dates start at 1 January 1800 until set or loaded, and both pass through
		/// GetValidDateTime on write.
		/// </summary>
		private DateTime 	_DataInicio                    = new DateTime(1800,1,1);
		private DateTime 	_DataFim                       = new DateTime(1800,1,1);
		/// <summary>
		/// The seven flags all default to false, so a new entity has none set until assigned.
		/// </summary>
		private Boolean		_Seg                           = false;
		private Boolean		_Ter                           = false;
		private Boolean		_Qua                           = false;
		private Boolean		_Qui                           = false;
		private Boolean		_Sex                           = false;
		private Boolean		_Sab                           = false;
		private Boolean		_Dom                           = false;
		private Int64		_refProduto                    = 0;
		#endregion
		
		#region [ Constructors ]
        public tblProdutoAgenda(Sige3Database Database) : base(Database){}
		#endregion
		
		#region [ Public Properties ]
		public override Int64  ID		
		{
			get {return _ID;}
			set {_ID = value;}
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
		
		public override Deleteds deleted		
		{
			get {return _deleted;}
			set {_deleted = value;}
		}
		
		public virtual Int32  Tipo		
		{
			get {return _Tipo;}
			set {_Tipo = value;}
		}
		
		public virtual DateTime  DataInicio		
		{
			get {return _DataInicio;}
			set {_DataInicio = value;}
		}
		
		public virtual DateTime  DataFim		
		{
			get {return _DataFim;}
			set {_DataFim = value;}
		}
		
		public virtual Boolean  Seg		
		{
			get {return _Seg;}
			set {_Seg = value;}
		}
		
		public virtual Boolean  Ter		
		{
			get {return _Ter;}
			set {_Ter = value;}
		}
		
		public virtual Boolean  Qua		
		{
			get {return _Qua;}
			set {_Qua = value;}
		}
		
		public virtual Boolean  Qui		
		{
			get {return _Qui;}
			set {_Qui = value;}
		}
		
		public virtual Boolean  Sex		
		{
			get {return _Sex;}
			set {_Sex = value;}
		}
		
		public virtual Boolean  Sab		
		{
			get {return _Sab;}
			set {_Sab = value;}
		}
		
		public virtual Boolean  Dom		
		{
			get {return _Dom;}
			set {_Dom = value;}
		}
		
		public virtual Int64  refProduto		
		{
			get {return _refProduto;}
			set {_refProduto = value;}
		}
		#endregion

		#region [ Protected/Privates Methods ] 
		/// <summary>
		/// Fourteen values in alphabetical order: DataFim 0, DataInicio 1, deleted 2, Dom 3, PC 4,
		/// Qua 5, Qui 6, refProduto 7, Sab 8, Seg 9, Sex 10, Ter 11, Tipo 12, USR 13. For example,
		/// Seg goes at index 9 although it is the first flag declared. PC and USR come from the
		/// Database.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_DataFim));
			Parameters.Add(this.GetValidDateTime(_DataInicio));
			Parameters.Add((int)deleted);
			Parameters.Add(_Dom);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Qua);
			Parameters.Add(_Qui);
			Parameters.Add(_refProduto);
			Parameters.Add(_Sab);
			Parameters.Add(_Seg);
			Parameters.Add(_Sex);
			Parameters.Add(_Ter);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
		}
		
        protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_DataFim));
			Parameters.Add(this.GetValidDateTime(_DataInicio));
			Parameters.Add((int)deleted);
			Parameters.Add(_Dom);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Qua);
			Parameters.Add(_Qui);
			Parameters.Add(_refProduto);
			Parameters.Add(_Sab);
			Parameters.Add(_Seg);
			Parameters.Add(_Sex);
			Parameters.Add(_Ter);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
            // ID is the fifteenth value, at index 14, identifying the row to update.
            Parameters.Add(this.ID);
		}
		
        /// <summary>
        /// Sixteen ordinals: ID sits at 4 and UPD at 14, so every column after DataFim, DataInicio,
        /// deleted and Dom is read one index later than it is written. For example, Seg is written
        /// at index 9 but read from ordinal 10, and USR is written at 13 but read from 15. The row
        /// source must return columns in this exact order.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
		{
		
            _DataFim = dr.GetDateTime(0); 
            _DataInicio = dr.GetDateTime(1); 
            _deleted = (Deleteds)dr.GetInt32(2); 
            _Dom = dr.GetBoolean(3); 
            _ID = dr.GetInt64(4); 
            _PC = dr.GetInt64(5); 
            _Qua = dr.GetBoolean(6); 
            _Qui = dr.GetBoolean(7); 
            _refProduto = dr.GetInt64(8); 
            _Sab = dr.GetBoolean(9); 
            _Seg = dr.GetBoolean(10); 
            _Sex = dr.GetBoolean(11); 
            _Ter = dr.GetBoolean(12); 
            _Tipo = dr.GetInt32(13); 
            _UPD = dr.GetDateTime(14); 
            _USR = dr.GetInt64(15); 
			return true;
		}

        protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("DataFim");
            propriedades.Add("DataInicio");
            propriedades.Add("deleted");
            propriedades.Add("Dom");
            propriedades.Add("PC");
            propriedades.Add("Qua");
            propriedades.Add("Qui");
            propriedades.Add("refProduto");
            propriedades.Add("Sab");
            propriedades.Add("Seg");
            propriedades.Add("Sex");
            propriedades.Add("Ter");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
		}
		
		/// <summary>
		/// Types parallel FillProperties: two DateTime, Int32 for deleted and Int64 for PC.
		/// refProduto is Int64 at index 7 and Tipo is Int32 at index 12. The seven Boolean entries
		/// sit at the flags' alphabetical positions 3, 5, 6, 8, 9, 10 and 11.
		/// </summary>
		protected override void FillTypes(List<System.Type> tipos)
		{
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Boolean));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Boolean));
            tipos.Add(typeof(Boolean));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Boolean));
            tipos.Add(typeof(Boolean));
            tipos.Add(typeof(Boolean));
            tipos.Add(typeof(Boolean));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
		}		
		#endregion
    }


    [Serializable()]
    public abstract class tblProdutoAgendaList<T> : DBEntityListBase<T,Sige3Database> where T : tblProdutoAgenda
    {
        public tblProdutoAgendaList(Sige3Database Database) :base(Database) {}		
		/// <summary>
		/// POSPaginaID is passed unchanged as the procedure's only parameter.
		/// </summary>
		public void SelectRowByPagina(Int64 POSPaginaID)
		{
			LoadFromSP("tblProdutoAgenda_clist_SelectRowByPagina", new object[] { POSPaginaID });	
		}
		/// <summary>
		/// The produtoid argument is passed unchanged to a separate procedure as its single
		/// parameter.
		/// </summary>
		public void SelectRowByProduto(Int64 produtoid)
		{
			LoadFromSP("tblProdutoAgenda_clist_SelectRowByProduto", new object[] { produtoid });	
		}
	}
}
