namespace QuabeLor.Data.Sige3 {

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Base entity for replacing one accounting plan with another, keeping the source and target
	/// names and codes plus the amounts involved.
	/// </summary>
	[Serializable]
	public abstract class tblSubstituicaoPlano : DBEntityBase<Sige3Database> { 

		long _ID = 0;

		///<summary>
		///The value indicating the referenced PlanoSubstituicao.
		///
		///</summary>

		long _refPlanoSubstituicao = 0;

		///<summary>
		///The value indicating the referenced PlanoSubstituido.
		///
		///</summary>

		long _refPlanoSubstituido = 0;

		///<summary>
		///The DateTime representing the DataSubstituicao column
		///of the SubstituicaoPlano table.
		///
		///</summary>

		DateTime _DataSubstituicao = new DateTime(1800, 1, 1);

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
		/// Hides the base deleted field; the override below uses this copy, which starts as Active.
		/// </summary>
		new Deleteds _deleted = Deleteds.NotDeleted;

		///<summary>
		///The Decimal representing TotalOrigem column
		///of the SubstituicaoPlano table.
		///
		///</summary>

		decimal _TotalOrigem = 0;

		///<summary>
		///The Decimal representing ValorTransferido column
		///of the SubstituicaoPlano table.
		///
		///</summary>

		decimal _ValorTransferido = 0;

		///<summary>
		///The String representing NomeOrigem column
		///of the SubstituicaoPlano table.
		///
		///</summary>

		string _NomeOrigem = "";

		///<summary>
		///The String representing NomeDestino column
		///of the SubstituicaoPlano table.
		///
		///</summary>

		string _NomeDestino = "";

		///<summary>
		///The String representing CodigoOrigem column
		///of the SubstituicaoPlano table.
		///
		///</summary>

		string _CodigoOrigem = "";

		///<summary>
		///The String representing CodigoDestino column
		///of the SubstituicaoPlano table.
		///
		///</summary>

		string _CodigoDestino = "";

		public tblSubstituicaoPlano(Sige3Database Database): base(Database) {}


		public override long ID {
			get { return _ID; }
			set { _ID = value; }
		}

		public virtual long refPlanoSubstituicao {
			get { return _refPlanoSubstituicao; }
			set { _refPlanoSubstituicao = value; }
		}

		public virtual long refPlanoSubstituido {
			get { return _refPlanoSubstituido; }
			set { _refPlanoSubstituido = value; }
		}

		public virtual DateTime DataSubstituicao {
			get { return _DataSubstituicao; }
			set { _DataSubstituicao = value; }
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

		public override Deleteds deleted {
			get { return _deleted; }
			set { _deleted = value; }
		}

		public virtual decimal TotalOrigem {
			get { return _TotalOrigem; }
			set { _TotalOrigem = value; }
		}

		public virtual decimal ValorTransferido {
			get { return _ValorTransferido; }
			set { _ValorTransferido = value; }
		}

		public virtual string NomeOrigem {
			get { return _NomeOrigem; }
			set { _NomeOrigem = value; }
		}

		public virtual string NomeDestino {
			get { return _NomeDestino; }
			set { _NomeDestino = value; }
		}

		public virtual string CodigoOrigem {
			get { return _CodigoOrigem; }
			set { _CodigoOrigem = value; }
		}

		public virtual string CodigoDestino {
			get { return _CodigoDestino; }
			set { _CodigoDestino = value; }
		}

		/// <summary>
		/// Twelve parameters in alphabetical order of property name; position 9 is TotalOrigem and
		/// 11 is ValorTransferido, with USR between them.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) {
			Parameters.Add(_CodigoDestino);		// 0
			Parameters.Add(_CodigoOrigem);		// 1
			// GetValidDateTime is applied because an unset date holds the 1800-01-01 default.
			Parameters.Add(GetValidDateTime(_DataSubstituicao));		// 2
			Parameters.Add((int)deleted);		// 3
			Parameters.Add(_NomeDestino);		// 4
			Parameters.Add(_NomeOrigem);		// 5
			Parameters.Add(Database.GetPC());		// 6
			// Both plan references go in as plain longs, without SetReference, unlike the
			// references in the SMS entities.
			Parameters.Add(_refPlanoSubstituicao);		// 7
			Parameters.Add(_refPlanoSubstituido);		// 8
			Parameters.Add(_TotalOrigem);		// 9
			Parameters.Add(Database.GetUSR());		// 10
			Parameters.Add(_ValorTransferido);		// 11
		}

		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add(_CodigoDestino);		// 0
			Parameters.Add(_CodigoOrigem);		// 1
			Parameters.Add(GetValidDateTime(_DataSubstituicao));		// 2
			Parameters.Add((int)deleted);		// 3
			Parameters.Add(_NomeDestino);		// 4
			Parameters.Add(_NomeOrigem);		// 5
			Parameters.Add(Database.GetPC());		// 6
			Parameters.Add(_refPlanoSubstituicao);		// 7
			Parameters.Add(_refPlanoSubstituido);		// 8
			Parameters.Add(_TotalOrigem);		// 9
			Parameters.Add(Database.GetUSR());		// 10
			Parameters.Add(_ValorTransferido);		// 11
			// ID is the thirteenth parameter, added only for update.
			Parameters.Add(ID);		// 12
		}

		/// <summary>
		/// Reader has fourteen columns: the twelve saved values plus ID at 4 and UPD at 11, so
		/// every index after 3 is shifted against the parameter list.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			_CodigoDestino = dr.GetString(0);		// 0
			_CodigoOrigem = dr.GetString(1);		// 1
			_DataSubstituicao = dr.GetDateTime(2);		// 2
			_deleted = (Deleteds)dr.GetInt32(3);		// 3
			_ID = dr.GetInt64(4);		// 4
			_NomeDestino = dr.GetString(5);		// 5
			_NomeOrigem = dr.GetString(6);		// 6
			_PC = dr.GetInt64(7);		// 7
			_refPlanoSubstituicao = dr.GetInt64(8);		// 8
			_refPlanoSubstituido = dr.GetInt64(9);		// 9
			// Column 10 is TotalOrigem in the reader but parameter 9 when saving, because ID is
			// read at 4.
			_TotalOrigem = dr.GetDecimal(10);		// 10
			_UPD = dr.GetDateTime(11);		// 11
			_USR = dr.GetInt64(12);		// 12
			_ValorTransferido = dr.GetDecimal(13);		// 13

			return true;
		}

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("CodigoDestino");		// 0
			propriedades.Add("CodigoOrigem");		// 1
			propriedades.Add("DataSubstituicao");		// 2
			propriedades.Add("deleted");		// 3
			propriedades.Add("NomeDestino");		// 4
			propriedades.Add("NomeOrigem");		// 5
			propriedades.Add("PC");		// 6
			propriedades.Add("refPlanoSubstituicao");		// 7
			propriedades.Add("refPlanoSubstituido");		// 8
			propriedades.Add("TotalOrigem");		// 9
			propriedades.Add("USR");		// 10
			propriedades.Add("ValorTransferido");		// 11
		}

		/// <summary>
		/// Must stay parallel to FillProperties; the two Decimal entries sit at 9 and 11.
		/// </summary>
		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(String));		// 0
			tipos.Add(typeof(String));		// 1
			tipos.Add(typeof(DateTime));		// 2
			tipos.Add(typeof(Int32));		// 3
			tipos.Add(typeof(String));		// 4
			tipos.Add(typeof(String));		// 5
			tipos.Add(typeof(Int64));		// 6
			tipos.Add(typeof(Int64));		// 7
			tipos.Add(typeof(Int64));		// 8
			tipos.Add(typeof(Decimal));		// 9
			tipos.Add(typeof(Int64));		// 10
			tipos.Add(typeof(Decimal));		// 11
		}
	}

	[Serializable]
	public abstract class tblSubstituicaoPlanoList<T> : DBEntityListBase<T, Sige3Database> where T : tblSubstituicaoPlano{

		/// <summary>
		/// Adds no selection methods, so it relies only on what the base list provides.
		/// </summary>
		public tblSubstituicaoPlanoList(Sige3Database Database) : base(Database) {}
	}
}
