/*
 * Maps one row of the SMS error table, which holds a numeric code and a message text. It supplies
 * the column hooks that DBEntityBase uses for insert, update and load, and a list type that loads
 * errors by code. The parameter lists follow alphabetical column order and line up index for index
 * with FillProperties and FillTypes; update appends ID as the sixth value.
 */
namespace QuabeLor.Data.Sige3 {

	using System;
	using System.Collections.Generic;

	[Serializable]
	public abstract class tblSMSError : DBEntityBase<Sige3Database> { 

		long _ID = 0;

		new Deleteds _deleted = Deleteds.NotDeleted;

		///<summary>
		///The DateTime indicating the most
		///recent update of this record.
		///
		///</summary>

		DateTime _UPD = new DateTime(1800, 1, 1);

		///<summary>
		///The value indicating the user
		///performing this update.
		///
		///</summary>

		long _USR = 0;

		///<summary>
		///The value indicating the PC
		///performing this update.
		///
		///</summary>

		long _PC = 0;

		int _Codigo = 0;

		/// <summary>
		/// Starts as an empty string, so a new entity sends an empty message unless one is set.
		/// </summary>
		string _ErrorMessage = "";

		public tblSMSError(Sige3Database Database): base(Database) {}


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

		public virtual long USR {
			get { return _USR; }
			set { _USR = value; }
		}

		public virtual long PC {
			get { return _PC; }
			set { _PC = value; }
		}

		public virtual int Codigo {
			get { return _Codigo; }
			set { _Codigo = value; }
		}

		public virtual string ErrorMessage {
			get { return _ErrorMessage; }
			set { _ErrorMessage = value; }
		}

		protected override void FillParametersInsert(List<object> Parameters) {
			Parameters.Add(_Codigo);		// 0
			Parameters.Add((int)deleted);		// 1
			Parameters.Add(_ErrorMessage);		// 2
			// PC and USR are taken from the Database at save time, not from the _PC and _USR
			// fields.
			Parameters.Add(Database.GetPC());		// 3
			Parameters.Add(Database.GetUSR());		// 4
		}

		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add(_Codigo);		// 0
			Parameters.Add((int)deleted);		// 1
			Parameters.Add(_ErrorMessage);		// 2
			Parameters.Add(Database.GetPC());		// 3
			Parameters.Add(Database.GetUSR());		// 4
			Parameters.Add(ID);		// 5
		}

		/// <summary>
		/// Reads seven columns where the save lists have five. ID sits at ordinal 3 and UPD at 5
		/// among the alphabetically sorted columns, so only Codigo, deleted and ErrorMessage share
		/// their indexes with the parameter list.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			_Codigo = dr.GetInt32(0);		// 0
			_deleted = (Deleteds)dr.GetInt32(1);		// 1
			_ErrorMessage = dr.GetString(2);		// 2
			_ID = dr.GetInt64(3);		// 3
			_PC = dr.GetInt64(4);		// 4
			_UPD = dr.GetDateTime(5);		// 5
			_USR = dr.GetInt64(6);		// 6

			return true;
		}

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("Codigo");		// 0
			propriedades.Add("deleted");		// 1
			propriedades.Add("ErrorMessage");		// 2
			propriedades.Add("PC");		// 3
			propriedades.Add("USR");		// 4
		}

		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(Int32));		// 0
			tipos.Add(typeof(Int32));		// 1
			tipos.Add(typeof(String));		// 2
			tipos.Add(typeof(Int64));		// 3
			tipos.Add(typeof(Int64));		// 4
		}
	}

	[Serializable]
	public abstract class tblSMSErrorList<T> : DBEntityListBase<T, Sige3Database> where T : tblSMSError{

		public tblSMSErrorList(Sige3Database Database) : base(Database) {}
		/// <summary>
		/// Fills the list through LoadFromSP, with the int code as the single argument to the named
		/// procedure.
		/// </summary>
		public void SelectByCodigo(int Codigo) {
			LoadFromSP("tblSMSError_clist_SelectByCodigo", Codigo);
		}

	}
}
