/*
 * Maps an enumBusPrecoTipo row of the Sige3 database, holding an ID and a name, to an entity and
 * back. Its list type declares only a constructor. Writes send deleted, Nome, PC and USR in that
 * order, with PC and USR read from the database object and ID added last for updates. Reads take
 * six columns by ordinal, in alphabetical name order.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3 {
	[Serializable()]
	public abstract class enumBusPrecoTipo: DBEntityBase<Sige3Database> {
		
		private Int64 _ID= 0;
		private string _Nome= "";
		private Int64 _PC= 0;
		private Int64 _USR= 0;
		private DateTime _UPD= new DateTime(1800,1,1);
		/// <summary>
		/// A new entity starts as NotDeleted and sends that state cast to Int32.
		/// </summary>
		private Deleteds _deleted= QuabeLor.Data.Deleteds.NotDeleted;
		
		public enumBusPrecoTipo(Sige3Database Database): base(Database){}

		public override Int64 ID {
			get{ return _ID; }
			set{ _ID= value; }
		}
		
		public virtual string Nome {
			get{ return _Nome; }
			set{ _Nome= value; }
		}
		
		public virtual Int64 PC {
			get{ return _PC; }
			set{ _PC= value; }
		}
		
		public virtual Int64 USR {
			get{ return _USR; }
			set{ _USR= value; }
		}
		
		public virtual DateTime UPD {
			get{ return _UPD; }
			set{ _UPD= value; }
		}
		
		public override Deleteds deleted {
			get{ return _deleted; }
			set{ _deleted= value; }
		}


		#region DBOBject Implements Methods

		/// <summary>
		/// Builds four values matching FillProperties and FillTypes index for index; ID and UPD are
		/// not sent.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters){
			Parameters.Add((Int32) deleted);
			Parameters.Add(_Nome);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(base.Database.GetUSR());
		}
		
		/// <summary>
		/// Adds ID as the fifth parameter after the insert values.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters){
			Parameters.Add((Int32) deleted);
			Parameters.Add(_Nome);
			Parameters.Add(base.Database.GetPC());
			Parameters.Add(base.Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Reads six columns by ordinal, alphabetical by name, with ID at 1 and UPD at 4.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr){
			_deleted= (QuabeLor.Data.Deleteds)dr.GetInt32(0);
			_ID= dr.GetInt64(1);
			_Nome= dr.GetString(2);
			_PC= dr.GetInt64(3);
			_UPD= dr.GetDateTime(4);
			_USR= dr.GetInt64(5);
			return true;
		}

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
		#endregion
	} // enumBusPrecoTipo

	[Serializable]
	public abstract class enumBusPrecoTipoList<T>: DBEntityListBase<T, Sige3Database> where T: enumBusPrecoTipo {
		public enumBusPrecoTipoList(Sige3Database Database): base(Database){}
	} // enumBusPrecoTipoList<T>
} // QuabeLor.Data.Sige3
