/*
 * Maps one row of the takeaway accompaniment table, which ties a product to a takeaway agenda with
 * a weight and a flag for inclusion in the price. It supplies the hooks DBEntityBase uses to save
 * and load the row. Save parameters follow alphabetical column order and line up index for index
 * with FillProperties and FillTypes, with update adding ID as an eighth value.
 */
namespace QuabeLor.Data.Sige3 {

	using System;
	using System.Collections.Generic;

	[Serializable]
	public abstract class tblTakeawayAcompanhamento : DBEntityBase<Sige3Database> { 

		long _ID = 0;

		/// <summary>
		/// Hides the base member of the same name; the deleted property reads and writes only this
		/// field.
		/// </summary>
		new Deleteds _deleted = Deleteds.NotDeleted;

		///<summary>
		///The DateTime indicating the most
		///recent update of this record.
		///
		///</summary>

		DateTime _UPD = new DateTime(1800, 1, 1);

		///<summary>
		///The value indicating the PC
		///performing this update.
		///
		///</summary>

		long _PC = 0;

		///<summary>
		///The value indicating the user
		///performing this update.
		///
		///</summary>

		long _USR = 0;

		///<summary>
		///The value indicating the referenced TakeawayAgenda.
		///
		///</summary>

		long _refTakeawayAgenda = 0;

		///<summary>
		///The value indicating the referenced Produto.
		///
		///</summary>

		long _refproduto = 0;

		/// <summary>
		/// Carried as Int32 both ways: FillTypes index 3 on save, and GetInt32 at ordinal 4 on
		/// load.
		/// </summary>
		int _Peso = 0;

		///<summary>
		///The Boolean indicating whether the product is included in the retail price.
		///
		///</summary>

		bool _IncluidoNoPreco = false;

		public tblTakeawayAcompanhamento(Sige3Database Database): base(Database) {}


		public override long ID {
			get { return _ID; }
			set { _ID = value; }
		}

		public override Deleteds deleted {
			get { return _deleted; }
			set { _deleted = value; }
		}

		public virtual DateTime UPD {
			get { return _UPD; }
			set { _UPD = value; }
		}

		public virtual long PC {
			get { return _PC; }
			set { _PC = value; }
		}

		public virtual long USR {
			get { return _USR; }
			set { _USR = value; }
		}

		public virtual long refTakeawayAgenda {
			get { return _refTakeawayAgenda; }
			set { _refTakeawayAgenda = value; }
		}

		public virtual long refproduto {
			get { return _refproduto; }
			set { _refproduto = value; }
		}

		public virtual int Peso {
			get { return _Peso; }
			set { _Peso = value; }
		}

		public virtual bool IncluidoNoPreco {
			get { return _IncluidoNoPreco; }
			set { _IncluidoNoPreco = value; }
		}

		protected override void FillParametersInsert(List<object> Parameters) {
			Parameters.Add((int)deleted);		// 0
			Parameters.Add(_IncluidoNoPreco);		// 1
			// Taken from the Database at save time, not from the _PC field; the same holds for USR
			// at index 6.
			Parameters.Add(Database.GetPC());		// 2
			Parameters.Add(_Peso);		// 3
			// refproduto goes through SetReference, while refTakeawayAgenda in the next slot is
			// added as its raw value.
			Parameters.Add(SetReference(_refproduto));		// 4
			Parameters.Add(_refTakeawayAgenda);		// 5
			Parameters.Add(Database.GetUSR());		// 6
		}

		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add((int)deleted);		// 0
			Parameters.Add(_IncluidoNoPreco);		// 1
			Parameters.Add(Database.GetPC());		// 2
			Parameters.Add(_Peso);		// 3
			Parameters.Add(SetReference(_refproduto));		// 4
			Parameters.Add(_refTakeawayAgenda);		// 5
			Parameters.Add(Database.GetUSR());		// 6
			// ID follows the seven value slots, so the update list is one entry longer than
			// FillProperties.
			Parameters.Add(ID);		// 7
		}

		/// <summary>
		/// ID at ordinal 1 and UPD at 7 shift the other columns: IncluidoNoPreco through
		/// refTakeawayAgenda sit one place after their parameter index, and USR sits two places
		/// after.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			_deleted = (Deleteds)dr.GetInt32(0);		// 0
			_ID = dr.GetInt64(1);		// 1
			_IncluidoNoPreco = dr.GetBoolean(2);		// 2
			_PC = dr.GetInt64(3);		// 3
			_Peso = dr.GetInt32(4);		// 4
			_refproduto = dr.GetInt64(5);		// 5
			_refTakeawayAgenda = dr.GetInt64(6);		// 6
			_UPD = dr.GetDateTime(7);		// 7
			_USR = dr.GetInt64(8);		// 8

			return true;
		}

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("deleted");		// 0
			propriedades.Add("IncluidoNoPreco");		// 1
			propriedades.Add("PC");		// 2
			propriedades.Add("Peso");		// 3
			propriedades.Add("refproduto");		// 4
			propriedades.Add("refTakeawayAgenda");		// 5
			propriedades.Add("USR");		// 6
		}

		protected override void FillTypes(List<Type> tipos) {
			// The Boolean at index 1 matches IncluidoNoPreco, which InitFromReader reads back with
			// GetBoolean.
			tipos.Add(typeof(Int32));		// 0
			tipos.Add(typeof(Boolean));		// 1
			tipos.Add(typeof(Int64));		// 2
			tipos.Add(typeof(Int32));		// 3
			tipos.Add(typeof(Int64));		// 4
			tipos.Add(typeof(Int64));		// 5
			tipos.Add(typeof(Int64));		// 6
		}
	}
}
