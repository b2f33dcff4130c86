/*
 * Maps a corRedeEthernet row of the Sige3 database, with an IP string, port, mode, name and posto
 * reference, to an entity and back. Its list type loads rows by local, mode or posto through
 * stored procedures. Values are read by column ordinal and written in alphabetical property order.
 * FillProperties and FillTypes describe the same eleven written values position by position, and
 * PC and USR are taken from the database object when parameters are built.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 {
	[Serializable()]
	public abstract class corRedeEthernet: DBEntityBase<Sige3Database> {
		
		private Int64 _ID= 0;
		private Deleteds _deleted= QuabeLor.Data.Deleteds.NotDeleted;
		private DateTime _UPD= new DateTime(1800,1,1);
		private Int64 _PC= 0;
		private Int64 _USR= 0;
		/// <summary>
		/// IP and Nome start as empty strings rather than null, so an unset entity sends empty text
		/// on insert.
		/// </summary>
		private string _IP= "";
		/// <summary>
		/// Porto is an Int32 that starts at 0; it is not checked against any range before being
		/// sent.
		/// </summary>
		private Int32 _Porto= 0;
		private Int32 _LerNCartao= 0;
		private Boolean _AcessosMultiplos= false;
		private string _Nome= "";
		private Int32 _Modo= 0;
		private Int64 _refPosto= 0;
		private Int32 _Sentido= 0;
		
		public corRedeEthernet(Sige3Database Database): base(Database){}

		public override Int64 ID {
			get{ return _ID; }
			set{ _ID= value; }
		}
		
		public override Deleteds deleted {
			get{ return _deleted; }
			set{ _deleted= value; }
		}
		
		public virtual DateTime UPD {
			get{ return _UPD; }
			set{ _UPD= value; }
		}
		
		public virtual Int64 PC {
			get{ return _PC; }
			set{ _PC= value; }
		}
		
		public virtual Int64 USR {
			get{ return _USR; }
			set{ _USR= value; }
		}
		
		public virtual string IP {
			get{ return _IP; }
			set{ _IP= value; }
		}
		
		public virtual Int32 Porto {
			get{ return _Porto; }
			set{ _Porto= value; }
		}
		
		public virtual Int32 LerNCartao {
			get{ return _LerNCartao; }
			set{ _LerNCartao= value; }
		}
		
		public virtual Boolean AcessosMultiplos {
			get{ return _AcessosMultiplos; }
			set{ _AcessosMultiplos= value; }
		}
		
		public virtual string Nome {
			get{ return _Nome; }
			set{ _Nome= value; }
		}
		
		public virtual Int32 Modo {
			get{ return _Modo; }
			set{ _Modo= value; }
		}
		
		public virtual Int64 refPosto {
			get{ return _refPosto; }
			set{ _refPosto= value; }
		}
		
		public virtual Int32 Sentido {
			get{ return _Sentido; }
			set{ _Sentido= value; }
		}


		#region DBOBject Implements Methods

		/// <summary>
		/// Builds eleven values in alphabetical property order, matching FillProperties and
		/// FillTypes index for index; ID and UPD are not sent. PC and USR come from base.Database
		/// when this runs, not from the entity's PC and USR fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters){
			Parameters.Add(_AcessosMultiplos);
			Parameters.Add((Int32) deleted);
			Parameters.Add(_IP);
			Parameters.Add(_LerNCartao);
			Parameters.Add(_Modo);
			Parameters.Add(_Nome);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(_Porto);
			Parameters.Add(_refPosto);
			Parameters.Add(_Sentido);
			Parameters.Add(base.Database.GetUSR());
		}
		
		/// <summary>
		/// Sends the insert values followed by ID as the twelfth parameter, so the stored procedure
		/// must expect ID last.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters){
			Parameters.Add(_AcessosMultiplos);
			Parameters.Add((Int32) deleted);
			Parameters.Add(_IP);
			Parameters.Add(_LerNCartao);
			Parameters.Add(_Modo);
			Parameters.Add(_Nome);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(_Porto);
			Parameters.Add(_refPosto);
			Parameters.Add(_Sentido);
			Parameters.Add(base.Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Reads thirteen columns by ordinal in alphabetical name order, with ID at 2 and UPD at
		/// 11. A result set with columns in another order would fill the wrong fields or fail on
		/// the typed getters.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr){
			_AcessosMultiplos= dr.GetBoolean(0);
			_deleted= (QuabeLor.Data.Deleteds)dr.GetInt32(1);
			_ID= dr.GetInt64(2);
			_IP= dr.GetString(3);
			_LerNCartao= dr.GetInt32(4);
			_Modo= dr.GetInt32(5);
			_Nome= dr.GetString(6);
			_PC= dr.GetInt64(7);
			_Porto= dr.GetInt32(8);
			_refPosto= dr.GetInt64(9);
			_Sentido= dr.GetInt32(10);
			_UPD= dr.GetDateTime(11);
			_USR= dr.GetInt64(12);
			return true;
		}

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("AcessosMultiplos");
			propriedades.Add("deleted");
			propriedades.Add("IP");
			propriedades.Add("LerNCartao");
			propriedades.Add("Modo");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("Porto");
			propriedades.Add("refPosto");
			propriedades.Add("Sentido");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Lines up with FillProperties, e.g. index 2 is IP with string and index 7 is Porto with
		/// Int32.
		/// </summary>
		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
		}
		#endregion
	} // corRedeEthernet

	[Serializable]
	public abstract class corRedeEthernetList<T>: DBEntityListBase<T, Sige3Database> where T: corRedeEthernet {
		public corRedeEthernetList(Sige3Database Database): base(Database){}
		
		/// <summary>
		/// Local, modo and Posto are each passed unchanged as the single stored procedure argument.
		/// </summary>
		public void SelectRowByLocal(Int64 Local){
			LoadFromSP("corRedeEthernet_clist_SelectRowByLocal", Local);
		}
		
		public void SelectRowByModo(Int32 modo){
			LoadFromSP("corRedeEthernet_clist_SelectRowByModo", modo);
		}
		
		public void SelectRowByPosto(Int64 Posto){
			LoadFromSP("corRedeEthernet_clist_SelectRowByPosto", Posto);
		}
	} // corRedeEthernetList<T>
} // QuabeLor.Data.Sige3
