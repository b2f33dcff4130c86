/*
 * Entity for a row with a Nome string and an int Tipo, saved and loaded through DBEntityBase. The
 * parameter lists, property names and types share one order, while InitFromReader reads the key
 * first. AplicacaoID reads and writes the same _ID field as ID, so either name changes the one
 * key. The update list appends that key after the data values.
 */
namespace QuabeLor.Data.Sige3
{
    using QuabeLor.Data;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public abstract class corAplicacao : DBEntityBase<Sige3Database>
    {
        private long _ID;
        private Deleteds _deleted;
        /// <summary>
        /// Nome defaults to an empty string, so an insert sends empty text rather than null when
        /// Nome was never assigned.
        /// </summary>
        private string _Nome;
        private int _Tipo;
        private DateTime _UPD;
        private long _USR;
        private long _PC;

        public corAplicacao(Sige3Database Database) : base(Database)
        {
            this._ID = 0L;
            this._deleted = Deleteds.NotDeleted;
            this._Nome = "";
            this._Tipo = 0;
            // 0x708 is the year 1800. UPD keeps that value until InitFromReader runs, and no write
            // path ever sends UPD.
            this._UPD = new DateTime(0x708, 1, 1);
            this._USR = 0L;
            this._PC = 0L;
        }

        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Sends five values in the order deleted, Nome, PC, Tipo, USR, matching FillProperties
            // and FillTypes. PC and USR are fetched from the database object when this runs, so
            // the _PC and _USR fields play no part in a write.
            Parameters.Add(this.deleted);
            Parameters.Add(this._Nome);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._Tipo);
            Parameters.Add(base.Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(this.deleted);
            Parameters.Add(this._Nome);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._Tipo);
            Parameters.Add(base.Database.GetUSR());
            // The key goes last, after the same five values that are sent on insert.
            Parameters.Add(this.ID);
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            // int matches deleted, which is sent as a Deleteds and read back with GetInt32.
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
        }

        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Reads seven columns by ordinal, with ID at 0 ahead of deleted, which differs from
            // the order of the parameter lists. UPD at 5 is read here but never written.
            this._ID = dr.GetInt64(0);
            this._deleted = (Deleteds) dr.GetInt32(1);
            this._Nome = dr.GetString(2);
            this._PC = dr.GetInt64(3);
            this._Tipo = dr.GetInt32(4);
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
        /// A second name for the key: it shares _ID with ID, so setting either one changes both.
        /// </summary>
        public long AplicacaoID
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

        public virtual int Tipo
        {
            get
            {
                return this._Tipo;
            }
            set
            {
                this._Tipo = value;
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
    }
}
