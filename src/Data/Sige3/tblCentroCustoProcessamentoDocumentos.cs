/*
 * Maps one row of a link table that ties a cost-centre processing record to a cost-centre
 * documents record. Both are held as long references alongside the shared audit fields. The base
 * class builds inserts and updates from the FillParameters overrides, names the columns through
 * FillProperties and types them through FillTypes, and reloads the object through InitFromReader
 * by column position. The five-entry lists must stay aligned position by position.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public abstract class tblCentroCustoProcessamentoDocumentos : DBEntityBase<Sige3Database>
    {
        private long _ID = 0L;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(0x708, 1, 1);
        private long _USR = 0L;
        private long _PC = 0L;
        /// <summary>
        /// A reference value of 0 is the default until a reader or setter supplies one.
        /// </summary>
        private long _refCentroCustoDocumentos = 0L;
        private long _refCentroCustoProcessamento = 0L;

        public tblCentroCustoProcessamentoDocumentos(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// The values are ordered deleted, PC, refCentroCustoDocumentos,
        /// refCentroCustoProcessamento, USR, matching FillProperties. ID and UPD are not sent.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            // The PC value comes from the Database object, not from the _PC field.
            Parameters.Add(base.Database.GetPC());
            // refCentroCustoDocumentos is added as the bare long.
            Parameters.Add(this._refCentroCustoDocumentos);
            // refCentroCustoProcessamento passes through base.SetReference before it is added. The
            // same mix is repeated in the update list.
            Parameters.Add(base.SetReference(this._refCentroCustoProcessamento));
            Parameters.Add(base.Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._refCentroCustoDocumentos);
            Parameters.Add(base.SetReference(this._refCentroCustoProcessamento));
            Parameters.Add(base.Database.GetUSR());
            // ID is appended after the five shared values, so the update has six parameters.
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads by ordinal, so the result set must hold deleted, ID, PC, refCentroCustoDocumentos,
        /// refCentroCustoProcessamento, UPD and USR in columns 0 to 6. The method always returns
        /// true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // The stored int is cast straight to Deleteds, and no range check is made.
            this._deleted = (Deleteds) dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            this._refCentroCustoDocumentos = dr.GetInt64(3);
            this._refCentroCustoProcessamento = dr.GetInt64(4);
            this._UPD = dr.GetDateTime(5);
            this._USR = dr.GetInt64(6);
            return true;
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
        /// Five column names in parameter order. ID and UPD are absent.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refCentroCustoDocumentos");
            propriedades.Add("refCentroCustoProcessamento");
            propriedades.Add("USR");
        }

        /// <summary>
        /// The first entry is int for the deleted enum, and the remaining four are long.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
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

        public virtual long refCentroCustoDocumentos
        {
            get
            {
                return this._refCentroCustoDocumentos;
            }
            set
            {
                this._refCentroCustoDocumentos = value;
            }
        }

        public virtual long refCentroCustoProcessamento
        {
            get
            {
                return this._refCentroCustoProcessamento;
            }
            set
            {
                this._refCentroCustoProcessamento = value;
            }
        }

        /// <summary>
        /// UPD is filled only from column 5 of the reader or by this setter. It is never sent.
        /// </summary>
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
