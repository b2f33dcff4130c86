/*
 * Maps tblUtilizadorAlerta rows to an abstract entity. InitFromReader fills eleven fields by
 * ordinal. FillParametersInsert builds nine positional values, and FillParametersUpdate builds the
 * same nine plus ID. Values, FillProperties names and FillTypes entries follow one alphabetical
 * order, from Assunto to USR. PC and USR written on save come from Database, and UPD is only read.
 * The list class adds no queries.
 */
using System; 
using System.Collections.Generic; 

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblUtilizadorAlerta : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        private Int64 _refUtilizador = 0;
        private DateTime _Data = new DateTime(1800,1,1);
        private String _Assunto = "";
        private String _Texto = "";
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// Lida and DataLida are separate fields. Nothing in this class sets one when the other
        /// changes, so callers must keep them consistent.
        /// </summary>
        private Boolean _Lida = false;
        /// <summary>
        /// Both date fields start at this fixed constructed value, not DateTime.MinValue. An unread
        /// alert's DataLida is written with that value unless it is set.
        /// </summary>
        private DateTime _DataLida = new DateTime(1800,1,1);
        private DateTime _UPD = new DateTime(1800,1,1);
        private Int64 _USR = 0;
        private Int64 _PC = 0;

        public tblUtilizadorAlerta(Sige3Database Database)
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

        public virtual String Assunto
        {
            get
            {
                return _Assunto;
            }
            set
            {
                _Assunto = value;
            }
        }

        public virtual String Texto
        {
            get
            {
                return _Texto;
            }
            set
            {
                _Texto = value;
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

        public virtual Boolean Lida
        {
            get
            {
                return _Lida;
            }
            set
            {
                _Lida = value;
            }
        }

        public virtual DateTime DataLida
        {
            get
            {
                return _DataLida;
            }
            set
            {
                _DataLida = value;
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


        /// <summary>
        /// Builds nine values at indexes 0 to 8: Assunto, Data, DataLida, deleted as int, Lida, PC,
        /// refUtilizador, Texto and USR. ID is omitted, and PC and USR come from Database rather
        /// than from the fields.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(_Assunto); //@Assunto
            Parameters.Add(GetValidDateTime(_Data)); //@Data
            // Both dates go through the inherited GetValidDateTime helper, the same as Data on the
            // line above.
            Parameters.Add(GetValidDateTime(_DataLida)); //@DataLida
            Parameters.Add((int)deleted); //@deleted
            Parameters.Add(_Lida); //@Lida
            Parameters.Add(Database.GetPC()); //@PC
            Parameters.Add(_refUtilizador); //@refUtilizador
            Parameters.Add(_Texto); //@Texto
            Parameters.Add(Database.GetUSR()); //@USR
       }

        /// <summary>
        /// Sends the same nine values in the same order, then ID at index 9. Any reordering must be
        /// made in both methods.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(_Assunto); //@Assunto
            Parameters.Add(GetValidDateTime(_Data)); //@Data
            Parameters.Add(GetValidDateTime(_DataLida)); //@DataLida
            Parameters.Add((int)deleted); //@deleted
            Parameters.Add(_Lida); //@Lida
            Parameters.Add(Database.GetPC()); //@PC
            Parameters.Add(_refUtilizador); //@refUtilizador
            Parameters.Add(_Texto); //@Texto
            Parameters.Add(Database.GetUSR()); //@USR
            Parameters.Add(ID);
       }

        /// <summary>
        /// Reads eleven columns at ordinals 0 to 10 in alphabetical order. ID is at ordinal 4 and
        /// UPD at ordinal 9, and neither is written back. For example, ordinal 5 is Lida via
        /// GetBoolean and ordinal 8 is Texto via GetString. The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Assunto = dr.GetString(0);
            _Data = dr.GetDateTime(1);
            _DataLida = dr.GetDateTime(2);
            // The int column is cast to Deleteds without a range check.
            _deleted = (Deleteds)dr.GetInt32(3);
            _ID = dr.GetInt64(4);
            _Lida = dr.GetBoolean(5);
            _PC = dr.GetInt64(6);
            _refUtilizador = dr.GetInt64(7);
            _Texto = dr.GetString(8);
            _UPD = dr.GetDateTime(9);
            _USR = dr.GetInt64(10);

            return true;
        }


        /// <summary>
        /// Lists the nine written properties at the same indexes as the insert values.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Assunto");
            propriedades.Add("Data");
            propriedades.Add("DataLida");
            propriedades.Add("deleted");
            propriedades.Add("Lida");
            propriedades.Add("PC");
            propriedades.Add("refUtilizador");
            propriedades.Add("Texto");
            propriedades.Add("USR");
        }
        /// <summary>
        /// Gives one type per name above: string, two DateTimes, int for deleted, bool for Lida,
        /// long for PC and refUtilizador, string for Texto, and long for USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(string));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
        }
    }


    /// <summary>
    /// Typed collection for concrete tblUtilizadorAlerta subclasses. It adds no query methods of
    /// its own.
    /// </summary>
    [Serializable]
    public abstract class tblUtilizadorAlertaList<T> : DBEntityListBase<T, Sige3Database> where T : tblUtilizadorAlerta
    {
        public tblUtilizadorAlertaList(Sige3Database Database)
            : base(Database)
        {
        }
    }
}
