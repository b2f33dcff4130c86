/*
 * Maps one row tying refUtilizador and refAnoLectivo to a decimal Valor, an int Periodicidade and
 * a DataI–DataF range. It also holds ten flags, a Manha and a Tarde variant for each of Segunda,
 * Terca, Quarta, Quinta and Sexta. InitFromReader reads twenty-one columns by position. The insert
 * and update methods send nineteen values in the alphabetical order of FillProperties, with update
 * adding ID last. PC and USR are taken from Database at write time, and the list class loads rows
 * by user id and anolectivo.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
	public abstract class tblUtilizadorSuplemento : DBEntityBase<Sige3Database>
    {
        public tblUtilizadorSuplemento(Sige3Database Database)
            :
            base(Database)
        {
        }
        /// <summary>
        /// Fields start at zero, false or 1 January 1800 until InitFromReader or a setter assigns
        /// them.
        /// </summary>
        private long _ID = 0;
        private Deleteds _deleted = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        private long _refUtilizador = 0;
        /// <summary>
        /// Valor is decimal and read with GetDecimal, so amounts keep decimal precision on load and
        /// save.
        /// </summary>
        private decimal _Valor = 0;
        /// <summary>
        /// Periodicidade is a plain int, passed and read unchanged; this class attaches no meaning
        /// to its values.
        /// </summary>
        private int _Periodicidade = 0;
        /// <summary>
        /// DataI and DataF go through GetValidDateTime before each write, so a new, unloaded row
        /// hands its 1800 default into that call.
        /// </summary>
        private DateTime _DataI = new DateTime(1800, 1, 1);
        private DateTime _DataF = new DateTime(1800, 1, 1);
        /// <summary>
        /// Ten flags, one Manha and one Tarde per name from Segunda to Sexta. In the parameter and
        /// reader order they are interleaved alphabetically by day, with Manha before Tarde, not
        /// grouped by Manha then Tarde.
        /// </summary>
        private bool _SegundaManha = false;
        private bool _TercaManha = false;
        private bool _QuartaManha = false;
        private bool _QuintaManha = false;
        private bool _SextaManha = false;
        private bool _SegundaTarde = false;
        private bool _TercaTarde = false;
        private bool _QuartaTarde = false;
        private bool _QuintaTarde = false;
        private bool _SextaTarde = false;
        private long _refAnoLectivo = 0;

        /// <summary>
        /// The key that FillParametersUpdate appends last and InitFromReader fills from column 3.
        /// </summary>
        public override  long ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        /// <summary>
        /// Sent as (int)deleted and read back through GetInt32 and a cast, so stored values must
        /// follow the Deleteds numbering.
        /// </summary>
        public override Deleteds deleted
        {
            get
            {
                return _deleted;
            }
            set
            {
                _deleted = value;
            }
        }
        public virtual DateTime UPD
        {
            get
            {
                return _UPD;
            }
            set
            {
                _UPD = value;
            }
        }
        public virtual long USR
        {
            get
            {
                return _USR;
            }
            set
            {
                _USR = value;
            }
        }
        public virtual long PC
        {
            get
            {
                return _PC;
            }
            set
            {
                _PC = value;
            }
        }
        public virtual long refUtilizador
        {
            get
            {
                return _refUtilizador;
            }
            set
            {
                _refUtilizador = value;
            }
        }
        public virtual decimal Valor
        {
            get
            {
                return _Valor;
            }
            set
            {
                _Valor = value;
            }
        }
        public virtual int Periodicidade
        {
            get
            {
                return _Periodicidade;
            }
            set
            {
                _Periodicidade = value;
            }
        }
        public virtual DateTime DataI
        {
            get
            {
                return _DataI;
            }
            set
            {
                _DataI = value;
            }
        }
        public virtual DateTime DataF
        {
            get
            {
                return _DataF;
            }
            set
            {
                _DataF = value;
            }
        }
        public virtual bool SegundaManha
        {
            get
            {
                return _SegundaManha;
            }
            set
            {
                _SegundaManha = value;
            }
        }
        public virtual bool TercaManha
        {
            get
            {
                return _TercaManha;
            }
            set
            {
                _TercaManha = value;
            }
        }
        public virtual bool QuartaManha
        {
            get
            {
                return _QuartaManha;
            }
            set
            {
                _QuartaManha = value;
            }
        }
        public virtual bool QuintaManha
        {
            get
            {
                return _QuintaManha;
            }
            set
            {
                _QuintaManha = value;
            }
        }
        public virtual bool SextaManha
        {
            get
            {
                return _SextaManha;
            }
            set
            {
                _SextaManha = value;
            }
        }
        public virtual bool SegundaTarde
        {
            get
            {
                return _SegundaTarde;
            }
            set
            {
                _SegundaTarde = value;
            }
        }
        public virtual bool TercaTarde
        {
            get
            {
                return _TercaTarde;
            }
            set
            {
                _TercaTarde = value;
            }
        }
        public virtual bool QuartaTarde
        {
            get
            {
                return _QuartaTarde;
            }
            set
            {
                _QuartaTarde = value;
            }
        }
        public virtual bool QuintaTarde
        {
            get
            {
                return _QuintaTarde;
            }
            set
            {
                _QuintaTarde = value;
            }
        }
        public virtual bool SextaTarde
        {
            get
            {
                return _SextaTarde;
            }
            set
            {
                _SextaTarde = value;
            }
        }
        public virtual long refAnoLectivo
        {
            get
            {
                return _refAnoLectivo;
            }
            set
            {
                _refAnoLectivo = value;
            }
        }
        /// <summary>
        /// Nineteen positional values, index for index with FillProperties. They run DataF, DataI,
        /// deleted, PC, Periodicidade, then the Quarta and Quinta flags, refAnoLectivo,
        /// refUtilizador, then the Segunda, Sexta and Terca flags, USR and Valor. PC at index 3 and
        /// USR at index 17 come from Database, not from the fields.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_DataF));
            Parameters.Add(GetValidDateTime(_DataI));
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Periodicidade);
            Parameters.Add(_QuartaManha);
            Parameters.Add(_QuartaTarde);
            Parameters.Add(_QuintaManha);
            Parameters.Add(_QuintaTarde);
            Parameters.Add(_refAnoLectivo);
            Parameters.Add(_refUtilizador);
            Parameters.Add(_SegundaManha);
            Parameters.Add(_SegundaTarde);
            Parameters.Add(_SextaManha);
            Parameters.Add(_SextaTarde);
            Parameters.Add(_TercaManha);
            Parameters.Add(_TercaTarde);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_Valor);
        }
        /// <summary>
        /// The insert list plus ID as a twentieth value at index 19; inserting any entry above
        /// shifts ID and every later argument.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_DataF));
            Parameters.Add(GetValidDateTime(_DataI));
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Periodicidade);
            Parameters.Add(_QuartaManha);
            Parameters.Add(_QuartaTarde);
            Parameters.Add(_QuintaManha);
            Parameters.Add(_QuintaTarde);
            Parameters.Add(_refAnoLectivo);
            Parameters.Add(_refUtilizador);
            Parameters.Add(_SegundaManha);
            Parameters.Add(_SegundaTarde);
            Parameters.Add(_SextaManha);
            Parameters.Add(_SextaTarde);
            Parameters.Add(_TercaManha);
            Parameters.Add(_TercaTarde);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_Valor);
            Parameters.Add(ID);
        }
        /// <summary>
        /// Twenty-one columns: the write order with ID inserted at 3 and UPD at 18. Every field
        /// from PC to TercaTarde therefore sits one position later than in the parameter list, and
        /// USR and Valor sit two later. For example, PC is parameter 3 but column 4, and Valor is
        /// parameter 18 but column 20.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
                _DataF = dr.GetDateTime(0);
                _DataI = dr.GetDateTime(1);
                _deleted = (Deleteds) dr.GetInt32(2);
                _ID = dr.GetInt64(3);
                _PC = dr.GetInt64(4);
                _Periodicidade = dr.GetInt32(5);
                _QuartaManha = dr.GetBoolean(6);
                _QuartaTarde = dr.GetBoolean(7);
                _QuintaManha = dr.GetBoolean(8);
                _QuintaTarde = dr.GetBoolean(9);
                _refAnoLectivo = dr.GetInt64(10);
                _refUtilizador = dr.GetInt64(11);
                _SegundaManha = dr.GetBoolean(12);
                _SegundaTarde = dr.GetBoolean(13);
                _SextaManha = dr.GetBoolean(14);
                _SextaTarde = dr.GetBoolean(15);
                _TercaManha = dr.GetBoolean(16);
                _TercaTarde = dr.GetBoolean(17);
                _UPD = dr.GetDateTime(18);
                _USR = dr.GetInt64(19);
                _Valor = dr.GetDecimal(20);
			return true;
		}
		/// <summary>
		/// Nineteen names without ID and UPD, in the same order as both parameter lists.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("DataF");
            propriedades.Add("DataI");
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("Periodicidade");
            propriedades.Add("QuartaManha");
            propriedades.Add("QuartaTarde");
            propriedades.Add("QuintaManha");
            propriedades.Add("QuintaTarde");
            propriedades.Add("refAnoLectivo");
            propriedades.Add("refUtilizador");
            propriedades.Add("SegundaManha");
            propriedades.Add("SegundaTarde");
            propriedades.Add("SextaManha");
            propriedades.Add("SextaTarde");
            propriedades.Add("TercaManha");
            propriedades.Add("TercaTarde");
            propriedades.Add("USR");
            propriedades.Add("Valor");
		}
		/// <summary>
		/// Types by index: DataF and DataI DateTime, deleted int, PC long, Periodicidade int, four
		/// bools, two longs for the references, six bools, USR long, Valor decimal.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(decimal));
		}
    }
	
	/// <summary>
	/// Abstract entity list whose two selectors both take a user id and an anolectivo value.
	/// </summary>
	[Serializable()]
	public abstract class tblUtilizadorSuplementoList<T> : DBEntityListBase<T,Sige3Database> where T : tblUtilizadorSuplemento
	{ 
		public tblUtilizadorSuplementoList(Sige3Database Database)
			:
			base(Database)
		{
		}
		/// <summary>
		/// Passes userid and then anolectivo, in that order, to LoadFromSP.
		/// </summary>
		public void SelectRowByUtilizador(long userid, long anolectivo)
        {
            LoadFromSP("tblUtilizadorSuplemento_clist_SelectRowByUtilizador", userid,anolectivo);
        }
		/// <summary>
		/// Adds a DateTime between the two ids, so the order userid, data, anolectivo must match
		/// the named query; the date is passed as given.
		/// </summary>
		public void SelectRowByUtilizadorValid(long userid, DateTime data, long anolectivo)
        {
            LoadFromSP("tblUtilizadorSuplemento_clist_SelectRowByUtilizadorValid", userid, data, anolectivo);
        }
    }
}
