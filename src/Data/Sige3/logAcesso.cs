/*
 * Holds one access-log record: location, user, card, terminal and reader references, date and
 * time, access type, validation value and deletion flag, plus PC, USR and UPD. The Fill methods
 * produce 13 values, names and types in one shared order that is alphabetical by name.
 * InitFromReader reads 15 columns back by position, since the row also carries ID and UPD. The
 * list type adds lookups that each pass a stored procedure name and arguments to LoadFromSP.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	///  PROPRIEDADES E CAMPOS DE SUPORTE PARA A CLASSE logAcesso
	/// </summary>
	[Serializable()]
	public abstract class logAcesso: DBEntityBase<Sige3Database>
	{
        #region Private Member Variables

        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private Int64 _refLocal = 0;
        private int _TipoAcesso = 0;
        private Int64 _refUtilizador = 0;
        /// <summary>
        /// Data and Hora are separate DateTime fields; both start at 1 January 1800 and both pass
        /// through GetValidDateTime on a save.
        /// </summary>
        private DateTime _Data = new DateTime(1800, 1, 1);
        private DateTime _Hora = new DateTime(1800, 1, 1);
        private Int64 _refCartao = 0;
        private string _CartaoSerial = "";
        private Int64 _refTerminal = 0;
        private string _Leitor = "";
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _PC = 0;
        private int _ValidacaoAcesso = 0;
        private Int64 _USR = 0;
		
		#endregion
		
		public logAcesso(Sige3Database Database) : base(Database) {}
		
		#region Public Properties
		
		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		
        /// <summary>
        /// Second name for the same _ID field as ID, so setting either changes both.
        /// </summary>
        public Int64 LogID
        {
            get { return _ID; }
            set { _ID = value; }
        }
		
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		
		public virtual Int64 refLocal
		{
			get { return _refLocal; }
			set { _refLocal = value;}
		}
		
		public virtual int TipoAcesso
		{
			get { return _TipoAcesso; }
			set { _TipoAcesso = value;}
		}
		
		public virtual Int64 refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value;}
		}
		
		public virtual DateTime Data
		{
			get { return _Data; }
			set { _Data = value;}
		}
		
		public virtual DateTime Hora
		{
			get { return _Hora; }
			set { _Hora = value;}
		}
		
		public virtual Int64 refCartao
		{
			get { return _refCartao; }
			set { _refCartao = value;}
		}
		
		public virtual string CartaoSerial
		{
			get { return _CartaoSerial; }
			set { _CartaoSerial = value;}
		}
		
		public virtual Int64 refTerminal
		{
			get { return _refTerminal; }
			set { _refTerminal = value;}
		}
		
		public virtual string Leitor
		{
			get { return _Leitor; }
			set { _Leitor = value;}
		}
		
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value;}
		}
		
		public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value;}
		}
		
		public virtual int ValidacaoAcesso
		{
			get { return _ValidacaoAcesso; }
			set { _ValidacaoAcesso = value;}
		}
		
		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value;}
		}
        #endregion

		#region Data Access
		
		/// <summary>
		/// Order must match FillProperties: CartaoSerial, Data, deleted, Hora, Leitor, PC,
		/// refCartao, refLocal, refTerminal, refUtilizador, TipoAcesso, USR, ValidacaoAcesso.
		/// refCartao, refTerminal and refUtilizador go through SetReference, while refLocal is
		/// added as it stands. PC and USR come from Database, not from the fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_CartaoSerial);
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(GetValidDateTime(_Hora));
			Parameters.Add(_Leitor);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refCartao));
			Parameters.Add(_refLocal);
			Parameters.Add(SetReference(_refTerminal));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_TipoAcesso);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_ValidacaoAcesso);
		}
		
		/// <summary>
		/// Repeats the 13 insert values in the same order, then ID as the 14th and last value to
		/// key the row.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_CartaoSerial);
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(GetValidDateTime(_Hora));
			Parameters.Add(_Leitor);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refCartao));
			Parameters.Add(_refLocal);
			Parameters.Add(SetReference(_refTerminal));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_TipoAcesso);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_ValidacaoAcesso);
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Fifteen positional reads. ID sits at 5 between Leitor and PC, and UPD at 12 between
		/// TipoAcesso and USR, so these ordinals are not the same as the save order. TipoAcesso and
		/// ValidacaoAcesso are read with GetInt32; the other numbers use GetInt64.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_CartaoSerial = dr.GetString(0);
			_Data = dr.GetDateTime(1);
			_deleted = (Deleteds)dr.GetInt32(2);
			_Hora = dr.GetDateTime(3);
			_Leitor = dr.GetString(4);
			_ID = dr.GetInt64(5);
			_PC = dr.GetInt64(6);
			_refCartao = dr.GetInt64(7);
			_refLocal = dr.GetInt64(8);
			_refTerminal = dr.GetInt64(9);
			_refUtilizador = dr.GetInt64(10);
			_TipoAcesso = dr.GetInt32(11);
			_UPD = dr.GetDateTime(12);
			_USR = dr.GetInt64(13);
			_ValidacaoAcesso = dr.GetInt32(14);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("CartaoSerial");
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Hora");
			propriedades.Add("Leitor");
			propriedades.Add("PC");
			propriedades.Add("refCartao");
			propriedades.Add("refLocal");
			propriedades.Add("refTerminal");
			propriedades.Add("refUtilizador");
			propriedades.Add("TipoAcesso");
			propriedades.Add("USR");
			propriedades.Add("ValidacaoAcesso");
		}
		
		/// <summary>
		/// Thirteen entries aligned with FillProperties: for example, entry 2 (deleted) is Int32
		/// and entries 5 to 9 (PC and the four references) are Int64.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
		}
		
		#endregion
	}

	/// <summary>
	/// Each Select method fills the list through LoadFromSP with a stored procedure name and, where
	/// it takes one, the argument.
	/// </summary>
	[Serializable()]
	public abstract class logAcessoList<T>: DBEntityListBase<T,Sige3Database> where T : logAcesso
	{
        public logAcessoList(Sige3Database Database) : base(Database) { }
        public void SelectByrefUtilizador(Int64 refUtilizador) { LoadFromSP("logAcesso_SelectByrefUtilizador", refUtilizador); }
        public void SelectByrefCartao(Int64 refCartao) { LoadFromSP("logAcesso_SelectByrefCartao", refCartao); }
        public void SelectByrefTerminal(Int64 refTerminal) { LoadFromSP("logAcesso_SelectByrefTerminal", refTerminal); }
        /// <summary>
        /// Passes Tipo then dia as positional arguments, so their order must match the procedure's
        /// parameters.
        /// </summary>
        public void SelectInOutByDay(Int32 Tipo, DateTime dia) { LoadFromSP("logAcesso_clist_SelectInOutByDay", Tipo, dia); }
        public void SelectRowAll1() { LoadFromSP("logAcesso_clist_SelectRowAll1"); }
	}

}
