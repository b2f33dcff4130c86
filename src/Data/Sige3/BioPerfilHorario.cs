/*
 * Maps a BioPerfilHorario row to fields and back: a Nome, a refPerfilFeriadoID and seven refCod
 * fields. InitFromReader loads fourteen columns by ordinal. FillParametersInsert, FillProperties
 * and FillTypes list the same twelve entries in one order, and FillParametersUpdate adds ID as a
 * thirteenth. PC and USR are written from the Database's GetPC and GetUSR, UPD is only read, and
 * PerfilHorarioID is a second name for ID.
 */
namespace QuabeLor.Data.Sige3
{
	[System.Serializable]
	public abstract class BioPerfilHorario : DBEntityBase<Sige3Database>
	{
		#region "Construtores"

		public BioPerfilHorario(Sige3Database Database) : base(Database)
		{
		}

		#endregion

		#region "Propriedades"

		private long _ID = 0;
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// Uses the same _ID as ID, so both always hold one value.
		/// </summary>
		public long PerfilHorarioID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		private string _Nome = "";
		public virtual string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}

		private long _refPerfilFeriadoID = 0;
		public virtual long refPerfilFeriadoID
		{
			get { return _refPerfilFeriadoID; }
			set { _refPerfilFeriadoID = value; }
		}

		/// <summary>
		/// The seven refCod fields are declared here in one order but are written, named and read
		/// in another: Domingo, Quarta, Quinta, Sabado, Segunda, Sexta, Terca.
		/// </summary>
		private long _refCodDomingo = 0;
		public virtual long refCodDomingo
		{
			get { return _refCodDomingo; }
			set { _refCodDomingo = value; }
		}

		private long _refCodSegunda = 0;
		public virtual long refCodSegunda
		{
			get { return _refCodSegunda; }
			set { _refCodSegunda = value; }
		}

		private long _refCodTerca = 0;
		public virtual long refCodTerca
		{
			get { return _refCodTerca; }
			set { _refCodTerca = value; }
		}

		private long _refCodQuarta = 0;
		public virtual long refCodQuarta
		{
			get { return _refCodQuarta; }
			set { _refCodQuarta = value; }
		}

		private long _refCodQuinta = 0;
		public virtual long refCodQuinta
		{
			get { return _refCodQuinta; }
			set { _refCodQuinta = value; }
		}

		private long _refCodSexta = 0;
		public virtual long refCodSexta
		{
			get { return _refCodSexta; }
			set { _refCodSexta = value; }
		}

		private long _refCodSabado = 0;
		public virtual long refCodSabado
		{
			get { return _refCodSabado; }
			set { _refCodSabado = value; }
		}

		private Deleteds _deleted = Deleteds.NotDeleted;
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
		public virtual System.DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		private long _USR = 0;
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		private long _PC = 0;
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		#endregion

		#region "Métodos Protegidos"
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
		{

			Parameters.Add((int)this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			// Parameter positions are deleted 0, Nome 1 and PC 2, then the refCod fields at 3–9 in
			// that order, refPerfilFeriadoID at 10 and USR at 11. For example, _refCodSegunda is
			// entry 7, and "refCodSegunda" is entry 7 in FillProperties. A new column has to be
			// inserted at the same position in all four Fill methods.
			Parameters.Add(_refCodDomingo);
			Parameters.Add(_refCodQuarta);
			Parameters.Add(_refCodQuinta);
			Parameters.Add(_refCodSabado);
			Parameters.Add(_refCodSegunda);
			Parameters.Add(_refCodSexta);
			Parameters.Add(_refCodTerca);
			Parameters.Add(_refPerfilFeriadoID);
			Parameters.Add(this.Database.GetUSR());
		}


		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refCodDomingo);
			Parameters.Add(_refCodQuarta);
			Parameters.Add(_refCodQuinta);
			Parameters.Add(_refCodSabado);
			Parameters.Add(_refCodSegunda);
			Parameters.Add(_refCodSexta);
			Parameters.Add(_refCodTerca);
			Parameters.Add(_refPerfilFeriadoID);
			Parameters.Add(this.Database.GetUSR());
			// ID is entry 12, after USR.
			Parameters.Add(this.ID);
		}




		#endregion

		#region "métodos reader"

		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Reader ordinals run one past the parameter positions from ID onward, because ID sits
			// at ordinal 3. For example, _refCodSegunda is parameter 7 but ordinal 8, and
			// _refPerfilFeriadoID is parameter 10 but ordinal 11. UPD at 12 and USR at 13 end the
			// row; always returns true.
			_deleted = (Deleteds)dr.GetInt32(0);
			_Nome = dr.GetString(1);
			_PC = dr.GetInt64(2);
			_ID = dr.GetInt64(3);
			_refCodDomingo = dr.GetInt64(4);
			_refCodQuarta = dr.GetInt64(5);
			_refCodQuinta = dr.GetInt64(6);
			_refCodSabado = dr.GetInt64(7);
			_refCodSegunda = dr.GetInt64(8);
			_refCodSexta = dr.GetInt64(9);
			_refCodTerca = dr.GetInt64(10);
			_refPerfilFeriadoID = dr.GetInt64(11);
			_UPD = dr.GetDateTime(12);
			_USR = dr.GetInt64(13);
			return true;
		}

		protected override void FillProperties(System.Collections.Generic.List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refCodDomingo");
			propriedades.Add("refCodQuarta");
			propriedades.Add("refCodQuinta");
			propriedades.Add("refCodSabado");
			propriedades.Add("refCodSegunda");
			propriedades.Add("refCodSexta");
			propriedades.Add("refCodTerca");
			propriedades.Add("refPerfilFeriadoID");
			propriedades.Add("USR");
		}

		protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos)
		{
			// Twelve types: int for deleted, string for Nome, then long for PC, the seven refCod
			// fields, refPerfilFeriadoID and USR.
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion
	}

}
