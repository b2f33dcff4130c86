/*
 * Maps tblUpdatePostos rows. InitFromReader fills nine fields by ordinal. The two FillParameters
 * methods build positional lists: the insert list omits ID, and the update list appends ID last.
 * Parameters, FillProperties names and FillTypes entries share one alphabetical order and line up
 * by index. PC and USR are sent from the Database object rather than from the fields, and UPD is
 * never sent. The list class adds three stored-procedure queries.
 */
using System; 
using System.Collections.Generic; 

namespace QuabeLor.Data.Sige3
{
    /*
    * Tabela de instalações das updates nos Postos de Trabalho.
    */
    [Serializable]
    public abstract class tblUpdatePostos : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        /// <summary>
        /// Date fields default to this fixed constructed value, not DateTime.MinValue, until they
        /// are read or set.
        /// </summary>
        private DateTime _UPD = new DateTime(1800,1,1);
        private Int64 _refPosto = 0;
        private DateTime _Data = new DateTime(1800,1,1);
        private String _Versao = "";
        private Int64 _refAplicacao = 0;

        public tblUpdatePostos(Sige3Database Database)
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

        public virtual Int64 refPosto
        {
            get
            {
                return _refPosto;
            }
            set
            {
                _refPosto = value;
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

        public virtual String Versao
        {
            get
            {
                return _Versao;
            }
            set
            {
                _Versao = value;
            }
        }

        public virtual Int64 refAplicacao
        {
            get
            {
                return _refAplicacao;
            }
            set
            {
                _refAplicacao = value;
            }
        }


        /// <summary>
        /// Builds seven values at indexes 0 to 6: Data, deleted as int, PC, refAplicacao, refPosto,
        /// USR and Versao. A new column has to go into the same alphabetical slot here, in the
        /// update list, in FillProperties and in FillTypes, so that all four stay aligned. PC and
        /// USR come from Database, not from the fields.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Data passes through the inherited GetValidDateTime helper instead of being sent as
            // stored.
            Parameters.Add(GetValidDateTime(_Data)); //@Data
            Parameters.Add((int)deleted); //@deleted
            Parameters.Add(Database.GetPC()); //@PC
            Parameters.Add(_refAplicacao); //@refAplicacao
            Parameters.Add(_refPosto); //@refPosto
            Parameters.Add(Database.GetUSR()); //@USR
            Parameters.Add(_Versao); //@Versao
       }

        /// <summary>
        /// Sends the same seven values in the same order, then ID at index 7 to identify the row.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data)); //@Data
            Parameters.Add((int)deleted); //@deleted
            Parameters.Add(Database.GetPC()); //@PC
            Parameters.Add(_refAplicacao); //@refAplicacao
            Parameters.Add(_refPosto); //@refPosto
            Parameters.Add(Database.GetUSR()); //@USR
            Parameters.Add(_Versao); //@Versao
            Parameters.Add(ID);
       }

        /// <summary>
        /// Reads ordinals 0 to 8 alphabetically, including ID and UPD, which are never written
        /// back. For example, ordinal 2 is ID and ordinal 8 is Versao, read with GetString. The
        /// method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Data = dr.GetDateTime(0);
            // The int column is cast straight to Deleteds with no range check.
            _deleted = (Deleteds)dr.GetInt32(1);
            _ID = dr.GetInt64(2);
            _PC = dr.GetInt64(3);
            _refAplicacao = dr.GetInt64(4);
            _refPosto = dr.GetInt64(5);
            _UPD = dr.GetDateTime(6);
            _USR = dr.GetInt64(7);
            _Versao = dr.GetString(8);

            return true;
        }


        /// <summary>
        /// Lists the seven written properties at the same indexes as the insert values. ID and UPD
        /// are left out.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refAplicacao");
            propriedades.Add("refPosto");
            propriedades.Add("USR");
            propriedades.Add("Versao");
        }
        /// <summary>
        /// Gives one type per name above: DateTime for Data, int for deleted, long for PC, both
        /// reference columns and USR, and string for Versao.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(string));
        }
    }


    /// <summary>
    /// Typed collection for concrete tblUpdatePostos subclasses, filled through the inherited
    /// LoadFromSP.
    /// </summary>
    [Serializable]
    public abstract class tblUpdatePostosList<T> : DBEntityListBase<T, Sige3Database> where T : tblUpdatePostos
    {
        public tblUpdatePostosList(Sige3Database Database)
            : base(Database)
        {
        }

        /// <summary>
        /// Calls a procedure that takes no arguments; any ordering happens inside the procedure,
        /// not in this code.
        /// </summary>
        public void SelectAllOrderByDataDesc()
        {
            LoadFromSP("tblUpdatePostos_clist_SelectAllOrderByDataDesc");
        }

        /// <summary>
        /// Passes PostoID as the procedure's only argument.
        /// </summary>
        public void SelectByPosto(Int64 PostoID)
        {
            LoadFromSP("tblUpdatePostos_clist_SelectByPosto", PostoID);
        }

        /// <summary>
        /// Passes PostoID and then AplicacaoID. The argument order must match the procedure's
        /// parameters.
        /// </summary>
        public void SelectByPostoAplicacao(Int64 PostoID, Int64 AplicacaoID)
        {
            LoadFromSP("tblUpdatePostos_clist_SelectByPostoAplicacao", PostoID, AplicacaoID);
        }
    }
}
