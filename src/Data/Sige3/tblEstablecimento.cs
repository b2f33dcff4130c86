/*
 * Maps one establishment record between the Sige3Database and typed fields, and loads lists of
 * such records through stored procedures. Saving goes through FillParametersInsert and
 * FillParametersUpdate, which emit values in one fixed positional order. FillProperties repeats
 * that order name for name and FillTypes type for type, so all three must be edited together.
 * Loading goes through InitFromReader, which takes columns by ordinal in the same alphabetical
 * order but with ID and UPD slotted in. The PC and USR values written come from the database
 * object rather than the fields, and UPD is read but never written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using System.Text;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Abstract, so callers work with a concrete subclass; the Database given to the constructor is
	/// the one asked for GetPC and GetUSR when the record is saved.
	/// </summary>
	[Serializable()]
	public abstract class tblEstablecimento : DBEntityBase<Sige3Database>
	{
		public tblEstablecimento(Sige3Database Database) : base(Database) 
		{
		}
		
		override public long ID 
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
		private long _ID = 0;
		
		virtual public string Nome 
		{
			get
			{
				return _Nome;
			}
			set
			{
				_Nome = value;
			}
		}
		private string _Nome = "";
		
		override public Deleteds deleted 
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
		private Deleteds _deleted = Deleteds.NotDeleted;
		
		virtual public DateTime UPD 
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
		/// <summary>
		/// Stays at 1 January 1800 until InitFromReader fills it; neither parameter list sends UPD,
		/// so assigning it here is not saved by these methods.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		
		virtual public long USR 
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
		private long _USR = 0;
		
		/// <summary>
		/// Setting PC or USR changes only the in-memory copy: both save methods put
		/// Database.GetPC() and Database.GetUSR() in those slots instead of these fields.
		/// </summary>
		virtual public long PC 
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
		private long _PC = 0;
		
		virtual public string ServerName 
		{
			get
			{
				return _ServerName;
			}
			set
			{
				_ServerName = value;
			}
		}
		private string _ServerName = "";
		
		virtual public int Numero 
		{
			get
			{
				return _Numero;
			}
			set
			{
				_Numero = value;
			}
		}
		private int _Numero = 0;
		
		virtual public int IDMISI 
		{
			get
			{
				return _IDMISI;
			}
			set
			{
				_IDMISI = value;
			}
		}
		private int _IDMISI = 0;
		
		virtual public long refRefeitorioDefault 
		{
			get
			{
				return _refRefeitorioDefault;
			}
			set
			{
				_refRefeitorioDefault = value;
			}
		}
		private long _refRefeitorioDefault = 0;
		
		virtual public string Localidade 
		{
			get
			{
				return _Localidade;
			}
			set
			{
				_Localidade = value;
			}
		}
		private string _Localidade = "";
		
		virtual public string Morada 
		{
			get
			{
				return _Morada;
			}
			set
			{
				_Morada = value;
			}
		}
		private string _Morada = "";
		
		virtual public string CodigoPostal 
		{
			get
			{
				return _CodigoPostal;
			}
			set
			{
				_CodigoPostal = value;
			}
		}
		private string _CodigoPostal = "";
		
		virtual public string CodigoPostalExtensao 
		{
			get
			{
				return _CodigoPostalExtensao;
			}
			set
			{
				_CodigoPostalExtensao = value;
			}
		}
		private string _CodigoPostalExtensao = "";
		
		virtual public string CodigoPostalDesignacao 
		{
			get
			{
				return _CodigoPostalDesignacao;
			}
			set
			{
				_CodigoPostalDesignacao = value;
			}
		}
		private string _CodigoPostalDesignacao = "";
		
		/// <summary>
		/// Kept as text, so it is read with GetString and written without GetValidDateTime, unlike
		/// the DateTime fields in the other tables here.
		/// </summary>
		virtual public string DataCriacao 
		{
			get
			{
				return _DataCriacao;
			}
			set
			{
				_DataCriacao = value;
			}
		}
		private string _DataCriacao = "";
		
		virtual public string Telefone 
		{
			get
			{
				return _Telefone;
			}
			set
			{
				_Telefone = value;
			}
		}
		private string _Telefone = "";
		
		virtual public long refAgrupamento 
		{
			get
			{
				return _refAgrupamento;
			}
			set
			{
				_refAgrupamento = value;
			}
		}
		private long _refAgrupamento = 0;
		
		virtual public string Contacto 
		{
			get
			{
				return _Contacto;
			}
			set
			{
				_Contacto = value;
			}
		}
		private string _Contacto = "";
		
		virtual public string Email 
		{
			get
			{
				return _Email;
			}
			set
			{
				_Email = value;
			}
		}
		private string _Email = "";
		
		virtual public string URL 
		{
			get
			{
				return _URL;
			}
			set
			{
				_URL = value;
			}
		}
		private string _URL = "";
		


		#region Methods
		/// <summary>
		/// Builds the 19 insert values in alphabetical column order, leaving out ID and UPD. Entry
		/// i here must match entry i of FillProperties and FillTypes; for example, entry 5 is
		/// deleted with type int.
		/// </summary>
		override protected void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_CodigoPostal);
			Parameters.Add(_CodigoPostalDesignacao);
			Parameters.Add(_CodigoPostalExtensao);
			Parameters.Add(_Contacto);
			Parameters.Add(_DataCriacao);
			// The enum goes out as its integer value, matching the typeof(int) slot in FillTypes
			// and the GetInt32 cast back in InitFromReader.
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Email);
			Parameters.Add(_IDMISI);
			Parameters.Add(_Localidade);
			Parameters.Add(_Morada);
			Parameters.Add(_Nome);
			Parameters.Add(_Numero);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refAgrupamento);
			Parameters.Add(_refRefeitorioDefault);
			Parameters.Add(_ServerName);
			Parameters.Add(_Telefone);
			Parameters.Add(_URL);
			Parameters.Add(this.Database.GetUSR());
		}

		/// <summary>
		/// Sends the same 19 values in the same order as the insert, then appends the row ID as a
		/// 20th value. Entries 0 to 18 therefore still line up with FillProperties, and the key
		/// always comes last.
		/// </summary>
		override protected void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_CodigoPostal);
			Parameters.Add(_CodigoPostalDesignacao);
			Parameters.Add(_CodigoPostalExtensao);
			Parameters.Add(_Contacto);
			Parameters.Add(_DataCriacao);
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Email);
			Parameters.Add(_IDMISI);
			Parameters.Add(_Localidade);
			Parameters.Add(_Morada);
			Parameters.Add(_Nome);
			Parameters.Add(_Numero);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refAgrupamento);
			Parameters.Add(_refRefeitorioDefault);
			Parameters.Add(_ServerName);
			Parameters.Add(_Telefone);
			Parameters.Add(_URL);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add((long)this.ID);
		}

		/// <summary>
		/// Expects 21 columns: the 19 written ones plus ID at ordinal 7 and UPD at 18, each in its
		/// alphabetical place. The procedure's column order must match these ordinals exactly,
		/// since nothing here looks columns up by name. Always returns true.
		/// </summary>
		override protected bool InitFromReader(IMioDataReader dr)
		{
			_CodigoPostal = dr.GetString(0);
			_CodigoPostalDesignacao = dr.GetString(1);
			_CodigoPostalExtensao = dr.GetString(2);
			_Contacto = dr.GetString(3);
			_DataCriacao = dr.GetString(4);
			this._deleted = (Deleteds)dr.GetInt32(5);
			_Email = dr.GetString(6);
			_ID = dr.GetInt64(7);
			_IDMISI = dr.GetInt32(8);
			_Localidade = dr.GetString(9);
			_Morada = dr.GetString(10);
			_Nome = dr.GetString(11);
			_Numero = dr.GetInt32(12);
			_PC = dr.GetInt64(13);
			_refAgrupamento = dr.GetInt64(14);
			_refRefeitorioDefault = dr.GetInt64(15);
			_ServerName = dr.GetString(16);
			_Telefone = dr.GetString(17);
			_UPD = dr.GetDateTime(18);
			_URL = dr.GetString(19);
			_USR = dr.GetInt64(20);
			return true;
		}
		
		/// <summary>
		/// Lists names in the same order as FillParametersInsert. PC and USR appear here even
		/// though their values come from the database object.
		/// </summary>
		override protected void FillProperties(List<string> propriedades)
		{
			propriedades.Add("CodigoPostal");
			propriedades.Add("CodigoPostalDesignacao");
			propriedades.Add("CodigoPostalExtensao");
			propriedades.Add("Contacto");
			propriedades.Add("DataCriacao");
			propriedades.Add("deleted");
			propriedades.Add("Email");
			propriedades.Add("IDMISI");
			propriedades.Add("Localidade");
			propriedades.Add("Morada");
			propriedades.Add("Nome");
			propriedades.Add("Numero");
			propriedades.Add("PC");
			propriedades.Add("refAgrupamento");
			propriedades.Add("refRefeitorioDefault");
			propriedades.Add("ServerName");
			propriedades.Add("Telefone");
			propriedades.Add("URL");
			propriedades.Add("USR");
		}
		/// <summary>
		/// Gives one type per name in FillProperties, 19 in all; deleted is typeof(int) because it
		/// is sent as a cast enum.
		/// </summary>
		override protected void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}
		#endregion
		
	}

	/// <summary>
	/// Holds a typed list whose loaders each hand one stored procedure name and its positional
	/// arguments to LoadFromSP.
	/// </summary>
	[Serializable()]
	public abstract class tblEstablecimentoList<T> : DBEntityListBase<T, Sige3Database> where T: tblEstablecimento
	{
		public tblEstablecimentoList(Sige3Database Database) : base(Database) 
		{
		}
		
		/// <summary>
		/// Passes IDMISI as the procedure's only argument, typed int like the IDMISI field.
		/// </summary>
		public void SelectByIDMISI(int IDMISI)
		{
			LoadFromSP("tblEstablecimento_clist_SelectByIDMISI", IDMISI);
		}
	}
}
