/*
 * Maps a destSaldo row of the Sige3 database, holding a plan reference and a decimal balance, to
 * an entity and back. Its list type loads rows for one conta through a stored procedure. Five
 * values are written in alphabetical order, with PC and USR read from the database object. Seven
 * columns are read back by ordinal, including ID and UPD.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 {
	[Serializable()]
	public abstract class destSaldo: DBEntityBase<Sige3Database> {
		
		private Int64 _ID= 0;
		private Deleteds _deleted= QuabeLor.Data.Deleteds.NotDeleted;
		private DateTime _UPD= new DateTime(1800,1,1);
		private Int64 _PC= 0;
		private Int64 _USR= 0;
		private Int64 _refPlano= 0;
		/// <summary>
		/// saldo starts at 0 on a new entity and is held as a Decimal throughout.
		/// </summary>
		private Decimal _saldo= 0;
		
		public destSaldo(Sige3Database Database): base(Database){}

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
		
		public virtual Int64 refPlano {
			get{ return _refPlano; }
			set{ _refPlano= value; }
		}
		
		public virtual Decimal saldo {
			get{ return _saldo; }
			set{ _saldo= value; }
		}


		#region DBOBject Implements Methods

		/// <summary>
		/// Builds five values that line up with FillProperties and FillTypes; refPlano and saldo
		/// sit at 2 and 3 between PC and USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters){
			Parameters.Add((Int32) deleted);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(_refPlano);
			Parameters.Add(_saldo);
			Parameters.Add(base.Database.GetUSR());
		}
		
		/// <summary>
		/// Adds ID after the five insert values, at index 5.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters){
			Parameters.Add((Int32) deleted);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(_refPlano);
			Parameters.Add(_saldo);
			Parameters.Add(base.Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Reads columns 0 to 6 in alphabetical name order, with saldo at 4 read through
		/// GetDecimal.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr){
			_deleted= (QuabeLor.Data.Deleteds)dr.GetInt32(0);
			_ID= dr.GetInt64(1);
			_PC= dr.GetInt64(2);
			_refPlano= dr.GetInt64(3);
			_saldo= dr.GetDecimal(4);
			_UPD= dr.GetDateTime(5);
			_USR= dr.GetInt64(6);
			return true;
		}

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refPlano");
			propriedades.Add("saldo");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Decimal));
			tipos.Add(typeof(Int64));
		}
		#endregion
	} // destSaldo

	[Serializable]
	public abstract class destSaldoList<T>: DBEntityListBase<T, Sige3Database> where T: destSaldo {
		public destSaldoList(Sige3Database Database): base(Database){}
		
		/// <summary>
		/// Passes the conta id unchanged as the stored procedure's only argument.
		/// </summary>
		public void SelectRowByConta(Int64 contaid){
			LoadFromSP("destSaldo_clist_SelectRowByConta", contaid);
		}
	} // destSaldoList<T>
} // QuabeLor.Data.Sige3
