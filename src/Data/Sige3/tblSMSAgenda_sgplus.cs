/*
 * Maps one row of the SMS agenda table to an in-memory entity and supplies the per-column hooks
 * that DBEntityBase calls to save and load it, plus a list type that loads agendas by referenced
 * message type. On save, FillParametersInsert or FillParametersUpdate builds a positional
 * parameter list whose order matches the names in FillProperties and the types in FillTypes, index
 * for index; update adds ID as a tenth value. On load, InitFromReader reads eleven columns by
 * ordinal into the backing fields. PC and USR are taken from the Database on every save, not from
 * the fields, and UPD is only ever read.
 */
namespace QuabeLor.Data.Sige3 {

	using System;
	using System.Collections.Generic;

	[Serializable]
	public abstract class tblSMSAgenda : DBEntityBase<Sige3Database> { 

		long _ID = 0;

		/// <summary>
		/// The new modifier hides a base member of the same name; the overridden deleted property
		/// reads and writes only this field.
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
		/// Defaults to 1 January 1800, the same placeholder as UPD, and is passed through
		/// GetValidDateTime before being sent on insert or update.
		/// </summary>
		DateTime _Hora = new DateTime(1800, 1, 1);

		///<summary>
		///The value indicating the referenced SMSMensagemTipo.
		///
		///</summary>

		long _refSMSMensagemTipo = 0;

		///<summary>
		///The Integer representing the Pooling Time parameter.
		///
		///</summary>

		int _PoolingTime = 0;

		///<summary>
		///The Integer representing the Notification type.
		///
		///</summary>

		int _Tipo = 0;

		int _Tolerancia = 0;

		int _NotificacaoTipo = 0;

		/// <summary>
		/// The Database given here is handed to the base class; the Fill methods later reach it
		/// through the Database member for GetPC and GetUSR.
		/// </summary>
		public tblSMSAgenda(Sige3Database Database): base(Database) {}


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

		public virtual DateTime Hora {
			get { return _Hora; }
			set { _Hora = value; }
		}

		public virtual long refSMSMensagemTipo {
			get { return _refSMSMensagemTipo; }
			set { _refSMSMensagemTipo = value; }
		}

		public virtual int PoolingTime {
			get { return _PoolingTime; }
			set { _PoolingTime = value; }
		}

		public virtual int Tipo {
			get { return _Tipo; }
			set { _Tipo = value; }
		}

		public virtual int Tolerancia {
			get { return _Tolerancia; }
			set { _Tolerancia = value; }
		}

		public virtual int NotificacaoTipo {
			get { return _NotificacaoTipo; }
			set { _NotificacaoTipo = value; }
		}

		protected override void FillParametersInsert(List<object> Parameters) {
			// Slots run in alphabetical column order (deleted, Hora, NotificacaoTipo, PC, ...). A
			// new column must go in at the same index here, in the update list, in FillProperties
			// and in FillTypes.
			Parameters.Add((int)deleted);		// 0
			Parameters.Add(GetValidDateTime(_Hora));		// 1
			Parameters.Add(_NotificacaoTipo);		// 2
			// The Database's current PC is sent, not the _PC field, so setting the PC property
			// does not change what is saved. The same holds for USR at index 8.
			Parameters.Add(Database.GetPC());		// 3
			Parameters.Add(_PoolingTime);		// 4
			Parameters.Add(SetReference(_refSMSMensagemTipo));		// 5
			Parameters.Add(_Tipo);		// 6
			Parameters.Add(_Tolerancia);		// 7
			Parameters.Add(Database.GetUSR());		// 8
		}

		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add((int)deleted);		// 0
			Parameters.Add(GetValidDateTime(_Hora));		// 1
			Parameters.Add(_NotificacaoTipo);		// 2
			Parameters.Add(Database.GetPC());		// 3
			Parameters.Add(_PoolingTime);		// 4
			Parameters.Add(SetReference(_refSMSMensagemTipo));		// 5
			Parameters.Add(_Tipo);		// 6
			Parameters.Add(_Tolerancia);		// 7
			Parameters.Add(Database.GetUSR());		// 8
			// ID goes after the nine value slots, so the update list is one entry longer than
			// FillProperties.
			Parameters.Add(ID);		// 9
		}

		/// <summary>
		/// Ordinals follow the same alphabetical order but also include ID and UPD, so fields after
		/// deleted shift past the parameter indexes. For example, Tolerancia is parameter 7 but
		/// column 8, and USR is parameter 8 but column 10.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			_deleted = (Deleteds)dr.GetInt32(0);		// 0
			_Hora = dr.GetDateTime(1);		// 1
			_ID = dr.GetInt64(2);		// 2
			_NotificacaoTipo = dr.GetInt32(3);		// 3
			_PC = dr.GetInt64(4);		// 4
			_PoolingTime = dr.GetInt32(5);		// 5
			_refSMSMensagemTipo = dr.GetInt64(6);		// 6
			_Tipo = dr.GetInt32(7);		// 7
			_Tolerancia = dr.GetInt32(8);		// 8
			_UPD = dr.GetDateTime(9);		// 9
			_USR = dr.GetInt64(10);		// 10

			return true;
		}

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("deleted");		// 0
			propriedades.Add("Hora");		// 1
			propriedades.Add("NotificacaoTipo");		// 2
			propriedades.Add("PC");		// 3
			propriedades.Add("PoolingTime");		// 4
			propriedades.Add("refSMSMensagemTipo");		// 5
			propriedades.Add("Tipo");		// 6
			propriedades.Add("Tolerancia");		// 7
			propriedades.Add("USR");		// 8
		}

		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(Int32));		// 0
			tipos.Add(typeof(DateTime));		// 1
			tipos.Add(typeof(Int32));		// 2
			tipos.Add(typeof(Int64));		// 3
			tipos.Add(typeof(Int32));		// 4
			tipos.Add(typeof(Int64));		// 5
			tipos.Add(typeof(Int32));		// 6
			tipos.Add(typeof(Int32));		// 7
			tipos.Add(typeof(Int64));		// 8
		}
	}

	[Serializable]
	public abstract class tblSMSAgendaList<T> : DBEntityListBase<T, Sige3Database> where T : tblSMSAgenda{

		public tblSMSAgendaList(Sige3Database Database) : base(Database) {}
		/// <summary>
		/// Fills the list through LoadFromSP, with the reference ID as the only argument to the
		/// named procedure.
		/// </summary>
		public void SelectByrefSMSMensagemTipo(long refSMSMensagemTipo) {
			LoadFromSP("tblSMSAgenda_SelectByrefSMSMensagemTipo", refSMSMensagemTipo);
		}

	}
}
