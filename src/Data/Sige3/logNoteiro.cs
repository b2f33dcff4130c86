/*
 * Holds one logNoteiro row in memory and converts it to and from database values through the hooks
 * it overrides from DBEntityBase. InitFromReader copies ten columns by position into the fields.
 * FillParametersInsert and FillParametersUpdate send eight values, in the same order that
 * FillProperties names them and FillTypes types them, and Update adds ID as a ninth. PC and USR
 * are sent from the Database object when the row is saved, not from the fields, and UPD is never
 * sent, so those three fields only reflect what was last read.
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
    public abstract class logNoteiro : DBEntityBase<Sige3Database>
    {
        /// <summary>
        /// _ID backs both ID and logNoteiroID, so writing either one changes what the other
        /// returns; it stays 0 until it is assigned or read.
        /// </summary>
        private long _ID = 0;
        /// <summary>
        /// The enum travels as an int in both directions, so any int in the column converts back to
        /// Deleteds, even one that names no defined member.
        /// </summary>
        private Deleteds _deleted = ((Deleteds)(0));
        /// <summary>
        /// Data and UPD start from the fixed early date given here, not DateTime.MinValue. Data
        /// goes through GetValidDateTime on every save, while UPD is only ever set by
        /// InitFromReader.
        /// </summary>
        private System.DateTime _Data = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
        private string _Posto = "";
        private string _Porta = "";
        private string _Evento = "";
        private decimal _Valor = ((decimal)(0));
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
        /// <summary>
        /// _USR and _PC are filled only by InitFromReader. Both save methods send Database.GetUSR()
        /// and Database.GetPC() instead, so assigning the USR or PC property does not change what
        /// is saved.
        /// </summary>
        private long _USR = 0;
        private long _PC = 0;

        public logNoteiro(Sige3Database Database) :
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

        public long logNoteiroID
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

        public virtual string Porta
        {
            get
            {
                return this._Porta;
            }
            set
            {
                this._Porta = value;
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

        public virtual decimal Valor
        {
            get
            {
                return this._Valor;
            }
            set
            {
                this._Valor = value;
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
        /// Parameter order is Data, deleted, Evento, PC, Porta, Posto, USR, Valor. This is the
        /// column names sorted ignoring case, and it matches FillProperties and FillTypes entry for
        /// entry. ID and UPD are not sent.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(base.GetValidDateTime(this._Data));
            Parameters.Add(((int)(this.deleted)));
            Parameters.Add(this._Evento);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._Porta);
            Parameters.Add(this._Posto);
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(this._Valor);
        }

        /// <summary>
        /// Sends the same eight values as FillParametersInsert, then ID as the ninth entry (index
        /// 8). Keep ID last and keep the first eight in step with the insert list.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(base.GetValidDateTime(this._Data));
            Parameters.Add(((int)(this.deleted)));
            Parameters.Add(this._Evento);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._Porta);
            Parameters.Add(this._Posto);
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(this._Valor);
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads strictly by position, so the result set must return these ten columns in this
        /// order: the eight saved ones plus ID at ordinal 3 and UPD at 7, all in name order. For
        /// example, a 1 in column 1 becomes (Deleteds)1. Returns true in every case.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._Data = dr.GetDateTime(0);
            this._deleted = ((Deleteds)(dr.GetInt32(1)));
            this._Evento = dr.GetString(2);
            this._ID = dr.GetInt64(3);
            this._PC = dr.GetInt64(4);
            this._Porta = dr.GetString(5);
            this._Posto = dr.GetString(6);
            this._UPD = dr.GetDateTime(7);
            this._USR = dr.GetInt64(8);
            this._Valor = dr.GetDecimal(9);
            return true;
        }

        /// <summary>
        /// One name per parameter position. A new column needs an entry here, in FillTypes and in
        /// both parameter lists, all at the same position.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Evento");
            propriedades.Add("PC");
            propriedades.Add("Porta");
            propriedades.Add("Posto");
            propriedades.Add("USR");
            propriedades.Add("Valor");
        }

        /// <summary>
        /// Type of each entry in FillProperties, in the same order. deleted is int because it is
        /// sent as an int, not as Deleteds.
        /// </summary>
        protected override void FillTypes(List<System.Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(String));
            tipos.Add(typeof(long));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(long));
            tipos.Add(typeof(decimal));
        }
    }
}
