/*
 * Entity linking a refAplicacaoKey to a refOperador, saved and loaded through DBEntityBase. The
 * write path sends deleted, PC, refAplicacaoKey, refOperador and USR in the order named by
 * FillProperties and FillTypes, and appends the key on update. InitFromReader reads seven columns,
 * starting with the key. AplicacaoKeyExceptID is a second name for the _ID field.
 */
namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public abstract class corAplicacaoKeyExcept : DBEntityBase<Sige3Database>
    {
        private long _ID;
        private Deleteds _deleted;
        private DateTime _UPD;
        private long _USR;
        private long _PC;
        private long _refAplicacaoKey;
        /// <summary>
        /// refOperador is 0 until set, and on writes it goes through SetReference, unlike
        /// refAplicacaoKey.
        /// </summary>
        private long _refOperador;

        public corAplicacaoKeyExcept(Sige3Database Database) : base(Database)
        {
            this._ID = 0L;
            this._deleted = Deleteds.NotDeleted;
            // 0x708 is the year 1800, and UPD holds that date until a row is read.
            this._UPD = new DateTime(0x708, 1, 1);
            this._USR = 0L;
            this._PC = 0L;
            this._refAplicacaoKey = 0L;
            this._refOperador = 0L;
        }

        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(this.deleted);
            // PC and USR come from the database object when the list is built, not from the _PC
            // and _USR fields.
            Parameters.Add(base.Database.GetPC());
            // refAplicacaoKey is added as its raw long value, whereas refOperador on the next line
            // passes through SetReference before being added.
            Parameters.Add(this._refAplicacaoKey);
            Parameters.Add(base.SetReference(this._refOperador));
            Parameters.Add(base.Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(this.deleted);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._refAplicacaoKey);
            Parameters.Add(base.SetReference(this._refOperador));
            Parameters.Add(base.Database.GetUSR());
            // The key is appended after the five data values as the update procedure's last
            // argument.
            Parameters.Add(this.ID);
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refAplicacaoKey");
            propriedades.Add("refOperador");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            // deleted is typed int, and the four reference and audit values that follow are all
            // long.
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Reads ID at ordinal 0, then deleted, PC, refAplicacaoKey, refOperador, UPD and USR.
            // UPD is only ever read, never written.
            this._ID = dr.GetInt64(0);
            this._deleted = (Deleteds) dr.GetInt32(1);
            this._PC = dr.GetInt64(2);
            this._refAplicacaoKey = dr.GetInt64(3);
            this._refOperador = dr.GetInt64(4);
            this._UPD = dr.GetDateTime(5);
            this._USR = dr.GetInt64(6);
            return true;
        }

        public override long ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        /// <summary>
        /// Shares _ID with ID, so either property reads and sets the same key.
        /// </summary>
        public long AplicacaoKeyExceptID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        public override Deleteds deleted
        {
            get
            {
                return this._deleted;
            }
            set
            {
                this._deleted = value;
            }
        }

        public virtual DateTime UPD
        {
            get
            {
                return this._UPD;
            }
            set
            {
                this._UPD = value;
            }
        }

        public virtual long USR
        {
            get
            {
                return this._USR;
            }
            set
            {
                this._USR = value;
            }
        }

        public virtual long PC
        {
            get
            {
                return this._PC;
            }
            set
            {
                this._PC = value;
            }
        }

        public virtual long refAplicacaoKey
        {
            get
            {
                return this._refAplicacaoKey;
            }
            set
            {
                this._refAplicacaoKey = value;
            }
        }

        public virtual long refOperador
        {
            get
            {
                return this._refOperador;
            }
            set
            {
                this._refOperador = value;
            }
        }
    }
}
