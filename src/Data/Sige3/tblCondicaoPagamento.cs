/*
 * Maps one payment-condition row with a Codigo, a Nome, a number of Dias and the shared audit
 * fields. The base class takes the insert and update values, column names and types from the Fill
 * overrides, which must stay aligned position by position, and InitFromReader fills the object
 * from a result row by ordinal. CondicaoPagamentoID is a second accessor for _ID.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public abstract class tblCondicaoPagamento : DBEntityBase<Sige3Database>
    {
        private long _ID = 0L;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(0x708, 1, 1);
        private long _USR = 0L;
        private long _PC = 0L;
        private string _Codigo = "";
        private string _Nome = "";
        /// <summary>
        /// Dias is an int with no range check here. Zero is the default.
        /// </summary>
        private int _Dias = 0;

        public tblCondicaoPagamento(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// The values are Codigo, deleted, Dias, Nome, PC, USR. PC and USR come from the Database
        /// object at save time.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Codigo and Nome are sent as the stored strings, which are empty by default.
            Parameters.Add(this._Codigo);
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Dias);
            Parameters.Add(this._Nome);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(base.Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(this._Codigo);
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Dias);
            Parameters.Add(this._Nome);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(base.Database.GetUSR());
            // ID is appended as the seventh update value.
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads by ordinal: Codigo, ID, deleted, Dias, Nome, PC, UPD and USR in columns 0 to 7. ID
        /// is column 1 here. The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._Codigo = dr.GetString(0);
            this._ID = dr.GetInt64(1);
            this._deleted = (Deleteds) dr.GetInt32(2);
            this._Dias = dr.GetInt32(3);
            this._Nome = dr.GetString(4);
            this._PC = dr.GetInt64(5);
            this._UPD = dr.GetDateTime(6);
            this._USR = dr.GetInt64(7);
            return true;
        }

        public virtual string Codigo
        {
            get
            {
                return this._Codigo;
            }
            set
            {
                this._Codigo = value;
            }
        }

        /// <summary>
        /// Non-virtual alias sharing _ID with ID.
        /// </summary>
        public long CondicaoPagamentoID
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
        /// Dias is read from column 3 as Int32 and written with the int type in FillTypes.
        /// </summary>
        public virtual int Dias
        {
            get
            {
                return this._Dias;
            }
            set
            {
                this._Dias = value;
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

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Codigo");
            propriedades.Add("deleted");
            propriedades.Add("Dias");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("USR");
        }

        /// <summary>
        /// The types are string, int for deleted, int for Dias, string, long and long.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        public virtual string Nome
        {
            get
            {
                return this._Nome;
            }
            set
            {
                this._Nome = value;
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
    }
}
