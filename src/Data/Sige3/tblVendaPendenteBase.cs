/*
 * Maps a pending sales row like tblVendaPendenteBUS but without the user, zone or tolerance
 * columns. It holds the dates, flags, quantity and a document-line reference. InitFromReader fills
 * twelve fields by column position. The insert and update builders emit ten values in the order
 * FillProperties and FillTypes list, and update adds ID last. Unlike the BUS variant,
 * refDocumentoLinha is written through SetReference rather than as the raw long. The list class
 * offers four stored-procedure queries.
 */
namespace QuabeLor.Data.Sige3 {
	using QuabeLor.Data;
	using System;
	using System.Collections.Generic;
	using System.Data;


	// Classe que presenta as operaçoes seguintes:
	//  CRUD - Actualizaçao do estado da entidade na BD
	//  Estado da instancia
	//  FillFromReader - A entidade, tal como a DAL, eh auto contida e conhece a generalidade do seu estado..
	//  Dos campos do Registo na Bd
	//  Outros campos auto referenciados para e construçao do request SQL
	//  Outros metodos auto referenciados para e construçao do request SQL.
	[Serializable]
	public abstract class tblVendaPendente : DBEntityBase<Sige3Database> {

		public tblVendaPendente(Sige3Database Database)
			: base(Database) {
		}

		#region Propriedades

		private long _ID = 0;
		public override long ID {
			get {return _ID;}
			set {_ID = value;}
		}

		private Deleteds _deleted = Deleteds.NotDeleted;
		public override Deleteds deleted {
			get {return _deleted;}
			set {_deleted = value;}
		}

		private DateTime _UPD = new DateTime(1800, 1, 1); 
		public virtual DateTime UPD {
			get {return _UPD;}
			set {_UPD = value;}
		}

		private long _USR = 0; 
		public virtual long USR {
			get {return _USR;}
			set {_USR = value;}
		}

		private long _PC = 0; 
		public virtual long PC {
			get {return _PC;}
			set {_PC = value;}
		}

		/// <summary>
		/// refDocumentoLinha is the only field here written through SetReference, yet
		/// InitFromReader reads it back as a plain Int64 from ordinal 9.
		/// </summary>
		private long _refDocumentoLinha = 0; 
		public virtual long refDocumentoLinha {
			get {return _refDocumentoLinha;}
			set {_refDocumentoLinha = value;}
		}

		private Double _Quant = 0; 
		public virtual Double Quant {
			get {return _Quant;}
			set {_Quant = value;}
		}

		/// <summary>
		/// Inicio and Fim default to 1 Jan 1800, and each is passed through GetValidDateTime before
		/// being added as a parameter.
		/// </summary>
		private DateTime _Inicio = new DateTime(1800, 1, 1); 
		public virtual DateTime Inicio {
			get {return _Inicio;}
			set {_Inicio = value;}
		}

		private bool _InicioActivo = false; 
		public virtual bool InicioActivo {
			get {return _InicioActivo;}
			set {_InicioActivo = value;}
		}

		private DateTime _Fim = new DateTime(1800, 1, 1); 
		public virtual DateTime Fim {
			get {return _Fim;}
			set {_Fim = value;}
		}

		private bool _FimActivo = false; 
		public virtual bool FimActivo {
			get {return _FimActivo;}
			set {_FimActivo = value;}
		}

		private bool _QuantInfinta = false; 
		public virtual bool QuantInfinta {
			get {return _QuantInfinta;}
			set {_QuantInfinta = value;}
		}

		#endregion

		/// <summary>
		/// Ten values: deleted, Fim, FimActivo, Inicio, InicioActivo, PC, Quant, QuantInfinta,
		/// refDocumentoLinha, USR. Index 8 is the SetReference result, typed Int64 at the same
		/// index in FillTypes.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) {
			Parameters.Add((Int32)deleted);
				Parameters.Add(GetValidDateTime(_Fim));
				Parameters.Add(_FimActivo);
				Parameters.Add(GetValidDateTime(_Inicio));
				Parameters.Add(_InicioActivo);
				Parameters.Add(Database.GetPC());
				Parameters.Add(_Quant);
				Parameters.Add(_QuantInfinta);
				Parameters.Add(SetReference(_refDocumentoLinha));
				Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add((Int32)deleted);
				Parameters.Add(GetValidDateTime(_Fim));
				Parameters.Add(_FimActivo);
				Parameters.Add(GetValidDateTime(_Inicio));
				Parameters.Add(_InicioActivo);
				Parameters.Add(Database.GetPC());
				Parameters.Add(_Quant);
				Parameters.Add(_QuantInfinta);
				Parameters.Add(SetReference(_refDocumentoLinha));
				Parameters.Add(Database.GetUSR());
				// Appending ID makes eleven parameters, one more than insert.
				Parameters.Add(ID);
			}

		/// <summary>
		/// Ordinals 0 to 11 follow alphabetical column order. ID at 3 and UPD at 10 are read here
		/// but never written. Always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			_deleted = (Deleteds)dr.GetInt32(0);
			_Fim = dr.GetDateTime(1);
			_FimActivo = dr.GetBoolean(2);
			_ID = dr.GetInt64(3);
			_Inicio = dr.GetDateTime(4);
			_InicioActivo = dr.GetBoolean(5);
			_PC = dr.GetInt64(6);
			_Quant = dr.GetDouble(7);
			_QuantInfinta = dr.GetBoolean(8);
			_refDocumentoLinha = dr.GetInt64(9);
			_UPD = dr.GetDateTime(10);
			_USR = dr.GetInt64(11);
			return true;
		 }

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("deleted");
			propriedades.Add("Fim");
			propriedades.Add("FimActivo");
			propriedades.Add("Inicio");
			propriedades.Add("InicioActivo");
			propriedades.Add("PC");
			propriedades.Add("Quant");
			propriedades.Add("QuantInfinta");
			propriedades.Add("refDocumentoLinha");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Ten entries, one per FillProperties name. The last two Int64 entries belong to
		/// refDocumentoLinha and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}


	} 



	[Serializable]
	public abstract class tblVendaPendenteList<T>: DBEntityListBase<T, Sige3Database> where T : tblVendaPendente {
		public tblVendaPendenteList(Sige3Database Database) : base (Database) { }

		#region Métodos SP Auto Referenciados

		/// <summary>
		/// Unlike the other three queries, this procedure name has no clist segment. It passes one
		/// long.
		/// </summary>
		public void SelectByrefDocumentoLinha(long refDocumentoLinha)
		{
			
			LoadFromSP("tblVendaPendente_SelectByrefDocumentoLinha", refDocumentoLinha	);


		}

		public void SelectRowByUtilizador(long Utilizador)
		{
			
			LoadFromSP("tblVendaPendente_clist_SelectRowByUtilizador", Utilizador	);


		}
		public void SelectRowByUtilizadorData(long Utilizador, DateTime data)
		{
			
			LoadFromSP("tblVendaPendente_clist_SelectRowByUtilizadorData", Utilizador, data	);


		}
		public void SelectRowByUtilizadorProdutoTipo(long Utilizador, Int32 Tipo)
		{
			
			LoadFromSP("tblVendaPendente_clist_SelectRowByUtilizadorProdutoTipo", Utilizador, Tipo	);


		}
		#endregion	
	}


}
