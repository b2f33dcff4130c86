/*
 * Maps one tblRefeitorio row between a reader and positional parameter lists through the
 * DBEntityBase overrides. InitFromReader takes nine columns by position. FillParametersInsert,
 * FillParametersUpdate, FillProperties and FillTypes share one seven-entry order, alphabetical by
 * property name ignoring case, with Update adding ID at the end. PC and USR are sent from Database
 * rather than from the fields, and UPD is never sent.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3 {

	[Serializable]
	public abstract class tblRefeitorio : DBEntityBase<Sige3Database> {

		#region Private

		private Int64 _ID = 0; // PrimaryKey
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private String _Nome = "";
		private Int64 _refEstabelecimento = 0;
		private Int64 _refFornecedorAtual = 0;
		private Int64 _refArmazem = 0;

		#endregion
		#region Constructors

		public tblRefeitorio(Sige3Database Database) : base(Database) {

		}

		#endregion
		#region Public Properties

		public override Int64 ID {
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

		public virtual Int64 USR {
			get { return _USR; }
			set { _USR = value; }
		}

		public virtual Int64 PC {
			get { return _PC; }
			set { _PC = value; }
		}

		public virtual String Nome {
			get { return _Nome; }
			set { _Nome = value; }
		}

		public virtual Int64 refEstabelecimento {
			get { return _refEstabelecimento; }
			set { _refEstabelecimento = value; }
		}

		public virtual Int64 refFornecedorAtual {
			get { return _refFornecedorAtual; }
			set { _refFornecedorAtual = value; }
		}

		public virtual Int64 refArmazem {
			get { return _refArmazem; }
			set { _refArmazem = value; }
		}

		#endregion
		#region Miscelaneous

		protected override void FillParametersInsert(List<object> Parameters) {
			Parameters.Add((Int32)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refArmazem);
			// Only refEstabelecimento is passed through SetReference; refArmazem and
			// refFornecedorAtual are sent as raw Int64 values, zero included.
			Parameters.Add(SetReference(_refEstabelecimento));
			Parameters.Add(_refFornecedorAtual);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Matches the insert list entry for entry and appends ID as the eighth parameter.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add((Int32)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refArmazem);
			Parameters.Add(SetReference(_refEstabelecimento));
			Parameters.Add(_refFornecedorAtual);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Column positions are 0 deleted, 1 ID, 2 Nome, 3 PC, 4 refArmazem, 5 refEstabelecimento,
		/// 6 refFornecedorAtual, 7 UPD and 8 USR; the method returns true in every case.
		/// </summary>
		protected override Boolean InitFromReader(IMioDataReader dr) {

			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Nome = dr.GetString(2);
			_PC = dr.GetInt64(3);
			_refArmazem = dr.GetInt64(4);
			_refEstabelecimento = dr.GetInt64(5);
			_refFornecedorAtual = dr.GetInt64(6);
			_UPD = dr.GetDateTime(7);
			_USR = dr.GetInt64(8);
			return true;
		}

		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refArmazem");
			propriedades.Add("refEstabelecimento");
			propriedades.Add("refFornecedorAtual");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Entry 0 is Int32 for the integer form of deleted; the remaining Int64 entries cover PC,
		/// the three references and USR in that order.
		/// </summary>
		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}

		#endregion
	}

}
