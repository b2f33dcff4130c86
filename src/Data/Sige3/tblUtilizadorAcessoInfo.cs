/*
 * Maps tblUtilizadorAcessoInfo rows to an abstract entity. InitFromReader fills seven fields by
 * ordinal. The FillParameters methods emit five values for insert and six, with ID last, for
 * update. Names, values and types share one alphabetical order. PC and USR are taken from Database
 * when saving. The list class loads rows by refUtilizadorAcesso through a stored procedure.
 */
using System; 
using System.Collections.Generic; 

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblUtilizadorAcessoInfo : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800,1,1);
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        private Int64 _refUtilizadorAcesso = 0;
        /// <summary>
        /// Starts as an empty string, not null, and is written that way unless set.
        /// </summary>
        private String _Matricula = "";

        public tblUtilizadorAcessoInfo(Sige3Database Database)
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

        public virtual Int64 refUtilizadorAcesso
        {
            get
            {
                return _refUtilizadorAcesso;
            }
            set
            {
                _refUtilizadorAcesso = value;
            }
        }

        public virtual String Matricula
        {
            get
            {
                return _Matricula;
            }
            set
            {
                _Matricula = value;
            }
        }


        /// <summary>
        /// Builds five values at indexes 0 to 4: deleted as int, Matricula, PC, refUtilizadorAcesso
        /// and USR. There is no Data column, so no value goes through GetValidDateTime. PC and USR
        /// come from Database, not from the fields.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted); //@deleted
            Parameters.Add(_Matricula); //@Matricula
            Parameters.Add(Database.GetPC()); //@PC
            // Unlike the other values, the reference is passed through the inherited SetReference
            // helper before being added.
            Parameters.Add(base.SetReference(_refUtilizadorAcesso)); //@refUtilizadorAcesso
            Parameters.Add(Database.GetUSR()); //@USR
       }

        /// <summary>
        /// Sends the same five values in the same order, with the same SetReference step, then ID
        /// at index 5.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted); //@deleted
            Parameters.Add(_Matricula); //@Matricula
            Parameters.Add(Database.GetPC()); //@PC
            Parameters.Add(base.SetReference(_refUtilizadorAcesso)); //@refUtilizadorAcesso
            Parameters.Add(Database.GetUSR()); //@USR
            Parameters.Add(ID);
       }

        /// <summary>
        /// Reads ordinals 0 to 6 alphabetically. deleted is at ordinal 0 and ID at ordinal 1. UPD
        /// at ordinal 5 is read here but never written. The reference is read back as a plain
        /// Int64. The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _Matricula = dr.GetString(2);
            _PC = dr.GetInt64(3);
            _refUtilizadorAcesso = dr.GetInt64(4);
            _UPD = dr.GetDateTime(5);
            _USR = dr.GetInt64(6);

            return true;
        }


        /// <summary>
        /// Lists the five written properties at the same indexes as the insert values.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Matricula");
            propriedades.Add("PC");
            propriedades.Add("refUtilizadorAcesso");
            propriedades.Add("USR");
        }
        /// <summary>
        /// Gives one type per name above: int for deleted, string for Matricula, and long for PC,
        /// the reference and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
    }


    [Serializable]
    public abstract class tblUtilizadorAcessoInfoList<T> : DBEntityListBase<T, Sige3Database> where T : tblUtilizadorAcessoInfo
    {
        public tblUtilizadorAcessoInfoList(Sige3Database Database)
            : base(Database)
        {
        }

        /// <summary>
        /// Passes the single reference value to the procedure as its only argument.
        /// </summary>
        public void SelectByrefUtilizadorAcesso(Int64 refUtilizadorAcesso)
        {
            LoadFromSP("tblUtilizadorAcessoInfo_SelectByrefUtilizadorAcesso", refUtilizadorAcesso);
        }
    }
}
