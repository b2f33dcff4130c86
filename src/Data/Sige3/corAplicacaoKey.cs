/*
 * Entity for a row holding an int AplicacaoTipo, an int Cod, a Nome string and an AcessoLivre
 * flag, saved and loaded through DBEntityBase. FillProperties, FillTypes and both FillParameters
 * methods share one order that starts with AcessoLivre, and the update list adds the key at the
 * end. InitFromReader uses a third order, with the key at ordinal 1. AplicacaoKeyID is another
 * name for the same _ID as ID.
 */
namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public abstract class corAplicacaoKey : DBEntityBase<Sige3Database>
    {
        private long _ID;
        private Deleteds _deleted;
        private DateTime _UPD;
        private long _USR;
        private long _PC;
        private int _AplicacaoTipo;
        private int _Cod;
        private string _Nome;
        /// <summary>
        /// AcessoLivre is false until a row or the setter changes it, so a new instance inserts
        /// with AcessoLivre false.
        /// </summary>
        private bool _AcessoLivre;

        public corAplicacaoKey(Sige3Database Database) : base(Database)
        {
            this._ID = 0L;
            this._deleted = Deleteds.NotDeleted;
            // 0x708 is the year 1800, so UPD holds 1800-01-01 before any row is read.
            this._UPD = new DateTime(0x708, 1, 1);
            this._USR = 0L;
            this._PC = 0L;
            this._AplicacaoTipo = 0;
            this._Cod = 0;
            this._Nome = "";
            this._AcessoLivre = false;
        }

        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Sends seven values in the order AcessoLivre, AplicacaoTipo, Cod, deleted, Nome, PC,
            // USR, aligned by index with the names in FillProperties and the types in FillTypes.
            // Adding a column means adding it at the same position in all four lists.
            Parameters.Add(this._AcessoLivre);
            Parameters.Add(this._AplicacaoTipo);
            Parameters.Add(this._Cod);
            Parameters.Add(this.deleted);
            Parameters.Add(this._Nome);
            // PC and USR are fetched from the database object on each write, and the _PC and _USR
            // fields are not sent.
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(base.Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(this._AcessoLivre);
            Parameters.Add(this._AplicacaoTipo);
            Parameters.Add(this._Cod);
            Parameters.Add(this.deleted);
            Parameters.Add(this._Nome);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(base.Database.GetUSR());
            // The eighth and last value is the key, so the update procedure expects it after the
            // seven data values.
            Parameters.Add(this.ID);
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("AcessoLivre");
            propriedades.Add("AplicacaoTipo");
            propriedades.Add("Cod");
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            // bool is for AcessoLivre, then int for AplicacaoTipo, Cod and deleted. deleted
            // travels as an int even though the property is a Deleteds.
            tipos.Add(typeof(bool));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Reads nine columns: AcessoLivre at 0, the key at 1, then AplicacaoTipo, Cod,
            // deleted, Nome, PC, UPD and USR. This ordinal map must match the select procedures'
            // column order exactly.
            this._AcessoLivre = dr.GetBoolean(0);
            this._ID = dr.GetInt64(1);
            this._AplicacaoTipo = dr.GetInt32(2);
            this._Cod = dr.GetInt32(3);
            // The int is cast to Deleteds with no range check, so any stored number is accepted.
            this._deleted = (Deleteds) dr.GetInt32(4);
            this._Nome = dr.GetString(5);
            this._PC = dr.GetInt64(6);
            this._UPD = dr.GetDateTime(7);
            this._USR = dr.GetInt64(8);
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
        /// Alias of ID that reads and writes the same _ID field.
        /// </summary>
        public long AplicacaoKeyID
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

        public virtual int AplicacaoTipo
        {
            get
            {
                return this._AplicacaoTipo;
            }
            set
            {
                this._AplicacaoTipo = value;
            }
        }

        public virtual int Cod
        {
            get
            {
                return this._Cod;
            }
            set
            {
                this._Cod = value;
            }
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

        public virtual bool AcessoLivre
        {
            get
            {
                return this._AcessoLivre;
            }
            set
            {
                this._AcessoLivre = value;
            }
        }
    }
}
