/*
 * Maps one postal-code row: Codigo, cp3, Localidade, an Antigos flag and the shared audit fields.
 * The base class gets the insert and update values, the column names and the types from the Fill
 * overrides, which must stay aligned position by position, and InitFromReader reloads the object
 * by column ordinal. CodigoPostalID is a second name for the same _ID field as ID.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public abstract class tblCodigoPostal : DBEntityBase<Sige3Database>
    {
        private long _ID = 0L;
        /// <summary>
        /// A plain bool sent and read as is, matching typeof(bool) in FillTypes.
        /// </summary>
        private bool _Antigos = false;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// The string fields default to empty rather than null.
        /// </summary>
        private string _cp3 = "";
        private DateTime _UPD = new DateTime(0x708, 1, 1);
        private long _USR = 0L;
        private long _PC = 0L;
        private string _Codigo = "";
        private string _Localidade = "";

        public tblCodigoPostal(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// The insert values are Antigos, Codigo, cp3, deleted, Localidade, PC, USR. PC and USR
        /// come from the Database object at save time.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // The string and bool fields are added without conversion. Only deleted is cast, to
            // int.
            Parameters.Add(this._Antigos);
            Parameters.Add(this._Codigo);
            Parameters.Add(this._cp3);
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Localidade);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(base.Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(this._Antigos);
            Parameters.Add(this._Codigo);
            Parameters.Add(this._cp3);
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Localidade);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(base.Database.GetUSR());
            // Update adds ID after the seven insert values, so it has eight in all.
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads by ordinal: Antigos, Codigo, ID, cp3, deleted, Localidade, PC, UPD and USR in
        /// columns 0 to 8. This does not follow the FillProperties order, because ID is read at
        /// column 2. The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._Antigos = dr.GetBoolean(0);
            this._Codigo = dr.GetString(1);
            // ID is column 2 here, between Codigo and cp3.
            this._ID = dr.GetInt64(2);
            this._cp3 = dr.GetString(3);
            this._deleted = (Deleteds) dr.GetInt32(4);
            this._Localidade = dr.GetString(5);
            this._PC = dr.GetInt64(6);
            this._UPD = dr.GetDateTime(7);
            this._USR = dr.GetInt64(8);
            return true;
        }

        public virtual bool Antigos
        {
            get
            {
                return this._Antigos;
            }
            set
            {
                this._Antigos = value;
            }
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
        /// Non-virtual alias of ID. Setting either one changes the same _ID field.
        /// </summary>
        public long CodigoPostalID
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

        public virtual string cp3
        {
            get
            {
                return this._cp3;
            }
            set
            {
                this._cp3 = value;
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

        /// <summary>
        /// Seven column names in parameter order. ID and UPD are omitted.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Antigos");
            propriedades.Add("Codigo");
            propriedades.Add("cp3");
            propriedades.Add("deleted");
            propriedades.Add("Localidade");
            propriedades.Add("PC");
            propriedades.Add("USR");
        }

        /// <summary>
        /// The types are bool, string, string, int for deleted, string, long and long.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        public virtual string Localidade
        {
            get
            {
                return this._Localidade;
            }
            set
            {
                this._Localidade = value;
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
