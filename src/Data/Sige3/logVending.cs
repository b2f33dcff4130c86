/*
 * Holds one logVending row, an event text and a long refVending with a date, and maps it with the
 * same pattern as the other entity classes. Six values are sent on insert and update adds ID.
 * Eight columns are read by position, with ID at 3 and UPD at 6. PC and USR come from the Database
 * object at save time, and UPD is never sent.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Xml.Serialization;
    using QuabeLor;
    
    
    [System.SerializableAttribute()]
    public abstract class logVending : DBEntityBase<Sige3Database>
    {
        /// <summary>
        /// Backs both ID and logVendingID, so either property reads and writes the same value.
        /// </summary>
        private long _ID = 0;
        private Deleteds _deleted = ((Deleteds)(0));
        private System.DateTime _Data = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
        private long _refVending = 0;
        private string _Evento = "";
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
        private long _USR = 0;
        /// <summary>
        /// Set only from the reader. The save methods send Database.GetPC() and Database.GetUSR(),
        /// not these fields.
        /// </summary>
        private long _PC = 0;

        public logVending(Sige3Database Database) :
                base(Database)
        {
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

        public long logVendingID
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

        public virtual System.DateTime Data
        {
            get
            {
                return this._Data;
            }
            set
            {
                this._Data = value;
            }
        }

        public virtual long refVending
        {
            get
            {
                return this._refVending;
            }
            set
            {
                this._refVending = value;
            }
        }

        public virtual string Evento
        {
            get
            {
                return this._Evento;
            }
            set
            {
                this._Evento = value;
            }
        }

        public virtual System.DateTime UPD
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

        /// <summary>
        /// Order is Data, deleted, Evento, PC, refVending, USR. Entry n pairs with entry n of
        /// FillProperties and FillTypes.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(base.GetValidDateTime(this._Data));
            Parameters.Add(((int)(this.deleted)));
            Parameters.Add(this._Evento);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._refVending);
            Parameters.Add(base.Database.GetUSR());
        }

        /// <summary>
        /// Sends the six insert values, then ID at index 6.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(base.GetValidDateTime(this._Data));
            Parameters.Add(((int)(this.deleted)));
            Parameters.Add(this._Evento);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._refVending);
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Expects eight columns in name order. refVending at 5 lies between PC at 4 and UPD at 6.
        /// Returns true in every case.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._Data = dr.GetDateTime(0);
            this._deleted = ((Deleteds)(dr.GetInt32(1)));
            this._Evento = dr.GetString(2);
            this._ID = dr.GetInt64(3);
            this._PC = dr.GetInt64(4);
            this._refVending = dr.GetInt64(5);
            this._UPD = dr.GetDateTime(6);
            this._USR = dr.GetInt64(7);
            return true;
        }

        /// <summary>
        /// Names for the six saved values. A new column needs a matching entry in FillTypes and in
        /// both parameter lists.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Evento");
            propriedades.Add("PC");
            propriedades.Add("refVending");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<System.Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(String));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
    }
}
