/*
 * Maps one row tying refUtilizador, refProduto and refPeriodo to a DataInicio–DataFim range, a
 * SemIntervalo flag and seven flags from Seg to Dom. InitFromReader takes eighteen columns by
 * position. FillParametersInsert and FillParametersUpdate build a positional list in the
 * alphabetical order of FillProperties, and Update adds ID last. The PC and USR values written
 * come from Database.GetPC() and Database.GetUSR() at call time, not from the fields. The list
 * class loads rows by user, product, period or date.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
	public abstract class tblUtilizadorMarcacaoAutomatica : DBEntityBase<Sige3Database>
    {
        public tblUtilizadorMarcacaoAutomatica(Sige3Database Database)
            :
            base(Database)
        {
        }
        private long _ID = 0;
        /// <summary>
        /// Held as the Deleteds enum but sent as an int and read back with GetInt32 and a cast.
        /// Each enum member must therefore keep its numeric value for stored rows to map back to
        /// the same state.
        /// </summary>
        private Deleteds _deleted = 0;
        private long _refUtilizador = 0;
        private long _refProduto = 0;
        private long _refPeriodo = 0;
        private bool _SemIntervalo = false;
        /// <summary>
        /// DataInicio and DataFim start at 1 January 1800 and pass through GetValidDateTime before
        /// every write.
        /// </summary>
        private DateTime _DataInicio = new DateTime(1800, 1, 1);
        private DateTime _DataFim = new DateTime(1800, 1, 1);
        private bool _Seg = false;
        private bool _Ter = false;
        private bool _Qua = false;
        private bool _Qui = false;
        private bool _Sex = false;
        private bool _Sab = false;
        private bool _Dom = false;
        /// <summary>
        /// UPD, USR and PC hold what the last read returned. UPD is never sent by this class, and
        /// on write USR and PC are replaced by the Database values.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;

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
        /// A second name for the same _ID field, so setting either this or ID changes both.
        /// </summary>
        public long UtilizadorMarcacaoAutomaticaID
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
        /// Overrides the DBEntityBase member; the write methods read it through this property, not
        /// the field.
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
        public virtual long refProduto
        {
            get
            {
                return _refProduto;
            }
            set
            {
                _refProduto = value;
            }
        }
        public virtual long refPeriodo
        {
            get
            {
                return _refPeriodo;
            }
            set
            {
                _refPeriodo = value;
            }
        }
        public virtual bool SemIntervalo
        {
            get
            {
                return _SemIntervalo;
            }
            set
            {
                _SemIntervalo = value;
            }
        }
        public virtual DateTime DataInicio
        {
            get
            {
                return _DataInicio;
            }
            set
            {
                _DataInicio = value;
            }
        }
        public virtual DateTime DataFim
        {
            get
            {
                return _DataFim;
            }
            set
            {
                _DataFim = value;
            }
        }
        public virtual bool Seg
        {
            get
            {
                return _Seg;
            }
            set
            {
                _Seg = value;
            }
        }
        public virtual bool Ter
        {
            get
            {
                return _Ter;
            }
            set
            {
                _Ter = value;
            }
        }
        public virtual bool Qua
        {
            get
            {
                return _Qua;
            }
            set
            {
                _Qua = value;
            }
        }
        public virtual bool Qui
        {
            get
            {
                return _Qui;
            }
            set
            {
                _Qui = value;
            }
        }
        public virtual bool Sex
        {
            get
            {
                return _Sex;
            }
            set
            {
                _Sex = value;
            }
        }
        public virtual bool Sab
        {
            get
            {
                return _Sab;
            }
            set
            {
                _Sab = value;
            }
        }
        public virtual bool Dom
        {
            get
            {
                return _Dom;
            }
            set
            {
                _Dom = value;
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
        /// <summary>
        /// Builds sixteen positional values, index for index with FillProperties and FillTypes. The
        /// reference ids go through SetReference and the two dates through GetValidDateTime.
        /// Positions 4 and 15, counting from 0, come from Database.GetPC() and Database.GetUSR(),
        /// so whatever was assigned to PC or USR is not sent.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_DataFim));
            Parameters.Add(GetValidDateTime(_DataInicio));
            Parameters.Add((int)deleted);
            Parameters.Add(_Dom);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Qua);
            Parameters.Add(_Qui);
            Parameters.Add(SetReference(_refPeriodo));
            Parameters.Add(SetReference( _refProduto));
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(_Sab);
            Parameters.Add(_Seg);
            Parameters.Add(_SemIntervalo);
            Parameters.Add(_Sex);
            Parameters.Add(_Ter);
            Parameters.Add(Database.GetUSR());
        }
        /// <summary>
        /// Sends the same sixteen values as the insert, in the same order, plus ID as a seventeenth
        /// and last value. Moving ID or inserting any entry shifts every later position.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_DataFim));
            Parameters.Add(GetValidDateTime(_DataInicio));
            Parameters.Add((int)deleted);
            Parameters.Add(_Dom);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Qua);
            Parameters.Add(_Qui);
            Parameters.Add(SetReference(_refPeriodo));
            Parameters.Add(SetReference( _refProduto));
            Parameters.Add(SetReference(_refUtilizador));
            Parameters.Add(_Sab);
            Parameters.Add(_Seg);
            Parameters.Add(_SemIntervalo);
            Parameters.Add(_Sex);
            Parameters.Add(_Ter);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
        /// <summary>
        /// Reads eighteen columns by ordinal. The fifteen values from DataFim to Ter sit at 0 to
        /// 14, UPD is at 15, USR at 16 and ID at 17. The deleted column is cast straight to
        /// Deleteds.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
                _DataFim = dr.GetDateTime(0);
                _DataInicio = dr.GetDateTime(1);
                _deleted = (Deleteds) dr.GetInt32(2);
                _Dom = dr.GetBoolean(3);
                _PC = dr.GetInt64(4);
                _Qua = dr.GetBoolean(5);
                _Qui = dr.GetBoolean(6);
                _refPeriodo = dr.GetInt64(7);
                _refProduto = dr.GetInt64(8);
                _refUtilizador = dr.GetInt64(9);
                _Sab = dr.GetBoolean(10);
                _Seg = dr.GetBoolean(11);
                _SemIntervalo = dr.GetBoolean(12);
                _Sex = dr.GetBoolean(13);
                _Ter = dr.GetBoolean(14);
                _UPD = dr.GetDateTime(15);
                _USR = dr.GetInt64(16);
                _ID = dr.GetInt64(17);
			return true;
		}
		/// <summary>
		/// Sixteen names in alphabetical order, omitting ID and UPD; they line up index by index
		/// with FillTypes and with the insert parameter list.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
            propriedades.Add("DataFim");
            propriedades.Add("DataInicio");
            propriedades.Add("deleted");
            propriedades.Add("Dom");
            propriedades.Add("PC");
            propriedades.Add("Qua");
            propriedades.Add("Qui");
            propriedades.Add("refPeriodo");
            propriedades.Add("refProduto");
            propriedades.Add("refUtilizador");
            propriedades.Add("Sab");
            propriedades.Add("Seg");
            propriedades.Add("SemIntervalo");
            propriedades.Add("Sex");
            propriedades.Add("Ter");
            propriedades.Add("USR");
		}
		/// <summary>
		/// deleted is typed int here, matching the (int) cast used on write rather than the
		/// Deleteds property type.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(long));
		}
    }
	
	/// <summary>
	/// Abstract entity list of T rows; each selector forwards one argument under a fixed name to
	/// LoadFromSP.
	/// </summary>
	[Serializable()]
	public abstract class tblUtilizadorMarcacaoAutomaticaList<T> : DBEntityListBase<T,Sige3Database> where T : tblUtilizadorMarcacaoAutomatica
	{ 
		public tblUtilizadorMarcacaoAutomaticaList(Sige3Database Database)
			:
			base(Database)
		{
		}
		public void SelectByrefUtilizador(long refUtilizador)
        {
            LoadFromSP("tblUtilizadorMarcacaoAutomatica_SelectByrefUtilizador", refUtilizador);
        }
		public void SelectByrefProduto(long refProduto)
        {
            LoadFromSP("tblUtilizadorMarcacaoAutomatica_SelectByrefProduto", refProduto);
        }
		public void SelectByrefPeriodo(long refPeriodo)
        {
            LoadFromSP("tblUtilizadorMarcacaoAutomatica_SelectByrefPeriodo", refPeriodo);
        }
        /// <summary>
        /// The date is passed to LoadFromSP as given, without GetValidDateTime.
        /// </summary>
        public void SelectByDate(DateTime data)
        {
            LoadFromSP("tblUtilizadorMarcacaoAutomatica_clist_SelectByDate", data);
        }
    }
}
