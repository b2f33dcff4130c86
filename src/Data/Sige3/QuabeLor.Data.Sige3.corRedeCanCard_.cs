/*
 * Maps a corRedeCanCard row of the Sige3 database to an entity and back, and its list type loads
 * sets of these rows through stored procedures. Reading goes through InitFromReader by column
 * ordinal. Writing goes through FillParametersInsert and FillParametersUpdate, which emit values
 * in alphabetical property order to match FillProperties and FillTypes. On write, PC and USR come
 * from the database object, not from the entity's own fields.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 {
	[Serializable()]
	public abstract class corRedeCanCard: DBEntityBase<Sige3Database> {
		
		/// <summary>
		/// ID stays 0 on a new entity until InitFromReader sets it from column 3.
		/// </summary>
		private Int64 _ID= 0;
		/// <summary>
		/// A new entity starts as NotDeleted; the value is stored as an Int32, cast on the way out
		/// and cast back on the way in.
		/// </summary>
		private Deleteds _deleted= QuabeLor.Data.Deleteds.NotDeleted;
		private DateTime _UPD= new DateTime(1800,1,1);
		private Int64 _USR= 0;
		private Int64 _PC= 0;
		private Int64 _refRedeCan= 0;
		private Int32 _CardID= 0;
		private string _Nome= "";
		private Int32 _Modelo= 0;
		private Int32 _Modo= 0;
		private Int32 _LerNCartao= 0;
		private Boolean _AcessosMultiplos= false;
		private Int32 _Sentido= 0;
		
		public corRedeCanCard(Sige3Database Database): base(Database){}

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
		
		public virtual Int64 USR {
			get{ return _USR; }
			set{ _USR= value; }
		}
		
		public virtual Int64 PC {
			get{ return _PC; }
			set{ _PC= value; }
		}
		
		public virtual Int64 refRedeCan {
			get{ return _refRedeCan; }
			set{ _refRedeCan= value; }
		}
		
		public virtual Int32 CardID {
			get{ return _CardID; }
			set{ _CardID= value; }
		}
		
		public virtual string Nome {
			get{ return _Nome; }
			set{ _Nome= value; }
		}
		
		public virtual Int32 Modelo {
			get{ return _Modelo; }
			set{ _Modelo= value; }
		}
		
		public virtual Int32 Modo {
			get{ return _Modo; }
			set{ _Modo= value; }
		}
		
		public virtual Int32 LerNCartao {
			get{ return _LerNCartao; }
			set{ _LerNCartao= value; }
		}
		
		public virtual Boolean AcessosMultiplos {
			get{ return _AcessosMultiplos; }
			set{ _AcessosMultiplos= value; }
		}
		
		public virtual Int32 Sentido {
			get{ return _Sentido; }
			set{ _Sentido= value; }
		}


		#region DBOBject Implements Methods

		/// <summary>
		/// Builds eleven values in alphabetical property order, with the same count and order as
		/// FillProperties and FillTypes; ID and UPD are not sent. PC and USR are read from
		/// base.Database at call time, so values assigned to the PC and USR properties are not
		/// written.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters){
			Parameters.Add(_AcessosMultiplos);
			Parameters.Add(_CardID);
			Parameters.Add((Int32) deleted);
			Parameters.Add(_LerNCartao);
			Parameters.Add(_Modelo);
			Parameters.Add(_Modo);
			Parameters.Add(_Nome);
			Parameters.Add(base.Database.GetPC());
			// Of all the values, only refRedeCan goes through SetReference before it is added; the
			// rest are added as they are.
			Parameters.Add(SetReference(_refRedeCan));
			Parameters.Add(_Sentido);
			Parameters.Add(base.Database.GetUSR());
		}
		
		/// <summary>
		/// Sends the same eleven values as the insert, then ID as a twelfth parameter at index 11
		/// to identify the row.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters){
			Parameters.Add(_AcessosMultiplos);
			Parameters.Add(_CardID);
			Parameters.Add((Int32) deleted);
			Parameters.Add(_LerNCartao);
			Parameters.Add(_Modelo);
			Parameters.Add(_Modo);
			Parameters.Add(_Nome);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(SetReference(_refRedeCan));
			Parameters.Add(_Sentido);
			Parameters.Add(base.Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Reads thirteen columns by ordinal in alphabetical name order. This includes ID at 3 and
		/// UPD at 11, which the parameter lists leave out. The deleted integer in column 2 is cast
		/// back to Deleteds.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr){
			_AcessosMultiplos= dr.GetBoolean(0);
			_CardID= dr.GetInt32(1);
			_deleted= (QuabeLor.Data.Deleteds)dr.GetInt32(2);
			_ID= dr.GetInt64(3);
			_LerNCartao= dr.GetInt32(4);
			_Modelo= dr.GetInt32(5);
			_Modo= dr.GetInt32(6);
			_Nome= dr.GetString(7);
			_PC= dr.GetInt64(8);
			_refRedeCan= dr.GetInt64(9);
			_Sentido= dr.GetInt32(10);
			_UPD= dr.GetDateTime(11);
			_USR= dr.GetInt64(12);
			return true;
		}

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("AcessosMultiplos");
			propriedades.Add("CardID");
			propriedades.Add("deleted");
			propriedades.Add("LerNCartao");
			propriedades.Add("Modelo");
			propriedades.Add("Modo");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refRedeCan");
			propriedades.Add("Sentido");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Each position gives the type of the property at the same position in FillProperties. For
		/// example, index 2, deleted, is Int32 because it is sent as an integer.
		/// </summary>
		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
		}
		#endregion
	} // corRedeCanCard

	[Serializable]
	public abstract class corRedeCanCardList<T>: DBEntityListBase<T, Sige3Database> where T: corRedeCanCard {
		public corRedeCanCardList(Sige3Database Database): base(Database){}
		
		/// <summary>
		/// Each select method passes its single argument to the named stored procedure through
		/// LoadFromSP.
		/// </summary>
		public void SelectByrefRedeCan(Int64 refRedeCan){
			LoadFromSP("corRedeCanCard_SelectByrefRedeCan", refRedeCan);
		}
		
		public void SelectRowByModo(Int32 modo){
			LoadFromSP("corRedeCanCard_clist_SelectRowByModo", modo);
		}
		
		public void SelectRowByRedeCan(Int64 ID){
			LoadFromSP("corRedeCanCard_clist_SelectRowByRedeCan", ID);
		}
	} // corRedeCanCardList<T>
} // QuabeLor.Data.Sige3
