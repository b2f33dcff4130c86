/*
 * Maps one sales row to an entity and back. Property fields hold the row, and InitFromReader fills
 * them from a reader by column position. The two FillParameters methods and the name and type
 * lists describe the writable columns, all in one shared order. The list class runs two fixed
 * stored procedures with the caller's arguments. On insert or update, PC and USR come from the
 * Database rather than from this instance's fields, and UPD is only read, never written.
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
	public abstract class tblVendaBUS : DBEntityBase<Sige3Database> {

		public tblVendaBUS(Sige3Database Database)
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

		/// <summary>
		/// Dates start at 1 Jan 1800, not DateTime.MinValue, and Dia is passed through
		/// GetValidDateTime on every write instead of being sent as is.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1); 
		public virtual DateTime UPD {
			get {return _UPD;}
			set {_UPD = value;}
		}

		/// <summary>
		/// USR and PC are set only by InitFromReader or by callers. Both write builders take
		/// Database.GetUSR() and Database.GetPC() instead, so setting these properties does not
		/// change what is saved.
		/// </summary>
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

		private double _Quant = 0; 
		public virtual double Quant {
			get {return _Quant;}
			set {_Quant = value;}
		}

		private DateTime _Dia = new DateTime(1800, 1, 1); 
		public virtual DateTime Dia {
			get {return _Dia;}
			set {_Dia = value;}
		}

		private long _refUtilizador = 0; 
		public virtual long refUtilizador {
			get {return _refUtilizador;}
			set {_refUtilizador = value;}
		}

		private long _refBusZona = 0; 
		public virtual long refBusZona {
			get {return _refBusZona;}
			set {_refBusZona = value;}
		}

		#endregion

		/// <summary>
		/// Adds seven values in the same order as FillProperties and FillTypes: deleted as Int32,
		/// Dia, PC, Quant, refBusZona, refUtilizador, USR. Adding or moving a column means changing
		/// all three lists, and the update list, together.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) {
			Parameters.Add((Int32)deleted);
				Parameters.Add(GetValidDateTime(_Dia));
				Parameters.Add(Database.GetPC());
				Parameters.Add(_Quant);
				Parameters.Add(_refBusZona);
				Parameters.Add(_refUtilizador);
				Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add((Int32)deleted);
				Parameters.Add(GetValidDateTime(_Dia));
				Parameters.Add(Database.GetPC());
				Parameters.Add(_Quant);
				Parameters.Add(_refBusZona);
				Parameters.Add(_refUtilizador);
				Parameters.Add(Database.GetUSR());
				// ID goes last, after the seven column values, so update carries eight parameters
				// to insert's seven.
				Parameters.Add(ID);
			}

		/// <summary>
		/// Reads by fixed ordinal, in alphabetical column order: 0 deleted, 1 Dia, 2 ID, 3 PC, 4
		/// Quant, 5 refBusZona, 6 refUtilizador, 7 UPD, 8 USR. The result set must return these
		/// nine columns in this order, and the method always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			_deleted = (Deleteds)dr.GetInt32(0);
			_Dia = dr.GetDateTime(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_Quant = dr.GetDouble(4);
			_refBusZona = dr.GetInt64(5);
			_refUtilizador = dr.GetInt64(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			return true;
		 }

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("deleted");
			propriedades.Add("Dia");
			propriedades.Add("PC");
			propriedades.Add("Quant");
			propriedades.Add("refBusZona");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Double));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}


	} 



	[Serializable]
	public abstract class tblVendaBUSList<T>: DBEntityListBase<T, Sige3Database> where T : tblVendaBUS {
		public tblVendaBUSList(Sige3Database Database) : base (Database) { }

		#region Métodos SP Auto Referenciados


		/// <summary>
		/// Passes the four arguments to LoadFromSP in this order: utilizadorid, zonaid, datai,
		/// dataf.
		/// </summary>
		public void SelectByRedirect(long utilizadorid, long zonaid, DateTime datai, DateTime dataf)
		{
			
			LoadFromSP("tblVendaBUS_clist_SelectByRedirect", utilizadorid, zonaid, datai, dataf	);


		}

		public void SelectRowByUtilizador(long utilizador)
		{
			
			LoadFromSP("tblVendaBUS_clist_SelectRowByUtilizador", utilizador	);


		}

		
		#endregion
	}


}
