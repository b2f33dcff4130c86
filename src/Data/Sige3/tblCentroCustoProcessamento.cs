/*
 * Maps one row of the cost-centre processing table to an object with three dates (Data, Inicio,
 * Fim) and the shared audit fields. The base entity class collects the insert and update values,
 * the column names and the column types from the four Fill overrides, and InitFromReader fills the
 * fields back from a result row by column position. The three Fill lists must stay aligned: entry
 * n of FillProperties names the value at entry n of both parameter lists and has the type at entry
 * n of FillTypes.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The class is abstract, so rows are handled through derived types;
    /// tblCentroCustoProcessamentoList&lt;T&gt; accepts only a T derived from it.
    /// </summary>
    [Serializable]
    public abstract class tblCentroCustoProcessamento : DBEntityBase<Sige3Database>
    {
        private long _ID = 0L;
        private Deleteds _deleted = Deleteds.NotDeleted;
        /// <summary>
        /// Every date field starts at 1 January of year 0x708 rather than DateTime.MinValue, and
        /// keeps that value until InitFromReader or a setter replaces it.
        /// </summary>
        private DateTime _UPD = new DateTime(0x708, 1, 1);
        private long _USR = 0L;
        private long _PC = 0L;
        private DateTime _Data = new DateTime(0x708, 1, 1);
        private DateTime _Inicio = new DateTime(0x708, 1, 1);
        private DateTime _Fim = new DateTime(0x708, 1, 1);

        public tblCentroCustoProcessamento(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// Supplies the insert values in the FillProperties order. ID and UPD are not sent.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Dates go through base.GetValidDateTime instead of being sent raw, including a field
            // still at its default.
            Parameters.Add(base.GetValidDateTime(this._Data));
            // The Deleteds enum is sent as its int value, which matches typeof(int) in FillTypes.
            Parameters.Add((int)this.deleted);
            Parameters.Add(base.GetValidDateTime(this._Fim));
            Parameters.Add(base.GetValidDateTime(this._Inicio));
            // PC and USR are read from the Database object at save time, not from the _PC and _USR
            // fields, so setting those properties does not change what is written.
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(base.Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(base.GetValidDateTime(this._Data));
            Parameters.Add((int)this.deleted);
            Parameters.Add(base.GetValidDateTime(this._Fim));
            Parameters.Add(base.GetValidDateTime(this._Inicio));
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(base.Database.GetUSR());
            // Update repeats the insert list in the same positions and appends ID last as the row
            // key.
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Columns are read by ordinal, not by name, so the result set must hold Data, deleted,
        /// Fim, ID, Inicio, PC, UPD and USR in columns 0 to 7. The method returns true on every
        /// path.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._Data = dr.GetDateTime(0);
            this._deleted = (Deleteds) dr.GetInt32(1);
            this._Fim = dr.GetDateTime(2);
            this._ID = dr.GetInt64(3);
            this._Inicio = dr.GetDateTime(4);
            this._PC = dr.GetInt64(5);
            this._UPD = dr.GetDateTime(6);
            this._USR = dr.GetInt64(7);
            return true;
        }

        public virtual DateTime Data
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

        public virtual DateTime Fim
        {
            get
            {
                return this._Fim;
            }
            set
            {
                this._Fim = value;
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
        /// Six column names in the order the parameter lists use. ID and UPD are left out.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Fim");
            propriedades.Add("Inicio");
            propriedades.Add("PC");
            propriedades.Add("USR");
        }

        /// <summary>
        /// One type for each FillProperties entry. The deleted enum is declared as int.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        public virtual DateTime Inicio
        {
            get
            {
                return this._Inicio;
            }
            set
            {
                this._Inicio = value;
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
        /// UPD is set only by column 6 of the reader or by this setter. Neither parameter list
        /// sends it.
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
