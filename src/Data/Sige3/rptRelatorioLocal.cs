/*
 * Maps one Local row of the Sige3 database. InitFromReader fills the fields from reader columns in
 * alphabetical order. The two parameter builders produce the insert and update values in the order
 * that FillProperties names and FillTypes types. These lists stay aligned by position, so a new
 * column must go at the same index in FillParametersInsert, FillParametersUpdate, FillProperties
 * and FillTypes. Update sends the same values as insert, with ID added at the end.
 */
using QuabeLor.Data.Sige3;
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class rptRelatorioLocal : DBEntityBase<Sige3Database>
    {
        
        #region Constructor

        public rptRelatorioLocal(Sige3Database Database):base(Database)
        {}

        #endregion

        #region Properties

        private long _ID = 0;
        public override long ID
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
        /// Defaults to 1 Jan 1800 until InitFromReader sets it. No parameter builder sends it, so
        /// here it is only ever read back.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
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

        /// <summary>
        /// Holds the value read from column 3. Inserts and updates send Database.GetPC() instead of
        /// this field, so setting PC does not change what is written.
        /// </summary>
        private long _PC = 0;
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

        private long _USR = 0;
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

        private Deleteds _deleted = Deleteds.NotDeleted;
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

        private string _Local = "";
        public virtual string Local
        {
            get
            {
                return _Local;
            }
            set
            {
                _Local = value;
            }
        }

        #endregion

        #region DBEntityBase Implementation

        /// <summary>
        /// Sends four values, matching FillProperties and FillTypes by index: deleted cast to int,
        /// Local, then PC and USR taken from the Database rather than from this object.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Local);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_Local);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
            // ID goes last, after the four values shared with insert, so an update receives one
            // more value than the property list names.
            Parameters.Add(ID);
        }

        /// <summary>
        /// Reads columns by fixed index 0 to 5, in alphabetical order of name. The query must
        /// return exactly that order. ID and UPD are read here although the parameter builders
        /// never write them.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _Local = dr.GetString(2);
            _PC = dr.GetInt64(3);
            _UPD = dr.GetDateTime(4);
            _USR = dr.GetInt64(5);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Local");
            propriedades.Add("PC");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        #endregion

    }
}
