/*
 * Holds one logSync row, including an int Tipo, a text Message, NomePosto and a long refPosto, and
 * maps it with the same pattern as the other entity classes. The fields are declared in a
 * different order from the columns. The database side always uses name order: eight values are
 * sent, ID is added on update, and ten columns are read with ID at ordinal 2. PC and USR are sent
 * from the Database object, and UPD is only read.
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
    public abstract class logSync : DBEntityBase<Sige3Database>
    {
        /// <summary>
        /// Exposed only through ID; unlike logNoteiro and logPOS, this class has no alias property
        /// named after itself.
        /// </summary>
        private long _ID = 0;
        private string _NomePosto = "";
        private System.DateTime _Data = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
        /// <summary>
        /// A plain int with no enum, so any int value is sent and read back as it is.
        /// </summary>
        private int _Tipo = 0;
        private string _Message = "";
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
        private long _USR = 0;
        /// <summary>
        /// Declared late among the fields, but it is still the second value in every parameter and
        /// reader list, because those follow column names, not declaration order.
        /// </summary>
        private Deleteds _deleted = ((Deleteds)(0));
        private long _PC = 0;
        private long _refPosto = 0;

        public logSync(Sige3Database Database) :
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

        public virtual string NomePosto
        {
            get
            {
                return this._NomePosto;
            }
            set
            {
                this._NomePosto = value;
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

        public virtual string Message
        {
            get
            {
                return this._Message;
            }
            set
            {
                this._Message = value;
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

        public virtual long refPosto
        {
            get
            {
                return this._refPosto;
            }
            set
            {
                this._refPosto = value;
            }
        }

        /// <summary>
        /// Order is Data, deleted, Message, NomePosto, PC, refPosto, Tipo, USR, matching
        /// FillProperties and FillTypes position for position.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(base.GetValidDateTime(this._Data));
            Parameters.Add(((int)(this.deleted)));
            Parameters.Add(this._Message);
            Parameters.Add(this._NomePosto);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._refPosto);
            Parameters.Add(this._Tipo);
            Parameters.Add(base.Database.GetUSR());
        }

        /// <summary>
        /// Sends the eight insert values, then ID at index 8.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(base.GetValidDateTime(this._Data));
            Parameters.Add(((int)(this.deleted)));
            Parameters.Add(this._Message);
            Parameters.Add(this._NomePosto);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._refPosto);
            Parameters.Add(this._Tipo);
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// ID is at ordinal 2 here because only Data and deleted sort before it. refPosto at 6
        /// comes before Tipo at 7, and UPD at 8 comes before USR at 9.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._Data = dr.GetDateTime(0);
            this._deleted = ((Deleteds)(dr.GetInt32(1)));
            this._ID = dr.GetInt64(2);
            this._Message = dr.GetString(3);
            this._NomePosto = dr.GetString(4);
            this._PC = dr.GetInt64(5);
            this._refPosto = dr.GetInt64(6);
            this._Tipo = dr.GetInt32(7);
            this._UPD = dr.GetDateTime(8);
            this._USR = dr.GetInt64(9);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Message");
            propriedades.Add("NomePosto");
            propriedades.Add("PC");
            propriedades.Add("refPosto");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Types in parameter order. Tipo is int and refPosto is long, so a change to either column
        /// type must also be made in InitFromReader's GetInt32 or GetInt64 call.
        /// </summary>
        protected override void FillTypes(List<System.Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
        }
    }
}
