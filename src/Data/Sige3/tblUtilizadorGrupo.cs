/*
 * Maps one tblUtilizadorGrupo row to fields and back for DBEntityBase. The insert and update
 * builders emit 18 values in case-insensitive alphabetical order by name, with the update adding
 * ID last. FillProperties and FillTypes list the same 18 names and types in that order.
 * InitFromReader reads 20 columns by index and follows the same sort only through USR, with ID and
 * ValidadeEntrega read after it, so reader indices must be checked separately from parameter
 * positions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using BusinessLayer;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public  abstract class tblUtilizadorGrupo : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Booleans default to false, integers to 0, SaldoDefault to 0 and strings to empty until
		/// set or read.
		/// </summary>
		private bool _SaidaAutomatica = false;
		private long _ID = 0;
		private Deleteds _deleted = 0;
		/// <summary>
		/// 1800-01-01 is the default until a row is read.
		/// </summary>
		private DateTime _UPD = new DateTime(1800,1,1);
		private long _USR = 0;
		private long _PC = 0;
		private string _Nome = "";
		private int _Tipo = 0;
		private int _Icon = 0;
		private bool _ConsumoAcesso = false;
		private long _refEscalao = 0;
		private string _ExternalID = "";
		private bool _EntregaParcial = false;
		private bool _ValidadeEntrega = false;
		private int _DiasValidadeEntrega = 0;
		private decimal _SaldoDefault = 0;
		private bool _BloqueiaPOS = false;
		private long _refEstabelecimento = 0;
		private bool _Geral = false;
		private bool _Ativo = false;
		public tblUtilizadorGrupo(Sige3Database Database)
			: 
			base(Database)
		{
		}
		public virtual bool SaidaAutomatica { get {return _SaidaAutomatica;} set {_SaidaAutomatica = value;} }
		public override long ID { get {return (long) _ID;} set {_ID = (long) value;} }
		/// <summary>
		/// A second name over the same _ID field. It bypasses the ID property, so a subclass
		/// override of ID does not change what this returns.
		/// </summary>
		public long UtilizadorGrupoID { get { return _ID; } set { _ID = value; } }
		public override Deleteds deleted { get {return (Deleteds) _deleted;} set {_deleted = (Deleteds) value;} }
		public virtual DateTime UPD { get {return _UPD;} set {_UPD = value;} }
		public virtual long USR { get {return _USR;} set {_USR = value;} }
		public virtual long PC { get {return _PC;} set {_PC = value;} }
		public virtual string Nome { get {return _Nome;} set {_Nome = value;} }
		public virtual int Tipo { get {return _Tipo;} set {_Tipo = value;} }
		public virtual int Icon { get {return _Icon;} set {_Icon = value;} }
		public virtual bool ConsumoAcesso { get {return _ConsumoAcesso;} set {_ConsumoAcesso = value;} }
		public virtual long refEscalao { get {return _refEscalao;} set {_refEscalao = value;} }
		public virtual string ExternalID { get {return _ExternalID;} set {_ExternalID = value;} }
		public virtual bool EntregaParcial { get {return _EntregaParcial;} set {_EntregaParcial = value;} }
		public virtual bool ValidadeEntrega { get {return _ValidadeEntrega;} set {_ValidadeEntrega = value;} }
		public virtual int DiasValidadeEntrega { get {return _DiasValidadeEntrega;} set {_DiasValidadeEntrega = value;} }
		public virtual decimal SaldoDefault { get {return _SaldoDefault;} set {_SaldoDefault = value;} }
		public virtual bool BloqueiaPOS { get {return _BloqueiaPOS;} set {_BloqueiaPOS = value;} }
		public virtual long refEstabelecimento { get {return _refEstabelecimento;} set {_refEstabelecimento = value;} }
		public virtual bool Geral { get {return _Geral;} set {_Geral = value;} }
		public virtual bool Ativo { get {return _Ativo;} set {_Ativo = value;} }
		/// <summary>
		/// Order: Ativo, BloqueiaPOS, ConsumoAcesso, deleted, DiasValidadeEntrega, EntregaParcial,
		/// ExternalID, Geral, Icon, Nome, PC, refEscalao, refEstabelecimento, SaidaAutomatica,
		/// SaldoDefault, Tipo, USR, ValidadeEntrega.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_Ativo);
			Parameters.Add(_BloqueiaPOS);
			Parameters.Add(_ConsumoAcesso);
			Parameters.Add((int) deleted);
			Parameters.Add(_DiasValidadeEntrega);
			Parameters.Add(_EntregaParcial);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Geral);
			Parameters.Add(_Icon);
			Parameters.Add(_Nome);
			// PC and USR come from the Database at save time, not from the properties.
			Parameters.Add(this.Database.GetPC());
			// refEscalao is sent as a raw long, while refEstabelecimento on the next line goes
			// through SetReference.
			Parameters.Add(_refEscalao);
			Parameters.Add(SetReference(_refEstabelecimento));
			Parameters.Add(_SaidaAutomatica);
			Parameters.Add(_SaldoDefault);
			Parameters.Add(_Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(_ValidadeEntrega);
		}
		/// <summary>
		/// Same 18 values as the insert list, with ID appended as argument 18.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Ativo);
			Parameters.Add(_BloqueiaPOS);
			Parameters.Add(_ConsumoAcesso);
			Parameters.Add((int) deleted);
			Parameters.Add(_DiasValidadeEntrega);
			Parameters.Add(_EntregaParcial);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Geral);
			Parameters.Add(_Icon);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refEscalao);
			Parameters.Add(SetReference(_refEstabelecimento));
			Parameters.Add(_SaidaAutomatica);
			Parameters.Add(_SaldoDefault);
			Parameters.Add(_Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(_ValidadeEntrega);
			Parameters.Add(ID);
		}
		/// <summary>
		/// Through index 17 the columns follow the alphabetical sort, with UPD at 16. ID is read at
		/// 18 and ValidadeEntrega at 19, whereas ValidadeEntrega is parameter 17. It always returns
		/// true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
				_Ativo = dr.GetBoolean(0);
				_BloqueiaPOS = dr.GetBoolean(1);
				_ConsumoAcesso = dr.GetBoolean(2);
				_deleted = (Deleteds) dr.GetInt32(3);
				_DiasValidadeEntrega = dr.GetInt32(4);
				_EntregaParcial = dr.GetBoolean(5);
				_ExternalID = dr.GetString(6);
				_Geral = dr.GetBoolean(7);
				_Icon = dr.GetInt32(8);
				_Nome = dr.GetString(9);
				_PC = dr.GetInt64(10);
				_refEscalao = dr.GetInt64(11);
				_refEstabelecimento = dr.GetInt64(12);
				_SaidaAutomatica = dr.GetBoolean(13);
				_SaldoDefault = dr.GetDecimal(14);
				_Tipo = dr.GetInt32(15);
				_UPD = dr.GetDateTime(16);
				_USR = dr.GetInt64(17);
				// ID is column 18, after USR, not in its alphabetical place.
				_ID = dr.GetInt64(18);
				_ValidadeEntrega = dr.GetBoolean(19);

			return true;
		}
		/// <summary>
		/// Names in the same order as the parameter builders. Position n must match position n in
		/// FillTypes.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Ativo");
			propriedades.Add("BloqueiaPOS");
			propriedades.Add("ConsumoAcesso");
			propriedades.Add("deleted");
			propriedades.Add("DiasValidadeEntrega");
			propriedades.Add("EntregaParcial");
			propriedades.Add("ExternalID");
			propriedades.Add("Geral");
			propriedades.Add("Icon");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refEscalao");
			propriedades.Add("refEstabelecimento");
			propriedades.Add("SaidaAutomatica");
			propriedades.Add("SaldoDefault");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
			propriedades.Add("ValidadeEntrega");
		}
		/// <summary>
		/// For example, index 14 is decimal for SaldoDefault and indices 10 to 12 are long for PC,
		/// refEscalao and refEstabelecimento.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(string));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
		}
	}
}
