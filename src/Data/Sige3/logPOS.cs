/*
 * Holds one logPOS row and maps it to and from database values with the same pattern as the other
 * entity classes. InitFromReader reads nine columns by position, and the insert hook sends seven
 * values in the order FillProperties and FillTypes list them; update adds ID at the end. PC and
 * USR are sent from the Database object when the row is saved, and UPD is only read.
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
    public abstract class logPOS : DBEntityBase<Sige3Database>
    {
        /// <summary>
        /// Backs both ID and logPOSID; the two properties are interchangeable views of this one
        /// value.
        /// </summary>
        private long _ID = 0;
        private Deleteds _deleted = ((Deleteds)(0));
        private System.DateTime _Data = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
        private string _Posto = "";
        private string _Operador = "";
        private string _Evento = "";
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
        /// <summary>
        /// Set only by InitFromReader. The save methods send Database.GetUSR() and
        /// Database.GetPC(), so these fields do not reach the database.
        /// </summary>
        private long _USR = 0;
        private long _PC = 0;

        public logPOS(Sige3Database Database) :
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

        public long logPOSID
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

        public virtual string Posto
        {
            get
            {
                return this._Posto;
            }
            set
            {
                this._Posto = value;
            }
        }

        public virtual string Operador
        {
            get
            {
                return this._Operador;
            }
            set
            {
                this._Operador = value;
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
        /// Sends seven values in name order: Data, deleted, Evento, Operador, PC, Posto, USR. Entry
        /// n here pairs with entry n of FillProperties and FillTypes.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(base.GetValidDateTime(this._Data));
            Parameters.Add(((int)(this.deleted)));
            Parameters.Add(this._Evento);
            Parameters.Add(this._Operador);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._Posto);
            Parameters.Add(base.Database.GetUSR());
        }

        /// <summary>
        /// Sends the seven insert values unchanged, then ID as the eighth entry (index 7).
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(base.GetValidDateTime(this._Data));
            Parameters.Add(((int)(this.deleted)));
            Parameters.Add(this._Evento);
            Parameters.Add(this._Operador);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._Posto);
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Requires nine columns in exactly this order. ID sits at ordinal 3 and UPD at 7 because
        /// the columns are sorted by name, so Operador moves to 4 and PC to 5. Returns true in
        /// every case.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._Data = dr.GetDateTime(0);
            this._deleted = ((Deleteds)(dr.GetInt32(1)));
            this._Evento = dr.GetString(2);
            this._ID = dr.GetInt64(3);
            this._Operador = dr.GetString(4);
            this._PC = dr.GetInt64(5);
            this._Posto = dr.GetString(6);
            this._UPD = dr.GetDateTime(7);
            this._USR = dr.GetInt64(8);
            return true;
        }

        /// <summary>
        /// Names for the seven saved values. UPD and ID are absent because neither is sent as a
        /// parameter.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Evento");
            propriedades.Add("Operador");
            propriedades.Add("PC");
            propriedades.Add("Posto");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<System.Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(long));
            tipos.Add(typeof(String));
            tipos.Add(typeof(long));
        }
    }
}
