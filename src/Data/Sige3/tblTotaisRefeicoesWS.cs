/*
 * Maps one 28-column database row onto typed private fields and exposes each one as a virtual
 * get/set property, as an abstract entity over DBEBase<Sige3Database>. InitFromReader copies the
 * row by column ordinal, in field-declaration order. FillProperties and FillTypes hand the base
 * class two parallel lists: the property names in alphabetical order, and their CLR types in the
 * same positions. Until InitFromReader runs, every field keeps its initializer: zero, empty
 * string, false or the 1800-01-01 date. Adding or moving a column means changing all three
 * overrides together, since the ordinals and list positions are each written by hand.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Text;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{	
	/// <summary>
	/// The attribute covers the private fields below but is not inherited, so a derived class must
	/// carry it too to be serializable.
	/// </summary>
	[Serializable]
	public abstract class tblTotaisRefeicoesWS : DBEBase<Sige3Database> 
	{
		#region Constructor
		/// <summary>
		/// Only hands the database to the base; no field is set here, so a new instance reports the
		/// initial values below until a row is loaded.
		/// </summary>
		public tblTotaisRefeicoesWS(Sige3Database Database):base(Database) {}
		#endregion
		
		#region Declarations
        /// <summary>
        /// An instance that has not loaded a row reports Dia as 1 January 1800, not
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _Dia = new DateTime(1800,1,1);
        private long _UtilizadorID = 0L;
        private string _UtExternalID = "";
        private long _Processo = 0L;
        private string _Nome = "";
        private int _Marcadas = 0;
        private int _Consumidas = 0;
        private int _IDMISI = 0;
        private string _Escola = "";
        private long _refRefeitorio = 0L;
        private string _EscalaoNome = "";
        private string _ExternalID = "";
        /// <summary>
        /// The four decimal fields (Multa, PrecoUnitario, CustoRefeicao, ValorMulta) start at zero,
        /// so totals over instances that have not loaded a row add nothing.
        /// </summary>
        private decimal _Multa = System.Decimal.Zero;
        private decimal _PrecoUnitario = System.Decimal.Zero;
        private string _GrupoNome = "";
        private string _GrupoExternalID = "";
        private int _Tipo = 0;
        private decimal _CustoRefeicao = System.Decimal.Zero;
        private bool _IsMulta = false;
        private decimal _ValorMulta = System.Decimal.Zero;
        private long _refEscalao = 0L;
        private int _TipoPeriodo = 0;
        private long _PeriodoID = 0L;
        private string _ProdutoNome = "";
        private long _TurmaID = 0L;
        private string _TurmaNome = "";
        private long _AnoID = 0L;
        private string _AnoNome = "";
		#endregion

		#region Properties
        /// <summary>
        /// Every property is a plain pass-through with no validation. Being virtual, any of them
        /// can be overridden, but InitFromReader writes the backing fields directly and bypasses
        /// such overrides.
        /// </summary>
        public virtual DateTime Dia
        {
            get { return _Dia; }
            set { _Dia = value; }
        }       
        public virtual long UtilizadorID
        {
            get { return _UtilizadorID; }
            set { _UtilizadorID = value; }
        }       
        public virtual string UtExternalID
        {
            get { return _UtExternalID; }
            set { _UtExternalID = value; }
        }       
        public virtual long Processo
        {
            get { return _Processo; }
            set { _Processo = value; }
        }       
        public virtual string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }       
        public virtual int Marcadas
        {
            get { return _Marcadas; }
            set { _Marcadas = value; }
        }       
        public virtual int Consumidas
        {
            get { return _Consumidas; }
            set { _Consumidas = value; }
        }       
        public virtual int IDMISI
        {
            get { return _IDMISI; }
            set { _IDMISI = value; }
        }       
        public virtual string Escola
        {
            get { return _Escola; }
            set { _Escola = value; }
        }       
        public virtual long refRefeitorio
        {
            get { return _refRefeitorio; }
            set { _refRefeitorio = value; }
        }       
        public virtual string EscalaoNome
        {
            get { return _EscalaoNome; }
            set { _EscalaoNome = value; }
        }       
        public virtual string ExternalID
        {
            get { return _ExternalID; }
            set { _ExternalID = value; }
        }       
        public virtual decimal Multa
        {
            get { return _Multa; }
            set { _Multa = value; }
        }       
        public virtual decimal PrecoUnitario
        {
            get { return _PrecoUnitario; }
            set { _PrecoUnitario = value; }
        }       
        public virtual string GrupoNome
        {
            get { return _GrupoNome; }
            set { _GrupoNome = value; }
        }       
        public virtual string GrupoExternalID
        {
            get { return _GrupoExternalID; }
            set { _GrupoExternalID = value; }
        }       
        public virtual int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }       
        public virtual decimal CustoRefeicao
        {
            get { return _CustoRefeicao; }
            set { _CustoRefeicao = value; }
        }       
        public virtual bool IsMulta
        {
            get { return _IsMulta; }
            set { _IsMulta = value; }
        }       
        public virtual decimal ValorMulta
        {
            get { return _ValorMulta; }
            set { _ValorMulta = value; }
        }       
        public virtual long refEscalao
        {
            get { return _refEscalao; }
            set { _refEscalao = value; }
        }       
        public virtual int TipoPeriodo
        {
            get { return _TipoPeriodo; }
            set { _TipoPeriodo = value; }
        }       
        public virtual long PeriodoID
        {
            get { return _PeriodoID; }
            set { _PeriodoID = value; }
        }       
        public virtual string ProdutoNome
        {
            get { return _ProdutoNome; }
            set { _ProdutoNome = value; }
        }       
        public virtual long TurmaID
        {
            get { return _TurmaID; }
            set { _TurmaID = value; }
        }       
        public virtual string TurmaNome
        {
            get { return _TurmaNome; }
            set { _TurmaNome = value; }
        }       
        public virtual long AnoID
        {
            get { return _AnoID; }
            set { _AnoID = value; }
        }       
        public virtual string AnoNome
        {
            get { return _AnoNome; }
            set { _AnoNome = value; }
        }        
		#endregion
		
		#region Methods
		
		/// <summary>
		/// Copies the current row into the fields by ordinal, columns 0 to 27, in declaration order
		/// rather than the alphabetical order of FillProperties. The query feeding it must return
		/// columns in exactly this sequence, with these types. It returns true unconditionally, so
		/// it never signals a rejected row.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{ 
            // Ordinals are positional: inserting a column at position 3 in the query would shift
            // Processo onto the old column 4 and every later field by one.
            _Dia = dr.GetDateTime(0);
            _UtilizadorID = dr.GetInt64(1);
            _UtExternalID = dr.GetString(2);
            _Processo = dr.GetInt64(3);
            _Nome = dr.GetString(4);
            _Marcadas = dr.GetInt32(5);
            _Consumidas = dr.GetInt32(6);
            _IDMISI = dr.GetInt32(7);
            _Escola = dr.GetString(8);
            _refRefeitorio = dr.GetInt64(9);
            _EscalaoNome = dr.GetString(10);
            _ExternalID = dr.GetString(11);
            _Multa = dr.GetDecimal(12);
            _PrecoUnitario = dr.GetDecimal(13);
            _GrupoNome = dr.GetString(14);
            _GrupoExternalID = dr.GetString(15);
            _Tipo = dr.GetInt32(16);
            _CustoRefeicao = dr.GetDecimal(17);
            // Column 18 is stored as its own flag; nothing here derives it from the Multa or
            // ValorMulta amounts read at columns 12 and 19.
            _IsMulta = dr.GetBoolean(18);
            _ValorMulta = dr.GetDecimal(19);
            _refEscalao = dr.GetInt64(20);
            _TipoPeriodo = dr.GetInt32(21);
            _PeriodoID = dr.GetInt64(22);
            _ProdutoNome = dr.GetString(23);
            _TurmaID = dr.GetInt64(24);
            _TurmaNome = dr.GetString(25);
            _AnoID = dr.GetInt64(26);
            _AnoNome = dr.GetString(27);
            // The reader is not advanced or closed here; moving between rows is left to the
            // caller.
            return true;
		}	
		
	    /// <summary>
	    /// Lists the 28 names in case-insensitive alphabetical order, so refEscalao and
	    /// refRefeitorio fall between ProdutoNome and Tipo. FillTypes mirrors this order, not the
	    /// declaration order.
	    /// </summary>
	    protected override void FillProperties(List<string> propriedades) 
	    {
            propriedades.Add("AnoID"); 
            propriedades.Add("AnoNome"); 
            propriedades.Add("Consumidas"); 
            propriedades.Add("CustoRefeicao"); 
            propriedades.Add("Dia"); 
            propriedades.Add("EscalaoNome"); 
            propriedades.Add("Escola"); 
            propriedades.Add("ExternalID"); 
            propriedades.Add("GrupoExternalID"); 
            propriedades.Add("GrupoNome"); 
            propriedades.Add("IDMISI"); 
            propriedades.Add("IsMulta"); 
            propriedades.Add("Marcadas"); 
            propriedades.Add("Multa"); 
            propriedades.Add("Nome"); 
            propriedades.Add("PeriodoID"); 
            propriedades.Add("PrecoUnitario"); 
            propriedades.Add("Processo"); 
            propriedades.Add("ProdutoNome"); 
            propriedades.Add("refEscalao"); 
            propriedades.Add("refRefeitorio"); 
            propriedades.Add("Tipo"); 
            propriedades.Add("TipoPeriodo"); 
            propriedades.Add("TurmaID"); 
            propriedades.Add("TurmaNome"); 
            propriedades.Add("UtExternalID"); 
            propriedades.Add("UtilizadorID"); 
            propriedades.Add("ValorMulta");
		}
		
		/// <summary>
		/// Adds one CLR type per name, matched by position: index 0 is long for AnoID, index 4
		/// DateTime for Dia, index 11 bool for IsMulta. Both lists hold 28 entries. Adding a name
		/// without a type at the same index misaligns every type after it.
		/// </summary>
		protected override void FillTypes(List<Type> tipos) 
		{
		    tipos.Add(typeof(long));
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(int));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(long));
            tipos.Add(typeof(string));
            // Indices 19 and 20 are refEscalao and refRefeitorio, both long, matching their Int64
            // reads from columns 20 and 9.
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            // Index 27, decimal, pairs with ValorMulta, the last name in FillProperties.
            tipos.Add(typeof(decimal));
		}
		#endregion
	}
}
