/*
 * Holds one tblRefeicaoRegra row and moves it to and from the database through the overrides
 * DBEntityBase requires. InitFromReader reads eighteen columns by position, while
 * FillParametersInsert, FillParametersUpdate, FillProperties and FillTypes share one sixteen-entry
 * order, with Update appending ID. All of these follow alphabetical order by property name,
 * ignoring case, so a new column must go into its alphabetical slot in all five methods at once.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3 {

	[Serializable]
	public abstract class tblRefeicaoRegra : DBEntityBase<Sige3Database> {

		#region Private

		/// <summary>
		/// Zero until InitFromReader fills it; only FillParametersUpdate sends it, as the last
		/// parameter.
		/// </summary>
		private Int64 _ID = 0; // PrimaryKey
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// Read back from column 16, but neither parameter list sends it, so setting it has no
		/// effect on a write.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		/// <summary>
		/// USR and PC are loaded from the reader, but the parameter lists send Database.GetUSR()
		/// and Database.GetPC() instead of these fields.
		/// </summary>
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private String _Nome = "";
		private Boolean _Activa = false;
		private Int32 _SemMultaDias = 0;
		private DateTime _SemMultaHora = new DateTime(1800, 1, 1);
		private Boolean _ComMultaActivo = false;
		private Int32 _ComMultaDias = 0;
		private DateTime _ComMultaHora = new DateTime(1800, 1, 1);
		private Boolean _CancelarActivo = false;
		private Int32 _CancelarDias = 0;
		private DateTime _CancelarHora = new DateTime(1800, 1, 1);
		/// <summary>
		/// No range check is made on the three MultaMaximo values; whatever is set is sent as is.
		/// </summary>
		private Int32 _MultaMaximoTipo = 0;
		private Int32 _MultaMaximoNumero = 0;
		private Int32 _MultaMaximoPercent = 0;

		#endregion
		#region Constructors

		public tblRefeicaoRegra(Sige3Database Database) : base(Database) {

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

		public virtual Boolean Activa {
			get { return _Activa; }
			set { _Activa = value; }
		}

		public virtual Int32 SemMultaDias {
			get { return _SemMultaDias; }
			set { _SemMultaDias = value; }
		}

		public virtual DateTime SemMultaHora {
			get { return _SemMultaHora; }
			set { _SemMultaHora = value; }
		}

		public virtual Boolean ComMultaActivo {
			get { return _ComMultaActivo; }
			set { _ComMultaActivo = value; }
		}

		public virtual Int32 ComMultaDias {
			get { return _ComMultaDias; }
			set { _ComMultaDias = value; }
		}

		public virtual DateTime ComMultaHora {
			get { return _ComMultaHora; }
			set { _ComMultaHora = value; }
		}

		public virtual Boolean CancelarActivo {
			get { return _CancelarActivo; }
			set { _CancelarActivo = value; }
		}

		public virtual Int32 CancelarDias {
			get { return _CancelarDias; }
			set { _CancelarDias = value; }
		}

		public virtual DateTime CancelarHora {
			get { return _CancelarHora; }
			set { _CancelarHora = value; }
		}

		public virtual Int32 MultaMaximoTipo {
			get { return _MultaMaximoTipo; }
			set { _MultaMaximoTipo = value; }
		}

		public virtual Int32 MultaMaximoNumero {
			get { return _MultaMaximoNumero; }
			set { _MultaMaximoNumero = value; }
		}

		public virtual Int32 MultaMaximoPercent {
			get { return _MultaMaximoPercent; }
			set { _MultaMaximoPercent = value; }
		}

		#endregion
		#region Miscelaneous

		/// <summary>
		/// Sixteen values in alphabetical property order; the three DateTime fields pass through
		/// GetValidDateTime and deleted is sent as its Int32 value. For example CancelarHora is
		/// parameter 3 and deleted is parameter 7.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) {
			Parameters.Add(_Activa);
			Parameters.Add(_CancelarActivo);
			Parameters.Add(_CancelarDias);
			Parameters.Add(GetValidDateTime(_CancelarHora));
			Parameters.Add(_ComMultaActivo);
			Parameters.Add(_ComMultaDias);
			Parameters.Add(GetValidDateTime(_ComMultaHora));
			Parameters.Add((Int32)deleted);
			Parameters.Add(_MultaMaximoNumero);
			Parameters.Add(_MultaMaximoPercent);
			Parameters.Add(_MultaMaximoTipo);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_SemMultaDias);
			Parameters.Add(GetValidDateTime(_SemMultaHora));
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Same sixteen values in the same order as the insert list, then ID as the seventeenth.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add(_Activa);
			Parameters.Add(_CancelarActivo);
			Parameters.Add(_CancelarDias);
			Parameters.Add(GetValidDateTime(_CancelarHora));
			Parameters.Add(_ComMultaActivo);
			Parameters.Add(_ComMultaDias);
			Parameters.Add(GetValidDateTime(_ComMultaHora));
			Parameters.Add((Int32)deleted);
			Parameters.Add(_MultaMaximoNumero);
			Parameters.Add(_MultaMaximoPercent);
			Parameters.Add(_MultaMaximoTipo);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_SemMultaDias);
			Parameters.Add(GetValidDateTime(_SemMultaHora));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Positions follow the same alphabetical order but include ID at 8 and UPD at 16, which
		/// the write lists omit, so MultaMaximoNumero is reader column 9 yet insert parameter 8. A
		/// reader with a different column order puts values in the wrong fields. Returns true in
		/// every case.
		/// </summary>
		protected override Boolean InitFromReader(IMioDataReader dr) {

			_Activa = dr.GetBoolean(0);
			_CancelarActivo = dr.GetBoolean(1);
			_CancelarDias = dr.GetInt32(2);
			_CancelarHora = dr.GetDateTime(3);
			_ComMultaActivo = dr.GetBoolean(4);
			_ComMultaDias = dr.GetInt32(5);
			_ComMultaHora = dr.GetDateTime(6);
			// The cast keeps any integer, including one with no matching Deleteds member.
			_deleted = (Deleteds)dr.GetInt32(7);
			_ID = dr.GetInt64(8);
			_MultaMaximoNumero = dr.GetInt32(9);
			_MultaMaximoPercent = dr.GetInt32(10);
			_MultaMaximoTipo = dr.GetInt32(11);
			_Nome = dr.GetString(12);
			_PC = dr.GetInt64(13);
			_SemMultaDias = dr.GetInt32(14);
			_SemMultaHora = dr.GetDateTime(15);
			_UPD = dr.GetDateTime(16);
			_USR = dr.GetInt64(17);
			return true;
		}

		/// <summary>
		/// Names pair by index with FillTypes and the insert parameters, sixteen each, leaving out
		/// ID and UPD as the parameter lists do.
		/// </summary>
		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("Activa");
			propriedades.Add("CancelarActivo");
			propriedades.Add("CancelarDias");
			propriedades.Add("CancelarHora");
			propriedades.Add("ComMultaActivo");
			propriedades.Add("ComMultaDias");
			propriedades.Add("ComMultaHora");
			propriedades.Add("deleted");
			propriedades.Add("MultaMaximoNumero");
			propriedades.Add("MultaMaximoPercent");
			propriedades.Add("MultaMaximoTipo");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("SemMultaDias");
			propriedades.Add("SemMultaHora");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Entry 7 is Int32 because deleted is sent as an integer; entries 12 and 15 are Int64 for
		/// PC and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int64));
		}

		#endregion
	}

}
