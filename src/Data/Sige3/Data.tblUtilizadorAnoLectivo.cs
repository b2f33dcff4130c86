/*
 * Maps one row of the tblUtilizadorAnoLectivo table to an object and back, as an abstract entity
 * on DBEntityBase over Sige3Database. Each column has a backing field with a default, exposed
 * through a virtual property. The base class drives persistence through four overrides that must
 * agree on column order. FillParametersInsert and FillParametersUpdate emit values in alphabetical
 * column order. InitFromReader reads the same order by fixed ordinals, with ID and UPD slotted in,
 * and FillProperties with FillTypes give the name and type of each written column at the same
 * positions.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using System.Xml.Serialization;

	/// <summary>
	/// Abstract, so rows are handled through a concrete subclass;
	/// tblUtilizadorAnoLectivoList&lt;T&gt; constrains its T to this type.
	/// </summary>
	[Serializable]
	public abstract class tblUtilizadorAnoLectivo: DBEntityBase<Sige3Database>
	{
		#region constructors
		public tblUtilizadorAnoLectivo(Sige3Database Database):base(Database)
		{
		}
#endregion

		#region properties
		/// <summary>
		/// Overridden from the base; insert does not write it, and update sends it as the final
		/// parameter after all columns.
		/// </summary>
		long _ID = 0;
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		bool _InscritoRefeicoes = false;
		public virtual bool InscritoRefeicoes
		{
			get { return _InscritoRefeicoes; }
			set { _InscritoRefeicoes = value; }
		}
		bool _InscritoProlongamento = false;
		public virtual bool InscritoProlongamento
		{
			get { return _InscritoProlongamento; }
			set { _InscritoProlongamento = value; }
		}
		/// <summary>
		/// Keeps the fixed initializer date until set or loaded; on insert and update it passes
		/// through GetValidDateTime rather than going out as is.
		/// </summary>
		DateTime _UltimaDataAlteracaoEscalao = new DateTime(1800,1,1);
		public virtual DateTime UltimaDataAlteracaoEscalao
		{
			get { return _UltimaDataAlteracaoEscalao; }
			set { _UltimaDataAlteracaoEscalao = value; }
		}
		/// <summary>
		/// Only InitFromReader assigns this field, from ordinal 36; it appears in neither parameter
		/// list nor in FillProperties, so setting UPD changes nothing written by insert or update.
		/// </summary>
		DateTime _UPD = new DateTime(1800,1,1);
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}
		/// <summary>
		/// Insert and update send Database.GetPC() in this column's slot, not this field, so a
		/// value set here is not written; the field holds what was last read at ordinal 23.
		/// </summary>
		long _PC = 0;
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
		/// <summary>
		/// Same pattern as PC: writes send Database.GetUSR(), and this field only reflects ordinal
		/// 39 from the reader.
		/// </summary>
		long _USR = 0;
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}
		/// <summary>
		/// Overrides the base member and is stored as its int value, so the column holds the enum's
		/// underlying number, starting at NotDeleted.
		/// </summary>
		Deleteds _deleted = Deleteds.NotDeleted;
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		/// <summary>
		/// One of three references, with refAnoLectivo and refEstabelecimento, that are written
		/// through SetReference; refBusZona, refEscalao, refEscalao2 and refAcessoRegraEscolar are
		/// written as raw longs.
		/// </summary>
		long _refUtilizador = 0;
		public virtual long refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}
		long _refAnoLectivo = 0;
		public virtual long refAnoLectivo
		{
			get { return _refAnoLectivo; }
			set { _refAnoLectivo = value; }
		}
		long _refEscalao = 0;
		public virtual long refEscalao
		{
			get { return _refEscalao; }
			set { _refEscalao = value; }
		}
		long _refEstabelecimento = 0;
		public virtual long refEstabelecimento
		{
			get { return _refEstabelecimento; }
			set { _refEstabelecimento = value; }
		}
		bool _TemSubsidio = false;
		public virtual bool TemSubsidio
		{
			get { return _TemSubsidio; }
			set { _TemSubsidio = value; }
		}
		long _refBusZona = 0;
		public virtual long refBusZona
		{
			get { return _refBusZona; }
			set { _refBusZona = value; }
		}
		bool _SemCursoZona = false;
		public virtual bool SemCursoZona
		{
			get { return _SemCursoZona; }
			set { _SemCursoZona = value; }
		}
		bool _TemManuaisEscolares = false;
		public virtual bool TemManuaisEscolares
		{
			get { return _TemManuaisEscolares; }
			set { _TemManuaisEscolares = value; }
		}
		bool _UsaHorarioTurma = false;
		public virtual bool UsaHorarioTurma
		{
			get { return _UsaHorarioTurma; }
			set { _UsaHorarioTurma = value; }
		}
		long _refAcessoRegraEscolar = 0;
		public virtual long refAcessoRegraEscolar
		{
			get { return _refAcessoRegraEscolar; }
			set { _refAcessoRegraEscolar = value; }
		}
		bool _AcessoLivre = false;
		public virtual bool AcessoLivre
		{
			get { return _AcessoLivre; }
			set { _AcessoLivre = value; }
		}
		bool _AcessoAlmoco = false;
		public virtual bool AcessoAlmoco
		{
			get { return _AcessoAlmoco; }
			set { _AcessoAlmoco = value; }
		}
		bool _AcessoFuros = false;
		public virtual bool AcessoFuros
		{
			get { return _AcessoFuros; }
			set { _AcessoFuros = value; }
		}
		bool _AcessoUltimoTempo = false;
		public virtual bool AcessoUltimoTempo
		{
			get { return _AcessoUltimoTempo; }
			set { _AcessoUltimoTempo = value; }
		}
		bool _AcessoIntervalos = false;
		public virtual bool AcessoIntervalos
		{
			get { return _AcessoIntervalos; }
			set { _AcessoIntervalos = value; }
		}
		bool _SaidaAcompanhado = false;
		public virtual bool SaidaAcompanhado
		{
			get { return _SaidaAcompanhado; }
			set { _SaidaAcompanhado = value; }
		}
		/// <summary>
		/// The Almoco and Escalao2 flag groups are written and read in alphabetical order of their
		/// names, not in the order declared here, so a new flag must be placed by name in every
		/// override.
		/// </summary>
		bool _AlmocoSeg = false;
		public virtual bool AlmocoSeg
		{
			get { return _AlmocoSeg; }
			set { _AlmocoSeg = value; }
		}
		bool _AlmocoTer = false;
		public virtual bool AlmocoTer
		{
			get { return _AlmocoTer; }
			set { _AlmocoTer = value; }
		}
		bool _AlmocoQua = false;
		public virtual bool AlmocoQua
		{
			get { return _AlmocoQua; }
			set { _AlmocoQua = value; }
		}
		bool _AlmocoQui = false;
		public virtual bool AlmocoQui
		{
			get { return _AlmocoQui; }
			set { _AlmocoQui = value; }
		}
		bool _AlmocoSex = false;
		public virtual bool AlmocoSex
		{
			get { return _AlmocoSex; }
			set { _AlmocoSex = value; }
		}
		bool _AlmocoSab = false;
		public virtual bool AlmocoSab
		{
			get { return _AlmocoSab; }
			set { _AlmocoSab = value; }
		}
		bool _AlmocoDom = false;
		public virtual bool AlmocoDom
		{
			get { return _AlmocoDom; }
			set { _AlmocoDom = value; }
		}
		bool _UsaAcessoEscolar = false;
		public virtual bool UsaAcessoEscolar
		{
			get { return _UsaAcessoEscolar; }
			set { _UsaAcessoEscolar = value; }
		}
		long _refEscalao2 = 0;
		public virtual long refEscalao2
		{
			get { return _refEscalao2; }
			set { _refEscalao2 = value; }
		}
		bool _Escalao2Seg = false;
		public virtual bool Escalao2Seg
		{
			get { return _Escalao2Seg; }
			set { _Escalao2Seg = value; }
		}
		bool _Escalao2Ter = false;
		public virtual bool Escalao2Ter
		{
			get { return _Escalao2Ter; }
			set { _Escalao2Ter = value; }
		}
		bool _Escalao2Qua = false;
		public virtual bool Escalao2Qua
		{
			get { return _Escalao2Qua; }
			set { _Escalao2Qua = value; }
		}
		bool _Escalao2Qui = false;
		public virtual bool Escalao2Qui
		{
			get { return _Escalao2Qui; }
			set { _Escalao2Qui = value; }
		}
		bool _Escalao2Sex = false;
		public virtual bool Escalao2Sex
		{
			get { return _Escalao2Sex; }
			set { _Escalao2Sex = value; }
		}
		bool _Escalao2Sab = false;
		public virtual bool Escalao2Sab
		{
			get { return _Escalao2Sab; }
			set { _Escalao2Sab = value; }
		}
		bool _Escalao2Dom = false;
		public virtual bool Escalao2Dom
		{
			get { return _Escalao2Dom; }
			set { _Escalao2Dom = value; }
		}
#endregion

		#region methods
		/// <summary>
		/// Adds 38 values in alphabetical order of column name, the same order as FillProperties
		/// and FillTypes, so position n here pairs with name n and type n there; ID and UPD are not
		/// included. Moving, adding or removing one entry shifts every later parameter.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_AcessoAlmoco);
			Parameters.Add(_AcessoFuros);
			Parameters.Add(_AcessoIntervalos);
			Parameters.Add(_AcessoLivre);
			Parameters.Add(_AcessoUltimoTempo);
			Parameters.Add(_AlmocoDom);
			Parameters.Add(_AlmocoQua);
			Parameters.Add(_AlmocoQui);
			Parameters.Add(_AlmocoSab);
			Parameters.Add(_AlmocoSeg);
			Parameters.Add(_AlmocoSex);
			Parameters.Add(_AlmocoTer);
			Parameters.Add((int)deleted);
			Parameters.Add(_Escalao2Dom);
			Parameters.Add(_Escalao2Qua);
			Parameters.Add(_Escalao2Qui);
			Parameters.Add(_Escalao2Sab);
			Parameters.Add(_Escalao2Seg);
			Parameters.Add(_Escalao2Sex);
			Parameters.Add(_Escalao2Ter);
			Parameters.Add(_InscritoProlongamento);
			Parameters.Add(_InscritoRefeicoes);
			// Position 22, where PC belongs, takes the database's current value instead of the
			// field.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAcessoRegraEscolar);
			Parameters.Add(SetReference(_refAnoLectivo));
			Parameters.Add(_refBusZona);
			Parameters.Add(_refEscalao);
			Parameters.Add(_refEscalao2);
			Parameters.Add(SetReference(_refEstabelecimento));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_SaidaAcompanhado);
			Parameters.Add(_SemCursoZona);
			Parameters.Add(_TemManuaisEscolares);
			Parameters.Add(_TemSubsidio);
			Parameters.Add(GetValidDateTime(_UltimaDataAlteracaoEscalao));
			Parameters.Add(_UsaAcessoEscolar);
			Parameters.Add(_UsaHorarioTurma);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Identical to the insert list for the first 38 values, then appends ID, giving 39; the
		/// two lists must change together or one of the operations will send values to the wrong
		/// columns.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_AcessoAlmoco);
			Parameters.Add(_AcessoFuros);
			Parameters.Add(_AcessoIntervalos);
			Parameters.Add(_AcessoLivre);
			Parameters.Add(_AcessoUltimoTempo);
			Parameters.Add(_AlmocoDom);
			Parameters.Add(_AlmocoQua);
			Parameters.Add(_AlmocoQui);
			Parameters.Add(_AlmocoSab);
			Parameters.Add(_AlmocoSeg);
			Parameters.Add(_AlmocoSex);
			Parameters.Add(_AlmocoTer);
			Parameters.Add((int)deleted);
			Parameters.Add(_Escalao2Dom);
			Parameters.Add(_Escalao2Qua);
			Parameters.Add(_Escalao2Qui);
			Parameters.Add(_Escalao2Sab);
			Parameters.Add(_Escalao2Seg);
			Parameters.Add(_Escalao2Sex);
			Parameters.Add(_Escalao2Ter);
			Parameters.Add(_InscritoProlongamento);
			Parameters.Add(_InscritoRefeicoes);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refAcessoRegraEscolar);
			Parameters.Add(SetReference(_refAnoLectivo));
			Parameters.Add(_refBusZona);
			Parameters.Add(_refEscalao);
			Parameters.Add(_refEscalao2);
			Parameters.Add(SetReference(_refEstabelecimento));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_SaidaAcompanhado);
			Parameters.Add(_SemCursoZona);
			Parameters.Add(_TemManuaisEscolares);
			Parameters.Add(_TemSubsidio);
			Parameters.Add(GetValidDateTime(_UltimaDataAlteracaoEscalao));
			Parameters.Add(_UsaAcessoEscolar);
			Parameters.Add(_UsaHorarioTurma);
			Parameters.Add(Database.GetUSR());
			// ID goes last, after USR, so it is the 39th parameter and is not part of the column
			// order shared with FillProperties.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Reads 40 columns by fixed ordinal: the 38 written columns in the same alphabetical
		/// order, with ID inserted at 20 and UPD at 36, which shifts every later ordinal by one or
		/// two relative to the parameter lists. For example refUtilizador is parameter 29 but
		/// ordinal 30. The query behind the reader must return columns in exactly this order.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_AcessoAlmoco = dr.GetBoolean(0);
			_AcessoFuros = dr.GetBoolean(1);
			_AcessoIntervalos = dr.GetBoolean(2);
			_AcessoLivre = dr.GetBoolean(3);
			_AcessoUltimoTempo = dr.GetBoolean(4);
			_AlmocoDom = dr.GetBoolean(5);
			_AlmocoQua = dr.GetBoolean(6);
			_AlmocoQui = dr.GetBoolean(7);
			_AlmocoSab = dr.GetBoolean(8);
			_AlmocoSeg = dr.GetBoolean(9);
			_AlmocoSex = dr.GetBoolean(10);
			_AlmocoTer = dr.GetBoolean(11);
			// The int column is cast straight to Deleteds, so a number with no named member still
			// loads as that raw enum value.
			_deleted = (Deleteds)dr.GetInt32(12);
			_Escalao2Dom = dr.GetBoolean(13);
			_Escalao2Qua = dr.GetBoolean(14);
			_Escalao2Qui = dr.GetBoolean(15);
			_Escalao2Sab = dr.GetBoolean(16);
			_Escalao2Seg = dr.GetBoolean(17);
			_Escalao2Sex = dr.GetBoolean(18);
			_Escalao2Ter = dr.GetBoolean(19);
			_ID = dr.GetInt64(20);
			_InscritoProlongamento = dr.GetBoolean(21);
			_InscritoRefeicoes = dr.GetBoolean(22);
			_PC = dr.GetInt64(23);
			_refAcessoRegraEscolar = dr.GetInt64(24);
			_refAnoLectivo = dr.GetInt64(25);
			_refBusZona = dr.GetInt64(26);
			_refEscalao = dr.GetInt64(27);
			_refEscalao2 = dr.GetInt64(28);
			_refEstabelecimento = dr.GetInt64(29);
			_refUtilizador = dr.GetInt64(30);
			_SaidaAcompanhado = dr.GetBoolean(31);
			_SemCursoZona = dr.GetBoolean(32);
			_TemManuaisEscolares = dr.GetBoolean(33);
			_TemSubsidio = dr.GetBoolean(34);
			_UltimaDataAlteracaoEscalao = dr.GetDateTime(35);
			_UPD = dr.GetDateTime(36);
			_UsaAcessoEscolar = dr.GetBoolean(37);
			_UsaHorarioTurma = dr.GetBoolean(38);
			_USR = dr.GetInt64(39);
			// Returns true on every path once all 40 reads complete.
			return true;
		}

		/// <summary>
		/// Lists the 38 written column names in the same order as the parameter lists and
		/// FillTypes; ID and UPD are absent, matching the writes.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
		propriedades.Add("AcessoAlmoco");
		propriedades.Add("AcessoFuros");
		propriedades.Add("AcessoIntervalos");
		propriedades.Add("AcessoLivre");
		propriedades.Add("AcessoUltimoTempo");
		propriedades.Add("AlmocoDom");
		propriedades.Add("AlmocoQua");
		propriedades.Add("AlmocoQui");
		propriedades.Add("AlmocoSab");
		propriedades.Add("AlmocoSeg");
		propriedades.Add("AlmocoSex");
		propriedades.Add("AlmocoTer");
		propriedades.Add("deleted");
		propriedades.Add("Escalao2Dom");
		propriedades.Add("Escalao2Qua");
		propriedades.Add("Escalao2Qui");
		propriedades.Add("Escalao2Sab");
		propriedades.Add("Escalao2Seg");
		propriedades.Add("Escalao2Sex");
		propriedades.Add("Escalao2Ter");
		propriedades.Add("InscritoProlongamento");
		propriedades.Add("InscritoRefeicoes");
		propriedades.Add("PC");
		propriedades.Add("refAcessoRegraEscolar");
		propriedades.Add("refAnoLectivo");
		propriedades.Add("refBusZona");
		propriedades.Add("refEscalao");
		propriedades.Add("refEscalao2");
		propriedades.Add("refEstabelecimento");
		propriedades.Add("refUtilizador");
		propriedades.Add("SaidaAcompanhado");
		propriedades.Add("SemCursoZona");
		propriedades.Add("TemManuaisEscolares");
		propriedades.Add("TemSubsidio");
		propriedades.Add("UltimaDataAlteracaoEscalao");
		propriedades.Add("UsaAcessoEscolar");
		propriedades.Add("UsaHorarioTurma");
		propriedades.Add("USR");
		}

		/// <summary>
		/// One type per name in FillProperties at the same index: 12 bool, one int for deleted, 9
		/// bool, 8 long from PC to refUtilizador, 4 bool, DateTime for UltimaDataAlteracaoEscalao,
		/// 2 bool, then long for USR, 38 in all.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(int));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(long));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(DateTime));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(bool));
		tipos.Add(typeof(long));
		}

		#endregion methods
	}
}
