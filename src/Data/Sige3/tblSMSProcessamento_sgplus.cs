/*
 * Maps one row of the SMS processing table, which links a date to an operator, a message type, an
 * agenda and a user set. It supplies the hooks DBEntityBase uses to build save parameters and to
 * load a row. The insert and update lists follow alphabetical column order and match
 * FillProperties and FillTypes index for index, with update adding ID as a ninth value.
 * InitFromReader reads ten columns by ordinal, including ID and UPD, which are never sent. The
 * list type offers lookups by each reference and by agenda plus date.
 */
namespace QuabeLor.Data.Sige3 {

	using System;
	using System.Collections.Generic;

	[Serializable]
	public abstract class tblSMSProcessamento : DBEntityBase<Sige3Database> { 

		///<summary>
		///The value indicating the referenced utilizadoresconjunto.
		///
		///</summary>

		long _refUtilizadoresConjunto = 0;

		long _ID = 0;

		/// <summary>
		/// The new modifier hides a base member of the same name; the deleted property below works
		/// only on this field.
		/// </summary>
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

		/// <summary>
		/// Defaults to 1 January 1800 and is passed through GetValidDateTime before being sent.
		/// </summary>
		DateTime _Data = new DateTime(1800, 1, 1);

		///<summary>
		///The value indicating the referenced Operador.
		///
		///</summary>

		long _refOperador = 0;

		///<summary>
		///The value indicating the referenced SMSMensagemTipo.
		///
		///</summary>

		long _refSMSMensagemTipo = 0;

		///<summary>
		///The value indicating the referenced SMSAgenda.
		///
		///</summary>

		long _refSMSAgenda = 0;

		public tblSMSProcessamento(Sige3Database Database): base(Database) {}


		public virtual long refUtilizadoresConjunto {
			get { return _refUtilizadoresConjunto; }
			set { _refUtilizadoresConjunto = value; }
		}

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

		public virtual DateTime Data {
			get { return _Data; }
			set { _Data = value; }
		}

		public virtual long refOperador {
			get { return _refOperador; }
			set { _refOperador = value; }
		}

		public virtual long refSMSMensagemTipo {
			get { return _refSMSMensagemTipo; }
			set { _refSMSMensagemTipo = value; }
		}

		public virtual long refSMSAgenda {
			get { return _refSMSAgenda; }
			set { _refSMSAgenda = value; }
		}

		protected override void FillParametersInsert(List<object> Parameters) {
			Parameters.Add(GetValidDateTime(_Data));		// 0
			Parameters.Add((int)deleted);		// 1
			// Sends the Database's current PC, not the _PC field; USR at index 7 is handled the
			// same way.
			Parameters.Add(Database.GetPC());		// 2
			// refOperador is added as its raw value, whereas the three references that follow are
			// wrapped by SetReference.
			Parameters.Add(_refOperador);		// 3
			Parameters.Add(SetReference(_refSMSAgenda));		// 4
			Parameters.Add(SetReference(_refSMSMensagemTipo));		// 5
			Parameters.Add(SetReference(_refUtilizadoresConjunto));		// 6
			Parameters.Add(Database.GetUSR());		// 7
		}

		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add(GetValidDateTime(_Data));		// 0
			Parameters.Add((int)deleted);		// 1
			Parameters.Add(Database.GetPC());		// 2
			Parameters.Add(_refOperador);		// 3
			Parameters.Add(SetReference(_refSMSAgenda));		// 4
			Parameters.Add(SetReference(_refSMSMensagemTipo));		// 5
			Parameters.Add(SetReference(_refUtilizadoresConjunto));		// 6
			Parameters.Add(Database.GetUSR());		// 7
			// ID goes after the eight value slots, so the update list has one entry more than
			// FillProperties.
			Parameters.Add(ID);		// 8
		}

		/// <summary>
		/// Column ordinals are alphabetical too, with ID at 2 and UPD at 8. Fields from PC to
		/// refUtilizadoresConjunto therefore sit one place after their parameter index
		/// (refSMSAgenda is parameter 4 but column 5), and USR sits two places after (parameter 7,
		/// column 9).
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			_Data = dr.GetDateTime(0);		// 0
			_deleted = (Deleteds)dr.GetInt32(1);		// 1
			_ID = dr.GetInt64(2);		// 2
			_PC = dr.GetInt64(3);		// 3
			_refOperador = dr.GetInt64(4);		// 4
			_refSMSAgenda = dr.GetInt64(5);		// 5
			_refSMSMensagemTipo = dr.GetInt64(6);		// 6
			_refUtilizadoresConjunto = dr.GetInt64(7);		// 7
			_UPD = dr.GetDateTime(8);		// 8
			_USR = dr.GetInt64(9);		// 9

			return true;
		}

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("Data");		// 0
			propriedades.Add("deleted");		// 1
			propriedades.Add("PC");		// 2
			propriedades.Add("refOperador");		// 3
			propriedades.Add("refSMSAgenda");		// 4
			propriedades.Add("refSMSMensagemTipo");		// 5
			propriedades.Add("refUtilizadoresConjunto");		// 6
			propriedades.Add("USR");		// 7
		}

		/// <summary>
		/// Index 1 is Int32 because deleted is carried as the integer value of the Deleteds enum,
		/// matching the cast in the save lists and in InitFromReader.
		/// </summary>
		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(DateTime));		// 0
			tipos.Add(typeof(Int32));		// 1
			tipos.Add(typeof(Int64));		// 2
			tipos.Add(typeof(Int64));		// 3
			tipos.Add(typeof(Int64));		// 4
			tipos.Add(typeof(Int64));		// 5
			tipos.Add(typeof(Int64));		// 6
			tipos.Add(typeof(Int64));		// 7
		}
	}

	[Serializable]
	public abstract class tblSMSProcessamentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblSMSProcessamento{

		public tblSMSProcessamentoList(Sige3Database Database) : base(Database) {}
		public void SelectByrefUtilizadoresConjunto(long refUtilizadoresConjunto) {
			LoadFromSP("tblSMSProcessamento_SelectByrefUtilizadoresConjunto", refUtilizadoresConjunto);
		}

		public void SelectByrefSMSMensagemTipo(long refSMSMensagemTipo) {
			LoadFromSP("tblSMSProcessamento_SelectByrefSMSMensagemTipo", refSMSMensagemTipo);
		}

		public void SelectByrefSMSAgenda(long refSMSAgenda) {
			LoadFromSP("tblSMSProcessamento_SelectByrefSMSAgenda", refSMSAgenda);
		}

		/// <summary>
		/// Passes the agenda reference first and the date second to the procedure.
		/// </summary>
		public void SelectByrefSMSAgendaData(long refSMSAgenda, DateTime data) {
			LoadFromSP("tblSMSProcessamento_clist_SelectByrefSMSAgendaData", refSMSAgenda, data);
		}

	}
}
