/*
 * Maps a destSaldoLocal row of the Sige3 database, holding a plan reference, a decimal amount and
 * a text reason, to an entity and back. Its list type declares no select methods. Parameters are
 * sent in alphabetical property order, with PC and USR from the database object and ID appended
 * for updates. Rows are read back by column ordinal, including ID and UPD.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 {
	[Serializable()]
	public abstract class destSaldoLocal: DBEntityBase<Sige3Database> {
		
		private Int64 _ID= 0;
		private Deleteds _deleted= QuabeLor.Data.Deleteds.NotDeleted;
		private DateTime _UPD= new DateTime(1800,1,1);
		private Int64 _USR= 0;
		private Int64 _PC= 0;
		private Int64 _refplano= 0;
		/// <summary>
		/// valor is a Decimal that starts at 0, sent and read without rounding in this type.
		/// </summary>
		private Decimal _valor= 0;
		private string _motivo= "";
		
		public destSaldoLocal(Sige3Database Database): base(Database){}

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
		
		public virtual Int64 refplano {
			get{ return _refplano; }
			set{ _refplano= value; }
		}
		
		public virtual Decimal valor {
			get{ return _valor; }
			set{ _valor= value; }
		}
		
		public virtual string motivo {
			get{ return _motivo; }
			set{ _motivo= value; }
		}


		#region DBOBject Implements Methods

		/// <summary>
		/// Builds six values in alphabetical order that line up with FillProperties and FillTypes;
		/// index 5, valor, is the only Decimal.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters){
			Parameters.Add((Int32) deleted);
			Parameters.Add(_motivo);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(_refplano);
			Parameters.Add(base.Database.GetUSR());
			Parameters.Add(_valor);
		}
		
		/// <summary>
		/// Sends the insert values followed by ID at index 6.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters){
			Parameters.Add((Int32) deleted);
			Parameters.Add(_motivo);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(_refplano);
			Parameters.Add(base.Database.GetUSR());
			Parameters.Add(_valor);
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Reads eight columns by ordinal, alphabetical by name, with ID at 1, UPD at 5 and valor
		/// read as Decimal at 7.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr){
			_deleted= (QuabeLor.Data.Deleteds)dr.GetInt32(0);
			_ID= dr.GetInt64(1);
			_motivo= dr.GetString(2);
			_PC= dr.GetInt64(3);
			_refplano= dr.GetInt64(4);
			_UPD= dr.GetDateTime(5);
			_USR= dr.GetInt64(6);
			_valor= dr.GetDecimal(7);
			return true;
		}

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("deleted");
			propriedades.Add("motivo");
			propriedades.Add("PC");
			propriedades.Add("refplano");
			propriedades.Add("USR");
			propriedades.Add("valor");
		}

		/// <summary>
		/// Int64 appears three times, at index 2 for PC, index 3 for refplano and index 4 for USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Decimal));
		}
		#endregion
	} // destSaldoLocal

	[Serializable]
	public abstract class destSaldoLocalList<T>: DBEntityListBase<T, Sige3Database> where T: destSaldoLocal {
		public destSaldoLocalList(Sige3Database Database): base(Database){}
	} // destSaldoLocalList<T>
} // QuabeLor.Data.Sige3
