/*
 * Maps a delivery record tied to one pending sale, holding a date, a quantity and a status, and
 * offers three list queries. Writes follow the same Data-then-deleted order as the BUS delivery
 * entity, but refVendaPendente goes through SetReference. ID can be read or set through two
 * properties that share one field. InitFromReader expects ID as the last column, at ordinal 8,
 * rather than in its alphabetical place.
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
	public abstract class tblVendaPendenteEntrega : DBEntityBase<Sige3Database> {

		public tblVendaPendenteEntrega(Sige3Database Database)
			: base(Database) {
		}

		#region Propriedades

		private long _ID = 0;
		public override long ID {
			get {return _ID;}
			set {_ID = value;}
		}
		/// <summary>
		/// Shares _ID with ID, so assigning either changes both. It is not virtual and is not in
		/// the write lists.
		/// </summary>
		public long VendaPendenteEntregaID {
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

		private long _refVendaPendente = 0; 
		public virtual long refVendaPendente {
			get {return _refVendaPendente;}
			set {_refVendaPendente = value;}
		}

		private DateTime _Data = new DateTime(1800, 1, 1); 
		public virtual DateTime Data {
			get {return _Data;}
			set {_Data = value;}
		}

		private Double _Quant = 0; 
		public virtual Double Quant {
			get {return _Quant;}
			set {_Quant = value;}
		}

		private Int32 _Status = 0; 
		public virtual Int32 Status {
			get {return _Status;}
			set {_Status = value;}
		}

		#endregion

		/// <summary>
		/// Seven values: Data, deleted, PC, Quant, SetReference(refVendaPendente), Status, USR.
		/// Position 4 matches the Int64 at index 4 in FillTypes.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) {
			Parameters.Add(GetValidDateTime(_Data));
				Parameters.Add((Int32)deleted);
				Parameters.Add(Database.GetPC());
				Parameters.Add(_Quant);
				Parameters.Add(SetReference(_refVendaPendente));
				Parameters.Add(_Status);
				Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add(GetValidDateTime(_Data));
				Parameters.Add((Int32)deleted);
				Parameters.Add(Database.GetPC());
				Parameters.Add(_Quant);
				Parameters.Add(SetReference(_refVendaPendente));
				Parameters.Add(_Status);
				Parameters.Add(Database.GetUSR());
				// ID follows the seven column values, as the eighth parameter.
				Parameters.Add(ID);
			}

		/// <summary>
		/// ID comes from ordinal 8, after UPD and USR. A result set that placed ID in alphabetical
		/// order would misplace every field from ordinal 2 on. Always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_PC = dr.GetInt64(2);
			_Quant = dr.GetDouble(3);
			_refVendaPendente = dr.GetInt64(4);
			_Status = dr.GetInt32(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			_ID = dr.GetInt64(8);
			return true;
		 }

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("Quant");
			propriedades.Add("refVendaPendente");
			propriedades.Add("Status");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
		}


	} 



	[Serializable]
	public abstract class tblVendaPendenteEntregaList<T>: DBEntityListBase<T, Sige3Database> where T : tblVendaPendenteEntrega {
		public tblVendaPendenteEntregaList(Sige3Database Database) : base (Database) { }

		#region Métodos SP Auto Referenciados

		#endregion	


		/// <summary>
		/// SelectRowAll1 below passes no arguments. This method and SelectRowByVendaPendente each
		/// pass one long.
		/// </summary>
		public void SelectByrefVendaPendente(long refVendaPendente)
		{
			
			LoadFromSP("tblVendaPendenteEntrega_SelectByrefVendaPendente", refVendaPendente	);


		}

		public void SelectRowAll1()
		{
			
			LoadFromSP("tblVendaPendenteEntrega_clist_SelectRowAll1"	);


		}

		public void SelectRowByVendaPendente(long ID)
		{
			
			LoadFromSP("tblVendaPendenteEntrega_clist_SelectRowByVendaPendente", ID	);


		}
	}


}
