/*
 * Maps a delivery record tied to both a pending sale and a sale, with a date, a quantity and an
 * Int32 status, and exposes three list queries. Data sorts before deleted, so every ordered list
 * here starts with the date rather than the deleted flag, and the reader starts at ordinal 0 with
 * Data. Insert sends eight values, and update sends the same eight plus ID. PC and USR come from
 * the Database at write time, and UPD is only read.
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
	public abstract class tblVendaPendenteEntregaBUS : DBEntityBase<Sige3Database> {

		public tblVendaPendenteEntregaBUS(Sige3Database Database)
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
		/// Both references, refVendaPendenteBUS and refVendaBUS, are written as raw longs, not
		/// through SetReference.
		/// </summary>
		private long _refVendaPendenteBUS = 0; 
		public virtual long refVendaPendenteBUS {
			get {return _refVendaPendenteBUS;}
			set {_refVendaPendenteBUS = value;}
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

		/// <summary>
		/// Status is an Int32 at index 6 in FillTypes. No code here limits its range.
		/// </summary>
		private Int32 _Status = 0; 
		public virtual Int32 Status {
			get {return _Status;}
			set {_Status = value;}
		}

		private long _refVendaBUS = 0; 
		public virtual long refVendaBUS {
			get {return _refVendaBUS;}
			set {_refVendaBUS = value;}
		}

		#endregion

		/// <summary>
		/// Index 0 is Data and index 1 is deleted, matching FillProperties and FillTypes (DateTime,
		/// then Int32). Swapping them in only one list would pair values with the wrong names and
		/// types.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) {
			Parameters.Add(GetValidDateTime(_Data));
				Parameters.Add((Int32)deleted);
				Parameters.Add(Database.GetPC());
				Parameters.Add(_Quant);
				Parameters.Add(_refVendaBUS);
				Parameters.Add(_refVendaPendenteBUS);
				Parameters.Add(_Status);
				Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add(GetValidDateTime(_Data));
				Parameters.Add((Int32)deleted);
				Parameters.Add(Database.GetPC());
				Parameters.Add(_Quant);
				Parameters.Add(_refVendaBUS);
				Parameters.Add(_refVendaPendenteBUS);
				Parameters.Add(_Status);
				Parameters.Add(Database.GetUSR());
				// ID is appended last, making nine parameters.
				Parameters.Add(ID);
			}

		/// <summary>
		/// Ten fixed ordinals: Data 0, deleted 1, ID 2, PC 3, Quant 4, refVendaBUS 5,
		/// refVendaPendenteBUS 6, Status 7, UPD 8, USR 9. Always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_Quant = dr.GetDouble(4);
			_refVendaBUS = dr.GetInt64(5);
			_refVendaPendenteBUS = dr.GetInt64(6);
			_Status = dr.GetInt32(7);
			_UPD = dr.GetDateTime(8);
			_USR = dr.GetInt64(9);
			return true;
		 }

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("Quant");
			propriedades.Add("refVendaBUS");
			propriedades.Add("refVendaPendenteBUS");
			propriedades.Add("Status");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
		}


	} 



	[Serializable]
	public abstract class tblVendaPendenteEntregaBUSList<T>: DBEntityListBase<T, Sige3Database> where T : tblVendaPendenteEntregaBUS {
		public tblVendaPendenteEntregaBUSList(Sige3Database Database) : base (Database) { }

		#region Métodos SP Auto Referenciados

		/// <summary>
		/// Takes no arguments, so only the procedure name is passed.
		/// </summary>
		public void SelectRowAll1()
		{
			
			LoadFromSP("tblVendaPendenteEntregaBUS_clist_SelectRowAll1"	);


		}

		public void SelectRowByVenda(long ID)
		{
			
			LoadFromSP("tblVendaPendenteEntregaBUS_clist_SelectRowByVenda", ID	);


		}

		public void SelectRowByVendaPendente(long ID)
		{
			
			LoadFromSP("tblVendaPendenteEntregaBUS_clist_SelectRowByVendaPendente", ID	);


		}
		#endregion	
	}


}
