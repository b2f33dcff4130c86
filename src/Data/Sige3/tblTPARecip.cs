/*
 * Maps tblTPARecip rows to an abstract entity and back. InitFromReader fills the private fields
 * from a result set by column ordinal. FillParametersInsert and FillParametersUpdate turn the same
 * fields into positional value lists for the base class. Parameters, FillProperties names and
 * FillTypes entries all follow one alphabetical column order, so they line up index for index. PC
 * and USR are taken from the Database object when saving, and UPD is only ever read.
 */
using System; 
using System.Collections.Generic; 

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblTPARecip : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        private Int64 _PC = 0;
        private Int64 _USR = 0;
        /// <summary>
        /// Every date field starts at this fixed constructed value rather than DateTime.MinValue.
        /// It keeps that value until the reader or a setter replaces it.
        /// </summary>
        private DateTime _UPD = new DateTime(1800,1,1);
        /// <summary>
        /// The enum is stored as an int column: it is cast to int on write and cast back from
        /// GetInt32 on read.
        /// </summary>
        private Deleteds _deleted = Deleteds.NotDeleted;
        private Int64 _refPostoHardware = 0;
        private Int64 _refUtilizador = 0;
        private Int64 _refOperador = 0;
        private String _Recip = "";
        private DateTime _Data = new DateTime(1800,1,1);

        public tblTPARecip(Sige3Database Database)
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

        public virtual Int64 refPostoHardware
        {
            get
            {
                return _refPostoHardware;
            }
            set
            {
                _refPostoHardware = value;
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

        public virtual Int64 refOperador
        {
            get
            {
                return _refOperador;
            }
            set
            {
                _refOperador = value;
            }
        }

        public virtual String Recip
        {
            get
            {
                return _Recip;
            }
            set
            {
                _Recip = value;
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


        /// <summary>
        /// Builds eight values, indexes 0 to 7, in alphabetical column order, and leaves ID out. PC
        /// and USR come from Database.GetPC() and GetUSR(), so whatever the PC and USR properties
        /// hold is not what gets written.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Data is sent through the inherited GetValidDateTime helper rather than as stored.
            Parameters.Add(GetValidDateTime(_Data)); //@Data
            Parameters.Add((int)deleted); //@deleted
            Parameters.Add(Database.GetPC()); //@PC
            Parameters.Add(_Recip); //@Recip
            Parameters.Add(_refOperador); //@refOperador
            Parameters.Add(_refPostoHardware); //@refPostoHardware
            Parameters.Add(_refUtilizador); //@refUtilizador
            Parameters.Add(Database.GetUSR()); //@USR
       }

        /// <summary>
        /// Sends the same eight values in the same order as the insert list, then ID as the ninth.
        /// Changing the order in one method without the other would shift values between
        /// parameters.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data)); //@Data
            Parameters.Add((int)deleted); //@deleted
            Parameters.Add(Database.GetPC()); //@PC
            Parameters.Add(_Recip); //@Recip
            Parameters.Add(_refOperador); //@refOperador
            Parameters.Add(_refPostoHardware); //@refPostoHardware
            Parameters.Add(_refUtilizador); //@refUtilizador
            Parameters.Add(Database.GetUSR()); //@USR
            Parameters.Add(ID);
       }

        /// <summary>
        /// Reads ten columns at fixed ordinals 0 to 9 in alphabetical name order, including ID and
        /// UPD, which are never sent back. For example, ordinal 2 is ID and ordinal 8 is UPD. The
        /// result set must supply exactly this order. The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _Data = dr.GetDateTime(0);
            _deleted = (Deleteds)dr.GetInt32(1);
            _ID = dr.GetInt64(2);
            _PC = dr.GetInt64(3);
            _Recip = dr.GetString(4);
            _refOperador = dr.GetInt64(5);
            _refPostoHardware = dr.GetInt64(6);
            _refUtilizador = dr.GetInt64(7);
            _UPD = dr.GetDateTime(8);
            _USR = dr.GetInt64(9);

            return true;
        }


        /// <summary>
        /// Lists the eight written properties in the same positions as the insert parameters. ID
        /// and UPD are absent because neither is written.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("Recip");
            propriedades.Add("refOperador");
            propriedades.Add("refPostoHardware");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
        }
        /// <summary>
        /// Gives one type per name above, at the same index. deleted is int because the enum
        /// travels as its integer value, and the PC, USR and reference columns are long.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
    }


    /// <summary>
    /// Typed collection for concrete tblTPARecip subclasses. It adds no query methods of its own.
    /// </summary>
    [Serializable]
    public abstract class tblTPARecipList<T> : DBEntityListBase<T, Sige3Database> where T : tblTPARecip
    {
        public tblTPARecipList(Sige3Database Database)
            : base(Database)
        {
        }
    }
}
