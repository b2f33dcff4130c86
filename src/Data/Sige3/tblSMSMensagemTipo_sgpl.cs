namespace QuabeLor.Data.Sige3 {

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Base entity for a message template: name, subject, text, type and an approval flag.
	/// </summary>
	[Serializable]
	public abstract class tblSMSMensagemTipo : DBEntityBase<Sige3Database> { 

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

		///<summary>
		///The String representing the name of the reference message.
		///
		///</summary>

		string _Nome = "";

		///<summary>
		///The String representing the message of the reference message.
		///
		///</summary>

		string _Texto = "";

		///<summary>
		///The String representing the title of the reference message.
		///
		///</summary>

		string _Assunto = "";

		///<summary>
		///The Integer representing the type of reference message.
		///
		///</summary>

		int _Tipo = 0;

		///<summary>
		///The Boolean representing if the message needs to be verified before sending.
		///
		///</summary>

		bool _RequerAprovacao = false;

		/// <summary>
		/// The database passed in supplies the PC and user values written on save.
		/// </summary>
		public tblSMSMensagemTipo(Sige3Database Database): base(Database) {}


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

		public virtual string Nome {
			get { return _Nome; }
			set { _Nome = value; }
		}

		public virtual string Texto {
			get { return _Texto; }
			set { _Texto = value; }
		}

		public virtual string Assunto {
			get { return _Assunto; }
			set { _Assunto = value; }
		}

		public virtual int Tipo {
			get { return _Tipo; }
			set { _Tipo = value; }
		}

		public virtual bool RequerAprovacao {
			get { return _RequerAprovacao; }
			set { _RequerAprovacao = value; }
		}

		/// <summary>
		/// Subject is first because parameters follow the alphabetical order of property names, not
		/// the field order above.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) {
			Parameters.Add(_Assunto);		// 0
			Parameters.Add((int)deleted);		// 1
			Parameters.Add(_Nome);		// 2
			Parameters.Add(Database.GetPC());		// 3
			// The approval flag is passed as a bool; FillTypes lists it as Boolean at position 4.
			Parameters.Add(_RequerAprovacao);		// 4
			Parameters.Add(_Texto);		// 5
			Parameters.Add(_Tipo);		// 6
			Parameters.Add(Database.GetUSR());		// 7
		}

		/// <summary>
		/// Same parameters as insert, with ID appended last to pick the row.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add(_Assunto);		// 0
			Parameters.Add((int)deleted);		// 1
			Parameters.Add(_Nome);		// 2
			Parameters.Add(Database.GetPC());		// 3
			Parameters.Add(_RequerAprovacao);		// 4
			Parameters.Add(_Texto);		// 5
			Parameters.Add(_Tipo);		// 6
			Parameters.Add(Database.GetUSR());		// 7
			Parameters.Add(ID);		// 8
		}

		/// <summary>
		/// Reader indexes include ID at 2 and UPD at 8, so they do not line up with the parameter
		/// indexes; Texto is column 6 here but parameter 5.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			_Assunto = dr.GetString(0);		// 0
			_deleted = (Deleteds)dr.GetInt32(1);		// 1
			_ID = dr.GetInt64(2);		// 2
			_Nome = dr.GetString(3);		// 3
			_PC = dr.GetInt64(4);		// 4
			// The column must be a bit or boolean value for GetBoolean to read it.
			_RequerAprovacao = dr.GetBoolean(5);		// 5
			_Texto = dr.GetString(6);		// 6
			_Tipo = dr.GetInt32(7);		// 7
			_UPD = dr.GetDateTime(8);		// 8
			_USR = dr.GetInt64(9);		// 9

			return true;
		}

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("Assunto");		// 0
			propriedades.Add("deleted");		// 1
			propriedades.Add("Nome");		// 2
			propriedades.Add("PC");		// 3
			propriedades.Add("RequerAprovacao");		// 4
			propriedades.Add("Texto");		// 5
			propriedades.Add("Tipo");		// 6
			propriedades.Add("USR");		// 7
		}

		/// <summary>
		/// Must stay parallel to FillProperties: eight entries, the same position for each name.
		/// </summary>
		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(String));		// 0
			tipos.Add(typeof(Int32));		// 1
			tipos.Add(typeof(String));		// 2
			tipos.Add(typeof(Int64));		// 3
			tipos.Add(typeof(Boolean));		// 4
			tipos.Add(typeof(String));		// 5
			tipos.Add(typeof(Int32));		// 6
			tipos.Add(typeof(Int64));		// 7
		}
	}

	[Serializable]
	public abstract class tblSMSMensagemTipoList<T> : DBEntityListBase<T, Sige3Database> where T : tblSMSMensagemTipo{

		/// <summary>
		/// Adds no selection methods, so it relies only on what the base list provides.
		/// </summary>
		public tblSMSMensagemTipoList(Sige3Database Database) : base(Database) {}
	}
}
