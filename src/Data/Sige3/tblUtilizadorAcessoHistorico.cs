/*
 * Maps tblUtilizadorAcessoHistorico rows to an abstract entity. InitFromReader fills fourteen
 * fields from ordinals 0 to 13. FillParametersInsert builds twelve positional values, and
 * FillParametersUpdate builds the same twelve plus ID. The values, FillProperties names and
 * FillTypes entries share one alphabetical order and must stay aligned by index. PC and USR sent
 * on save come from the Database object, and UPD is only read. The list class adds no queries.
 */
using System; 
using System.Collections.Generic; 

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblUtilizadorAcessoHistorico : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// Date fields start at this fixed constructed value, not DateTime.MinValue.
        /// </summary>
        private DateTime _UPD = new DateTime(1800,1,1);
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        private Int64 _refUtilizador = 0;
        /// <summary>
        /// InOut is a plain Int32 with no enum or range check; any int is written as given.
        /// </summary>
        private Int32 _InOut = 0;
        private DateTime _Data = new DateTime(1800,1,1);
        private Int64 _refLocal = 0;
        private Boolean _Manual = false;
        private String _Motivo = "";
        /// <summary>
        /// Motivo, Obs and Operador start as empty strings, not null. Operador is free text here,
        /// not a numeric reference.
        /// </summary>
        private String _Obs = "";
        private String _Operador = "";
        private Int64 _refPontoAcesso = 0;

        public tblUtilizadorAcessoHistorico(Sige3Database Database)
            : base(Database)
        {
        }

        public override Int64 ID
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

        public virtual Int64 USR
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

        public virtual Int64 PC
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

        public virtual Int64 refUtilizador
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

        public virtual Int32 InOut
        {
            get
            {
                return _InOut;
            }
            set
            {
                _InOut = value;
            }
        }

        public virtual DateTime Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }

        public virtual Int64 refLocal
        {
            get
            {
                return _refLocal;
            }
            set
            {
                _refLocal = value;
            }
        }

        public virtual Boolean Manual
        {
            get
            {
                return _Manual;
            }
            set
            {
                _Manual = value;
            }
        }

        public virtual String Motivo
        {
            get
            {
                return _Motivo;
            }
            set
            {
                _Motivo = value;
            }
        }

        public virtual String Obs
        {
            get
            {
                return _Obs;
            }
            set
            {
                _Obs = value;
            }
        }

        public virtual String Operador
        {
            get
            {
                return _Operador;
            }
            set
            {
                _Operador = value;
            }
        }

        public virtual Int64 refPontoAcesso
        {
            get
            {
                return _refPontoAcesso;
            }
            set
            {
                _refPontoAcesso = value;
            }
        }


        /// <summary>
        /// Builds twelve values at indexes 0 to 11: Data, deleted, InOut, Manual, Motivo, Obs,
        /// Operador, PC, refLocal, refPontoAcesso, refUtilizador and USR. ID is omitted. PC and USR
        /// are taken from Database.GetPC() and GetUSR(), so the PC and USR fields do not affect
        /// what is written.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Data passes through the inherited GetValidDateTime helper rather than being sent as
            // stored.
            Parameters.Add(GetValidDateTime(_Data)); //@Data
            Parameters.Add((int)deleted); //@deleted
            Parameters.Add(_InOut); //@InOut
            Parameters.Add(_Manual); //@Manual
            Parameters.Add(_Motivo); //@Motivo
            Parameters.Add(_Obs); //@Obs
            Parameters.Add(_Operador); //@Operador
            Parameters.Add(Database.GetPC()); //@PC
            Parameters.Add(_refLocal); //@refLocal
            Parameters.Add(_refPontoAcesso); //@refPontoAcesso
            Parameters.Add(_refUtilizador); //@refUtilizador
            Parameters.Add(Database.GetUSR()); //@USR
       }

        /// <summary>
        /// Sends the same twelve values in the same order, then ID at index 12. A column added to
        /// only one of the two lists would shift every later value.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data)); //@Data
            Parameters.Add((int)deleted); //@deleted
            Parameters.Add(_InOut); //@InOut
            Parameters.Add(_Manual); //@Manual
            Parameters.Add(_Motivo); //@Motivo
            Parameters.Add(_Obs); //@Obs
            Parameters.Add(_Operador); //@Operador
            Parameters.Add(Database.GetPC()); //@PC
            Parameters.Add(_refLocal); //@refLocal
            Parameters.Add(_refPontoAcesso); //@refPontoAcesso
            Parameters.Add(_refUtilizador); //@refUtilizador
            Parameters.Add(Database.GetUSR()); //@USR
            Parameters.Add(ID);
       }

        /// <summary>
        /// Reads fourteen columns in alphabetical order. ID sits at ordinal 2 and UPD at ordinal
        /// 12, and neither is written back. For example, ordinal 4 is Manual via GetBoolean and
        /// ordinal 10 is refPontoAcesso via GetInt64. The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Data = dr.GetDateTime(0);
            // The int is cast to Deleteds without checking that it is a defined value.
            _deleted = (Deleteds)dr.GetInt32(1);
            _ID = dr.GetInt64(2);
            _InOut = dr.GetInt32(3);
            _Manual = dr.GetBoolean(4);
            _Motivo = dr.GetString(5);
            _Obs = dr.GetString(6);
            _Operador = dr.GetString(7);
            _PC = dr.GetInt64(8);
            _refLocal = dr.GetInt64(9);
            _refPontoAcesso = dr.GetInt64(10);
            _refUtilizador = dr.GetInt64(11);
            _UPD = dr.GetDateTime(12);
            _USR = dr.GetInt64(13);

            return true;
        }


        /// <summary>
        /// Lists the twelve written properties in the positions of the insert values. ID and UPD
        /// are excluded.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("InOut");
            propriedades.Add("Manual");
            propriedades.Add("Motivo");
            propriedades.Add("Obs");
            propriedades.Add("Operador");
            propriedades.Add("PC");
            propriedades.Add("refLocal");
            propriedades.Add("refPontoAcesso");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
        }
        /// <summary>
        /// Gives one type per name above: DateTime for Data, int for deleted and InOut, bool for
        /// Manual, string for the three text fields, and long for the last five.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
    }


    /// <summary>
    /// Typed collection for concrete tblUtilizadorAcessoHistorico subclasses. It defines no query
    /// methods of its own.
    /// </summary>
    [Serializable]
    public abstract class tblUtilizadorAcessoHistoricoList<T> : DBEntityListBase<T, Sige3Database> where T : tblUtilizadorAcessoHistorico
    {
        public tblUtilizadorAcessoHistoricoList(Sige3Database Database)
            : base(Database)
        {
        }
    }
}
