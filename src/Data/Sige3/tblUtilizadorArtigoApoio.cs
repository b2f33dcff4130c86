/*
 * Holds one row of a Sige3Database table: owner and product references, a description, a start and
 * end date, a quantity, a price, a periodicity, a type, a school-year and family reference, and
 * ten weekday flags split into morning and afternoon. The DBEntityBase overrides below handle
 * persistence. FillProperties and FillTypes list the column names and their CLR types.
 * FillParametersInsert and FillParametersUpdate supply the values. InitFromReader reads a row back
 * by ordinal. All of these walk the columns in the same case-insensitive alphabetical order, so a
 * column added or moved must change in every one of them at the same position.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Marked serializable, so every field below is part of the serialized state, including the
	/// audit fields and the deleted flag.
	/// </summary>
	[Serializable]
	public abstract class tblUtilizadorArtigoApoio : DBEntityBase<Sige3Database>
	{
	
		/// <summary>
		/// Backing store for both ID and UtilizadorArtigoApoioID. Zero is its value until a reader
		/// or caller sets it.
		/// </summary>
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// Every DateTime field starts at 1 January 1800, not DateTime.MinValue, so an unset date
		/// still holds a concrete value.
		/// </summary>
		private DateTime _UPD  = new DateTime(1800, 1, 1);
		/// <summary>
		/// _USR and _PC are only filled from the reader. Inserts and updates send Database.GetUSR()
		/// and Database.GetPC() instead, so setting USR or PC by hand does not change what is
		/// written.
		/// </summary>
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private Int64 _refUtilizador = 0;
		private Int64 _refProduto = 0;
		private String _Descricao = "";
		private DateTime _Inicio  = new DateTime(1800, 1, 1);
		private DateTime _Fim  = new DateTime(1800, 1, 1);
		private Boolean _FimActive = false;
		private Double _Quant = 0;
		private Int32 _Periodicidade = 0;
		private Decimal _Preco = 0;
		private Boolean _PrecoProduto = false;
		/// <summary>
		/// Ten flags, one per weekday Monday to Friday, each with a morning (Manha) and an
		/// afternoon (Tarde) variant. They are stored as ten separate boolean columns.
		/// </summary>
		private Boolean _SegundaManha = false;
		private Boolean _TercaManha = false;
		private Boolean _QuartaManha = false;
		private Boolean _QuintaManha = false;
		private Boolean _SextaManha = false;
		private Boolean _SegundaTarde = false;
		private Boolean _TercaTarde = false;
		private Boolean _QuartaTarde = false;
		private Boolean _QuintaTarde = false;
		private Boolean _SextaTarde = false;
		private Int64 _refAnoLectivo = 0;
		private Int64 _refFamilia = 0;
		private Int32 _Tipo = 0;
		
		/// <summary>
		/// Hands the database to the base class; the persistence overrides reach it later through
		/// base.Database.
		/// </summary>
		public tblUtilizadorArtigoApoio(Sige3Database Database) : base(Database)
		{
		}
	
		public override Int64 ID
		{ 
			get
			{ 
				return _ID;
			} 
			set
			{ 
				_ID = value;
			} 
		} 

		/// <summary>
		/// Second name for the same value as ID: both read and write _ID, so a change through
		/// either is seen through the other.
		/// </summary>
		public Int64 UtilizadorArtigoApoioID
		{ 
			get
			{ 
				return _ID;
			} 
			set
			{ 
				_ID = value;
			} 
		}
		public override Deleteds deleted
		{
		
			get
			{
				return _deleted;
			}
			set
			{
				_deleted = value;
			}
		}
	
		/// <summary>
		/// UPD is only filled by InitFromReader, at ordinal 25. It does not appear in
		/// FillProperties, FillTypes or either parameter list, so these methods never write it.
		/// </summary>
		public virtual DateTime UPD
		{
		
			get
			{
				return _UPD;
			}
			set
			{
				_UPD = value;
			}
		}
	
		public virtual Int64 USR
		{
		
			get
			{
				return _USR;
			}
			set
			{
				_USR = value;
			}
		}
	
		public virtual Int64 PC
		{
		
			get
			{
				return _PC;
			}
			set
			{
				_PC = value;
			}
		}
	
		public virtual Int64 refUtilizador
		{
		
			get
			{
				return _refUtilizador;
			}
			set
			{
				_refUtilizador = value;
			}
		}
	
		public virtual Int64 refProduto
		{
		
			get
			{
				return _refProduto;
			}
			set
			{
				_refProduto = value;
			}
		}
	
		public virtual String Descricao
		{
		
			get
			{
				return _Descricao;
			}
			set
			{
				_Descricao = value;
			}
		}
	
		public virtual DateTime Inicio
		{
		
			get
			{
				return _Inicio;
			}
			set
			{
				_Inicio = value;
			}
		}
	
		public virtual DateTime Fim
		{
		
			get
			{
				return _Fim;
			}
			set
			{
				_Fim = value;
			}
		}
	
		public virtual Boolean FimActive
		{
		
			get
			{
				return _FimActive;
			}
			set
			{
				_FimActive = value;
			}
		}
	
		public virtual Double Quant
		{
		
			get
			{
				return _Quant;
			}
			set
			{
				_Quant = value;
			}
		}
	
		public virtual Int32 Periodicidade
		{
		
			get
			{
				return _Periodicidade;
			}
			set
			{
				_Periodicidade = value;
			}
		}
	
		public virtual Decimal Preco
		{
		
			get
			{
				return _Preco;
			}
			set
			{
				_Preco = value;
			}
		}
	
		public virtual Boolean PrecoProduto
		{
		
			get
			{
				return _PrecoProduto;
			}
			set
			{
				_PrecoProduto = value;
			}
		}
	
		public virtual Boolean SegundaManha
		{
		
			get
			{
				return _SegundaManha;
			}
			set
			{
				_SegundaManha = value;
			}
		}
	
		public virtual Boolean TercaManha
		{
		
			get
			{
				return _TercaManha;
			}
			set
			{
				_TercaManha = value;
			}
		}
	
		public virtual Boolean QuartaManha
		{
		
			get
			{
				return _QuartaManha;
			}
			set
			{
				_QuartaManha = value;
			}
		}
	
		public virtual Boolean QuintaManha
		{
		
			get
			{
				return _QuintaManha;
			}
			set
			{
				_QuintaManha = value;
			}
		}
	
		public virtual Boolean SextaManha
		{
		
			get
			{
				return _SextaManha;
			}
			set
			{
				_SextaManha = value;
			}
		}
	
		public virtual Boolean SegundaTarde
		{
		
			get
			{
				return _SegundaTarde;
			}
			set
			{
				_SegundaTarde = value;
			}
		}
	
		public virtual Boolean TercaTarde
		{
		
			get
			{
				return _TercaTarde;
			}
			set
			{
				_TercaTarde = value;
			}
		}
	
		public virtual Boolean QuartaTarde
		{
		
			get
			{
				return _QuartaTarde;
			}
			set
			{
				_QuartaTarde = value;
			}
		}
	
		public virtual Boolean QuintaTarde
		{
		
			get
			{
				return _QuintaTarde;
			}
			set
			{
				_QuintaTarde = value;
			}
		}
	
		public virtual Boolean SextaTarde
		{
		
			get
			{
				return _SextaTarde;
			}
			set
			{
				_SextaTarde = value;
			}
		}
	
		public virtual Int64 refAnoLectivo
		{
		
			get
			{
				return _refAnoLectivo;
			}
			set
			{
				_refAnoLectivo = value;
			}
		}
	
		public virtual Int64 refFamilia
		{
		
			get
			{
				return _refFamilia;
			}
			set
			{
				_refFamilia = value;
			}
		}
	
		public virtual Int32 Tipo
		{
		
			get
			{
				return _Tipo;
			}
			set
			{
				_Tipo = value;
			}
		}
		
		/// <summary>
		/// Supplies 26 values, one per entry of FillProperties and FillTypes and at the same index.
		/// For example, index 5 is PC, typed Int64, and takes Database.GetPC().
		/// </summary>
		protected override void FillParametersInsert(System.Collections.Generic.List<Object> Parameters)
		{
			// The enum is stored as its Int32 value; InitFromReader casts it back from
			// GetInt32(0).
			Parameters.Add(((Int32)deleted));
			Parameters.Add(_Descricao);
			// Both dates pass through base.GetValidDateTime before binding, while the other fields
			// go in as they stand.
			Parameters.Add(base.GetValidDateTime(_Fim));
			Parameters.Add(_FimActive);
			Parameters.Add(base.GetValidDateTime(_Inicio));
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(_Periodicidade);
			Parameters.Add(_Preco);
			Parameters.Add(_PrecoProduto);
			Parameters.Add(_Quant);
			Parameters.Add(_QuartaManha);
			Parameters.Add(_QuartaTarde);
			Parameters.Add(_QuintaManha);
			Parameters.Add(_QuintaTarde);
			Parameters.Add(_refAnoLectivo);
			Parameters.Add(_refFamilia);
			Parameters.Add(_refProduto);
			Parameters.Add(_refUtilizador);
			Parameters.Add(_SegundaManha);
			Parameters.Add(_SegundaTarde);
			Parameters.Add(_SextaManha);
			Parameters.Add(_SextaTarde);
			Parameters.Add(_TercaManha);
			Parameters.Add(_TercaTarde);
			Parameters.Add(_Tipo);
			// The last insert value is the current user from the database object, matching "USR"
			// at the end of FillProperties.
			Parameters.Add(base.Database.GetUSR());
		}
		
		/// <summary>
		/// Same 26 values in the same order as the insert, followed by one more.
		/// </summary>
		protected override void FillParametersUpdate(System.Collections.Generic.List<Object> Parameters)
		{
			Parameters.Add(((Int32)deleted));
			Parameters.Add(_Descricao);
			Parameters.Add(base.GetValidDateTime(_Fim));
			Parameters.Add(_FimActive);
			Parameters.Add(base.GetValidDateTime(_Inicio));
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(_Periodicidade);
			Parameters.Add(_Preco);
			Parameters.Add(_PrecoProduto);
			Parameters.Add(_Quant);
			Parameters.Add(_QuartaManha);
			Parameters.Add(_QuartaTarde);
			Parameters.Add(_QuintaManha);
			Parameters.Add(_QuintaTarde);
			Parameters.Add(_refAnoLectivo);
			Parameters.Add(_refFamilia);
			Parameters.Add(_refProduto);
			Parameters.Add(_refUtilizador);
			Parameters.Add(_SegundaManha);
			Parameters.Add(_SegundaTarde);
			Parameters.Add(_SextaManha);
			Parameters.Add(_SextaTarde);
			Parameters.Add(_TercaManha);
			Parameters.Add(_TercaTarde);
			Parameters.Add(_Tipo);
			Parameters.Add(base.Database.GetUSR());
			// ID comes last, after all the column values, so it lines up with the 27th parameter
			// the base class expects for the update.
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Reads by ordinal, so the select must return columns in exactly this order. Ordinals 0 to
		/// 24 follow FillProperties. UPD then takes 25, pushing USR to 26 and ID to 27. The method
		/// returns true whatever it reads.
		/// </summary>
		protected override Boolean InitFromReader(IMioDataReader dr)
		{
			// The stored Int32 is cast straight to Deleteds without checking it is a defined
			// member.
			_deleted = (Deleteds)dr.GetInt32(0);
			_Descricao = dr.GetString(1);
			_Fim = dr.GetDateTime(2);;
			_FimActive = dr.GetBoolean(3);
			_Inicio = dr.GetDateTime(4);;
			_PC = dr.GetInt64(5);
			_Periodicidade = dr.GetInt32(6);
			_Preco = dr.GetDecimal(7);
			_PrecoProduto = dr.GetBoolean(8);
			_Quant = dr.GetDouble(9);
			_QuartaManha = dr.GetBoolean(10);
			_QuartaTarde = dr.GetBoolean(11);
			_QuintaManha = dr.GetBoolean(12);
			_QuintaTarde = dr.GetBoolean(13);
			_refAnoLectivo = dr.GetInt64(14);
			_refFamilia = dr.GetInt64(15);
			_refProduto = dr.GetInt64(16);
			_refUtilizador = dr.GetInt64(17);
			_SegundaManha = dr.GetBoolean(18);
			_SegundaTarde = dr.GetBoolean(19);
			_SextaManha = dr.GetBoolean(20);
			_SextaTarde = dr.GetBoolean(21);
			_TercaManha = dr.GetBoolean(22);
			_TercaTarde = dr.GetBoolean(23);
			_Tipo = dr.GetInt32(24);
			// UPD sits alphabetically between Tipo and USR, which is why it shifts the last two
			// ordinals compared with FillProperties.
			_UPD = dr.GetDateTime(25);;
			_USR = dr.GetInt64(26);
			// ID is read last, matching its trailing position in the update parameters.
			_ID = dr.GetInt64(27);
			return true;
		}
		
		/// <summary>
		/// Column names in the order the parameter lists follow. ID is kept out of this list, and
		/// UPD is left out as well.
		/// </summary>
		protected override void FillProperties(System.Collections.Generic.List<String> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Descricao");
			propriedades.Add("Fim");
			propriedades.Add("FimActive");
			propriedades.Add("Inicio");
			propriedades.Add("PC");
			propriedades.Add("Periodicidade");
			propriedades.Add("Preco");
			propriedades.Add("PrecoProduto");
			propriedades.Add("Quant");
			propriedades.Add("QuartaManha");
			propriedades.Add("QuartaTarde");
			propriedades.Add("QuintaManha");
			propriedades.Add("QuintaTarde");
			propriedades.Add("refAnoLectivo");
			propriedades.Add("refFamilia");
			propriedades.Add("refProduto");
			propriedades.Add("refUtilizador");
			propriedades.Add("SegundaManha");
			propriedades.Add("SegundaTarde");
			propriedades.Add("SextaManha");
			propriedades.Add("SextaTarde");
			propriedades.Add("TercaManha");
			propriedades.Add("TercaTarde");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// One CLR type per FillProperties entry at the same index. For example, index 9 is Quant
		/// as Double and index 24 is Tipo as Int32; a mismatch would pair a column with the wrong
		/// type.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Decimal));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int32));
			// Last entry pairs with "USR", closing the 26-item list.
			tipos.Add(typeof(Int64));
		}
	}
}
