/*
 * Maps a pending sales row and offers seven fixed stored-procedure queries through its list class.
 * The row holds a quantity, start and end dates with activity flags, a tolerance, and user, zone
 * and document-line references. InitFromReader fills all fifteen fields by column position.
 * FillParametersInsert and FillParametersUpdate build ordered value lists that match
 * FillProperties and FillTypes entry for entry, in alphabetical property order with deleted first
 * and USR last. ID is appended only on update, UPD is never written, and PC and USR are taken from
 * the Database at write time.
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
	public abstract class tblVendaPendenteBUS : DBEntityBase<Sige3Database> {

		public tblVendaPendenteBUS(Sige3Database Database)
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
		/// Inicio and Fim each pair with a flag, InicioActivo and FimActivo. The dates default to 1
		/// Jan 1800 and the flags to false, and no code here ties a flag to its date.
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

		/// <summary>
		/// QuantInfinta is saved as its own Boolean column next to Quant, and no code here changes
		/// Quant because of it.
		/// </summary>
		private bool _QuantInfinta = false; 
		public virtual bool QuantInfinta {
			get {return _QuantInfinta;}
			set {_QuantInfinta = value;}
		}

		private long _refUtilizador = 0; 
		public virtual long refUtilizador {
			get {return _refUtilizador;}
			set {_refUtilizador = value;}
		}

		/// <summary>
		/// Tolerancia is, besides deleted, the only Int32 in the write lists, so its FillTypes
		/// entry at index 11 is Int32 rather than Int64.
		/// </summary>
		private Int32 _Tolerancia = 0; 
		public virtual Int32 Tolerancia {
			get {return _Tolerancia;}
			set {_Tolerancia = value;}
		}

		private long _refBusZona = 0; 
		public virtual long refBusZona {
			get {return _refBusZona;}
			set {_refBusZona = value;}
		}

		#endregion

		/// <summary>
		/// Thirteen values whose positions must agree with FillProperties and FillTypes. For
		/// example, index 6 is Quant in the names list and Double in the types list. PC and USR
		/// come from the Database, and the two dates go through GetValidDateTime.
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
				Parameters.Add(_refBusZona);
				Parameters.Add(_refDocumentoLinha);
				Parameters.Add(_refUtilizador);
				Parameters.Add(_Tolerancia);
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
				Parameters.Add(_refBusZona);
				Parameters.Add(_refDocumentoLinha);
				Parameters.Add(_refUtilizador);
				Parameters.Add(_Tolerancia);
				Parameters.Add(Database.GetUSR());
				// ID is the fourteenth parameter, after every column value.
				Parameters.Add(ID);
			}

		/// <summary>
		/// Column ordinals 0 to 14 are fixed, in alphabetical column order. ID at 3 and UPD at 13
		/// are absent from the write lists, so reader positions and parameter positions diverge
		/// from index 3 on: ordinal 3 is ID, but parameter 3 is Inicio. Always returns true.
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
			_refBusZona = dr.GetInt64(9);
			_refDocumentoLinha = dr.GetInt64(10);
			_refUtilizador = dr.GetInt64(11);
			_Tolerancia = dr.GetInt32(12);
			_UPD = dr.GetDateTime(13);
			_USR = dr.GetInt64(14);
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
			propriedades.Add("refBusZona");
			propriedades.Add("refDocumentoLinha");
			propriedades.Add("refUtilizador");
			propriedades.Add("Tolerancia");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Thirteen entries, one per name in FillProperties. The three Boolean entries sit at
		/// indexes 2, 4 and 7, beside Fim, Inicio and Quant.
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
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
		}


	} 



	/// <summary>
	/// Each query method passes a fixed procedure name and its own arguments, in declared order, to
	/// LoadFromSP. SelectRowByUtilizadorRedirect takes the same four argument types, in the same
	/// order, as tblVendaBUSList.SelectByRedirect.
	/// </summary>
	[Serializable]
	public abstract class tblVendaPendenteBUSList<T>: DBEntityListBase<T, Sige3Database> where T : tblVendaPendenteBUS {
		public tblVendaPendenteBUSList(Sige3Database Database) : base (Database) { }

		#region Métodos SP Auto Referenciados

		public void SelectRowByDocumento(long linhaid)
		{
			
			LoadFromSP("tblVendaPendenteBUS_clist_SelectRowByDocumento", linhaid	);


		}

		public void SelectRowByUtilizador(long Utilizador)
		{
			
			LoadFromSP("tblVendaPendenteBUS_clist_SelectRowByUtilizador", Utilizador	);


		}
		public void SelectRowByUtilizadorComprada(long Utilizador)
		{
			
			LoadFromSP("tblVendaPendenteBUS_clist_SelectRowByUtilizadorComprada", Utilizador	);


		}
		public void SelectRowByUtilizadorData(long Utilizador, DateTime data)
		{
			
			LoadFromSP("tblVendaPendenteBUS_clist_SelectRowByUtilizadorData", Utilizador, data	);


		}

		/// <summary>
		/// Three long arguments in the order user, product, period.
		/// </summary>
		public void SelectRowByUtilizadorProdutoPeriodo(long utilizadorid, long produtoid, long periodoid)
		{
			
			LoadFromSP("tblVendaPendenteBUS_clist_SelectRowByUtilizadorProdutoPeriodo", utilizadorid, produtoid, periodoid	);


		}

		public void SelectRowByUtilizadorProdutoTipo(long Utilizador, Int32 Tipo)
		{
			
			LoadFromSP("tblVendaPendenteBUS_clist_SelectRowByUtilizadorProdutoTipo", Utilizador, Tipo	);


		}

		public void SelectRowByUtilizadorRedirect(long utilizadorid, long zonaid, DateTime datai, DateTime dataf)
		{
			
			LoadFromSP("tblVendaPendenteBUS_clist_SelectRowByUtilizadorRedirect", utilizadorid, zonaid, datai, dataf	);


		}
		#endregion	
	}


}
