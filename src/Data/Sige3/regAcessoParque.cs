/*
 * Holds one regAcessoParque row: Entrada and Saida dates with user, document-line and rule
 * references. It maps them with the same pattern as the other entity classes. Both dates go
 * through GetValidDateTime when the row is saved. Eight values are sent on insert and update adds
 * ID. Ten columns are read by position. PC and USR come from the Database object, and UPD is only
 * read.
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
    public abstract class regAcessoParque : DBEntityBase<Sige3Database>
    {
        /// <summary>
        /// Exposed only through the ID override, with no alias property.
        /// </summary>
        private long _ID = 0;
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
        private long _PC = 0;
        /// <summary>
        /// Filled only from the reader. Saves send Database.GetUSR() and Database.GetPC() instead
        /// of _USR and _PC.
        /// </summary>
        private long _USR = 0;
        private long _refUtilizador = 0;
        /// <summary>
        /// Entrada and Saida both start from the fixed early date given here and are passed through
        /// GetValidDateTime on each save. A row whose Saida was never set still sends a value
        /// derived from that date.
        /// </summary>
        private System.DateTime _Entrada = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
        private System.DateTime _Saida = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
        private long _refDocumentoLinha = 0;
        /// <summary>
        /// First in every list, because deleted sorts before Entrada ignoring case.
        /// </summary>
        private Deleteds _deleted = ((Deleteds)(0));
        private long _refAcessoRegra = 0;

        public regAcessoParque(Sige3Database Database) :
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

        public virtual long refUtilizador
        {
            get
            {
                return this._refUtilizador;
            }
            set
            {
                this._refUtilizador = value;
            }
        }

        public virtual System.DateTime Entrada
        {
            get
            {
                return this._Entrada;
            }
            set
            {
                this._Entrada = value;
            }
        }

        public virtual System.DateTime Saida
        {
            get
            {
                return this._Saida;
            }
            set
            {
                this._Saida = value;
            }
        }

        public virtual long refDocumentoLinha
        {
            get
            {
                return this._refDocumentoLinha;
            }
            set
            {
                this._refDocumentoLinha = value;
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

        public virtual long refAcessoRegra
        {
            get
            {
                return this._refAcessoRegra;
            }
            set
            {
                this._refAcessoRegra = value;
            }
        }

        /// <summary>
        /// Order is deleted, Entrada, PC, refAcessoRegra, refDocumentoLinha, refUtilizador, Saida,
        /// USR. Three long refs sit next to each other, so a swap among them would still match
        /// FillTypes by type.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(((int)(this.deleted)));
            Parameters.Add(base.GetValidDateTime(this._Entrada));
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._refAcessoRegra);
            Parameters.Add(this._refDocumentoLinha);
            Parameters.Add(this._refUtilizador);
            Parameters.Add(base.GetValidDateTime(this._Saida));
            Parameters.Add(base.Database.GetUSR());
        }

        /// <summary>
        /// Sends the eight insert values, then ID at index 8.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(((int)(this.deleted)));
            Parameters.Add(base.GetValidDateTime(this._Entrada));
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._refAcessoRegra);
            Parameters.Add(this._refDocumentoLinha);
            Parameters.Add(this._refUtilizador);
            Parameters.Add(base.GetValidDateTime(this._Saida));
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Expects ten columns: ID at ordinal 2, after Entrada, and UPD at 8, between Saida and
        /// USR. Returns true in every case.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._deleted = ((Deleteds)(dr.GetInt32(0)));
            this._Entrada = dr.GetDateTime(1);
            this._ID = dr.GetInt64(2);
            this._PC = dr.GetInt64(3);
            this._refAcessoRegra = dr.GetInt64(4);
            this._refDocumentoLinha = dr.GetInt64(5);
            this._refUtilizador = dr.GetInt64(6);
            this._Saida = dr.GetDateTime(7);
            this._UPD = dr.GetDateTime(8);
            this._USR = dr.GetInt64(9);
            return true;
        }

        /// <summary>
        /// Names for the eight saved values, kept in step with FillTypes and both parameter lists.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Entrada");
            propriedades.Add("PC");
            propriedades.Add("refAcessoRegra");
            propriedades.Add("refDocumentoLinha");
            propriedades.Add("refUtilizador");
            propriedades.Add("Saida");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<System.Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(long));
        }
    }
}
