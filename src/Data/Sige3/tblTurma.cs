/*
 * Holds the fields of a tblTurma record as an abstract entity on DBEntityBase, keeping each column
 * in a private backing field with a default value that the properties simply read and write. The
 * protected overrides feed the base class: FillParametersInsert and FillParametersUpdate build
 * positional value lists, InitFromReader copies a reader row into the fields by column index, and
 * FillProperties and FillTypes list column names and their types. These lists are matched by
 * position, and their first fourteen entries follow the same order, so adding or moving a column
 * means changing every one of them together.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Text;

	[global::System.Serializable()]
	public abstract class tblTurma : DBEntityBase<Sige3Database>
	{
		#region Variaveis privadas

		/// <summary>
		/// _ID backs both ID and TurmaID, so setting either one changes the other.
		/// </summary>
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// Stays at 1 January 1800 until InitFromReader fills it; neither parameter list writes it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		/// <summary>
		/// _USR and _PC are only set by InitFromReader; both parameter lists send Database.GetUSR()
		/// and Database.GetPC() instead, so assigning USR or PC does not change what is written.
		/// </summary>
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private String _Nome = "";
		private String _Ano = "";
		private String _ExternalID = "";
		private Int64 _refNotasPerfilPublicacao = 0;
		private Int64 _refNotasPerfilPeriodo = 0;
		private Int64 _refCiclo = 0;
		private Int64 _refDirectorTurma = 0;
		private Int64 _refAno = 0;
		private Int64 _refEstablecimento = 0;
		private Int64 _refRegime = 0;
		private Int64 _refAnoLectivo = 0;
		private String _E360ID = "";

		#endregion // Fim das variaveis privadas

		public tblTurma(Sige3Database Database)
			: base(Database)
		{
		}

		#region Propriedades

		/// <summary>
		/// Registo Cód.
		/// </summary>
		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// Código
		/// </summary>
		public Int64 TurmaID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// Estado
		/// </summary>
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		/// <summary>
		/// Data da última alteração
		/// </summary>
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		/// <summary>
		/// User da última alteração
		/// </summary>
		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		/// <summary>
		/// Computador da última alteração
		/// </summary>
		public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		/// <summary>
		/// Nome extenso
		/// </summary>
		public virtual String Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}

		/// <summary>
		/// Ano de escolaridade
		/// </summary>
		public virtual String Ano
		{
			get { return _Ano; }
			set { _Ano = value; }
		}

		/// <summary>
		/// ID Exterior - para integração
		/// </summary>
		public virtual String ExternalID
		{
			get { return _ExternalID; }
			set { _ExternalID = value; }
		}

		public virtual Int64 refNotasPerfilPublicacao
		{
			get { return _refNotasPerfilPublicacao; }
			set { _refNotasPerfilPublicacao = value; }
		}

		public virtual Int64 refNotasPerfilPeriodo
		{
			get { return _refNotasPerfilPeriodo; }
			set { _refNotasPerfilPeriodo = value; }
		}

		public virtual Int64 refCiclo
		{
			get { return _refCiclo; }
			set { _refCiclo = value; }
		}

		public virtual Int64 refDirectorTurma
		{
			get { return _refDirectorTurma; }
			set { _refDirectorTurma = value; }
		}

		public virtual Int64 refAno
		{
			get { return _refAno; }
			set { _refAno = value; }
		}

		public virtual Int64 refEstablecimento
		{
			get { return _refEstablecimento; }
			set { _refEstablecimento = value; }
		}

		public virtual Int64 refRegime
		{
			get { return _refRegime; }
			set { _refRegime = value; }
		}

		public virtual Int64 refAnoLectivo
		{
			get { return _refAnoLectivo; }
			set { _refAnoLectivo = value; }
		}

		public virtual String E360ID
		{
			get { return _E360ID; }
			set { _E360ID = value; }
		}

		#endregion

		/// <summary>
		/// Builds the insert values in the same order as FillProperties, one per name and 15 in
		/// all; ID and UPD are not included.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_Ano);
			// The Deleteds value goes as its int, matching the Int32 entry in FillTypes.
			Parameters.Add((int)deleted);
			Parameters.Add(_E360ID);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAno);
			Parameters.Add(_refAnoLectivo);
			Parameters.Add(_refCiclo);
			Parameters.Add(_refDirectorTurma);
			// Only these four references pass through SetReference; refAno, refAnoLectivo,
			// refCiclo and refDirectorTurma go as their raw Int64 values.
			Parameters.Add(SetReference(_refEstablecimento));
			Parameters.Add(SetReference(_refNotasPerfilPeriodo));
			Parameters.Add(SetReference(_refNotasPerfilPublicacao));
			Parameters.Add(SetReference(_refRegime));
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Same 15 values as the insert list, in the same order, followed by ID as a sixteenth
		/// value.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Ano);
			Parameters.Add((int)deleted);
			Parameters.Add(_E360ID);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAno);
			Parameters.Add(_refAnoLectivo);
			Parameters.Add(_refCiclo);
			Parameters.Add(_refDirectorTurma);
			Parameters.Add(SetReference(_refEstablecimento));
			Parameters.Add(SetReference(_refNotasPerfilPeriodo));
			Parameters.Add(SetReference(_refNotasPerfilPublicacao));
			Parameters.Add(SetReference(_refRegime));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Reads columns by index: 0 to 13 follow the FillProperties order, then ID at 14, UPD at
		/// 15 and USR at 16, so the row needs at least 17 columns in that order. It returns true in
		/// every case.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Ano = dr.GetString(0);
			// Casts the stored int back to Deleteds.
			_deleted = (Deleteds)dr.GetInt32(1);
			_E360ID = dr.GetString(2);
			_ExternalID = dr.GetString(3);
			_Nome = dr.GetString(4);
			_PC = dr.GetInt64(5);
			_refAno = dr.GetInt64(6);
			_refAnoLectivo = dr.GetInt64(7);
			_refCiclo = dr.GetInt64(8);
			_refDirectorTurma = dr.GetInt64(9);
			_refEstablecimento = dr.GetInt64(10);
			_refNotasPerfilPeriodo = dr.GetInt64(11);
			_refNotasPerfilPublicacao = dr.GetInt64(12);
			_refRegime = dr.GetInt64(13);
			_ID = dr.GetInt64(14);
			_UPD = dr.GetDateTime(15);
			_USR = dr.GetInt64(16);
			return true;
		}

		/// <summary>
		/// Lists the 15 column names that FillTypes and the parameter lists pair with by position;
		/// ID and UPD are absent.
		/// </summary>
		protected override void FillProperties(List<String> propriedades)
		{
			propriedades.Add("Ano");
			propriedades.Add("deleted");
			propriedades.Add("E360ID");
			propriedades.Add("ExternalID");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refAno");
			propriedades.Add("refAnoLectivo");
			propriedades.Add("refCiclo");
			propriedades.Add("refDirectorTurma");
			propriedades.Add("refEstablecimento");
			propriedades.Add("refNotasPerfilPeriodo");
			propriedades.Add("refNotasPerfilPublicacao");
			propriedades.Add("refRegime");
			propriedades.Add("USR");
		}

		/// <summary>
		/// One type per FillProperties name at the same index: String for Ano, Int32 for deleted,
		/// String for E360ID, ExternalID and Nome, Int64 for the rest.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
	}
}
