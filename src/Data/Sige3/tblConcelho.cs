/*
 * Maps one municipality row with a Descricao, a refDistrito reference and the shared audit fields.
 * The base class builds writes from the FillParameters overrides, names and types the columns
 * through FillProperties and FillTypes, and reads rows back through InitFromReader by position.
 * ConcelhoID shares the _ID field with ID.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public abstract class tblConcelho : DBEntityBase<Sige3Database>
    {
        /// <summary>
        /// Here _deleted is declared before _ID. Declaration order has no effect on the column or
        /// parameter order.
        /// </summary>
        private Deleteds _deleted = Deleteds.NotDeleted;
        private long _ID = 0L;
        private long _refDistrito = 0L;
        private string _Descricao = "";
        private DateTime _UPD = new DateTime(0x708, 1, 1);
        private long _USR = 0L;
        private long _PC = 0L;

        public tblConcelho(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// The values are ordered deleted, Descricao, PC, refDistrito, USR, matching
        /// FillProperties. PC and USR come from the Database object.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Descricao);
            Parameters.Add(base.Database.GetPC());
            // refDistrito is added as the bare long, without base.SetReference.
            Parameters.Add(this._refDistrito);
            Parameters.Add(base.Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Descricao);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._refDistrito);
            Parameters.Add(base.Database.GetUSR());
            // The update appends ID as the sixth value.
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads by ordinal with ID first: ID, deleted, Descricao, PC, refDistrito, UPD and USR in
        /// columns 0 to 6. The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Unlike the other entities here, ID is column 0.
            this._ID = dr.GetInt64(0);
            this._deleted = (Deleteds) dr.GetInt32(1);
            this._Descricao = dr.GetString(2);
            this._PC = dr.GetInt64(3);
            this._refDistrito = dr.GetInt64(4);
            this._UPD = dr.GetDateTime(5);
            this._USR = dr.GetInt64(6);
            return true;
        }

        /// <summary>
        /// Non-virtual alias of ID. Both read and write _ID.
        /// </summary>
        public long ConcelhoID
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

        public virtual string Descricao
        {
            get
            {
                return this._Descricao;
            }
            set
            {
                this._Descricao = value;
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
        /// Five names in the parameter order. ID and UPD are excluded.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Descricao");
            propriedades.Add("PC");
            propriedades.Add("refDistrito");
            propriedades.Add("USR");
        }

        /// <summary>
        /// The types are int for deleted, string for Descricao, then long for PC, refDistrito and
        /// USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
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

        public virtual long refDistrito
        {
            get
            {
                return this._refDistrito;
            }
            set
            {
                this._refDistrito = value;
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
