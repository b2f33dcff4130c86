/*
 * Maps one row assigning a cost-centre share to a target. The target may be a user, a user group,
 * a year, a class or a class cycle, and a sub cost centre can also be set. A Tipo code and a
 * PercentagemValor sit next to these references. The base class reads the parameter lists, column
 * names and types from the Fill overrides, and InitFromReader repopulates the object from a result
 * row. Twelve values are written, with ID added for updates, and fourteen columns are read. The
 * orders must stay aligned whenever a column is added or moved.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Abstract. tblCentroCustoUtilizadoresList&lt;T&gt; restricts T to types derived from this
    /// class.
    /// </summary>
    [Serializable]
    public abstract class tblCentroCustoUtilizadores : DBEntityBase<Sige3Database>
    {
        private long _ID = 0L;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(0x708, 1, 1);
        private long _USR = 0L;
        private long _PC = 0L;
        /// <summary>
        /// refUTilizador and refUtilizadorGrupo differ in casing. Each name is used exactly as
        /// written in FillProperties.
        /// </summary>
        private long _refUTilizador = 0L;
        private long _refcentrocusto = 0L;
        private double _PercentagemValor = 0.0;
        /// <summary>
        /// Tipo is an int code with no enum in this class. It is stored and sent unchanged.
        /// </summary>
        private int _Tipo = 0;
        private long _refAno = 0L;
        private long _refTurma = 0L;
        private long _refTurmaCiclo = 0L;
        private long _refUtilizadorGrupo = 0L;
        /// <summary>
        /// Every reference field defaults to 0 until it is set or read.
        /// </summary>
        private long _refSubCentroCusto = 0L;

        public tblCentroCustoUtilizadores(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// The twelve insert values follow FillProperties order: deleted, PC, PercentagemValor,
        /// refAno, refcentrocusto, refSubCentroCusto, refTurma, refTurmaCiclo, refUTilizador,
        /// refUtilizadorGrupo, Tipo, USR.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._PercentagemValor);
            // refAno, refcentrocusto, refTurma, refTurmaCiclo and refUtilizadorGrupo pass through
            // base.SetReference.
            Parameters.Add(base.SetReference(this._refAno));
            Parameters.Add(base.SetReference(this._refcentrocusto));
            // refSubCentroCusto is added as the bare long, as is refUTilizador below.
            Parameters.Add(this._refSubCentroCusto);
            Parameters.Add(base.SetReference(this._refTurma));
            Parameters.Add(base.SetReference(this._refTurmaCiclo));
            Parameters.Add(this._refUTilizador);
            Parameters.Add(base.SetReference(this._refUtilizadorGrupo));
            // Tipo is sent as an int, matching the int entry in FillTypes.
            Parameters.Add(this._Tipo);
            // USR, like PC above, is taken from the Database object, not from the _USR field.
            Parameters.Add(base.Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._PercentagemValor);
            Parameters.Add(base.SetReference(this._refAno));
            Parameters.Add(base.SetReference(this._refcentrocusto));
            Parameters.Add(this._refSubCentroCusto);
            Parameters.Add(base.SetReference(this._refTurma));
            Parameters.Add(base.SetReference(this._refTurmaCiclo));
            Parameters.Add(this._refUTilizador);
            Parameters.Add(base.SetReference(this._refUtilizadorGrupo));
            Parameters.Add(this._Tipo);
            Parameters.Add(base.Database.GetUSR());
            // ID is the thirteenth and last update value, after the same twelve as the insert.
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads fourteen columns by ordinal: deleted, ID, PC, PercentagemValor, refAno,
        /// refcentrocusto, refSubCentroCusto, refTurma, refTurmaCiclo, refUTilizador,
        /// refUtilizadorGrupo, Tipo, UPD and USR, in columns 0 to 13. The method always returns
        /// true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._deleted = (Deleteds) dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            this._PercentagemValor = dr.GetDouble(3);
            this._refAno = dr.GetInt64(4);
            this._refcentrocusto = dr.GetInt64(5);
            this._refSubCentroCusto = dr.GetInt64(6);
            this._refTurma = dr.GetInt64(7);
            this._refTurmaCiclo = dr.GetInt64(8);
            this._refUTilizador = dr.GetInt64(9);
            // Column 10 is refUtilizadorGrupo. Column 9, read just above, is refUTilizador.
            this._refUtilizadorGrupo = dr.GetInt64(10);
            this._Tipo = dr.GetInt32(11);
            this._UPD = dr.GetDateTime(12);
            this._USR = dr.GetInt64(13);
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
        /// Twelve names that index the parameter lists. ID and UPD are not included.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("PercentagemValor");
            propriedades.Add("refAno");
            propriedades.Add("refcentrocusto");
            propriedades.Add("refSubCentroCusto");
            propriedades.Add("refTurma");
            propriedades.Add("refTurmaCiclo");
            propriedades.Add("refUTilizador");
            propriedades.Add("refUtilizadorGrupo");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
        }

        /// <summary>
        /// The types are int for deleted, long for PC, double for PercentagemValor, long for each
        /// of the seven references, int for Tipo and long for USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(double));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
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

        public virtual double PercentagemValor
        {
            get
            {
                return this._PercentagemValor;
            }
            set
            {
                this._PercentagemValor = value;
            }
        }

        public virtual long refAno
        {
            get
            {
                return this._refAno;
            }
            set
            {
                this._refAno = value;
            }
        }

        public virtual long refcentrocusto
        {
            get
            {
                return this._refcentrocusto;
            }
            set
            {
                this._refcentrocusto = value;
            }
        }

        public virtual long refSubCentroCusto
        {
            get
            {
                return this._refSubCentroCusto;
            }
            set
            {
                this._refSubCentroCusto = value;
            }
        }

        public virtual long refTurma
        {
            get
            {
                return this._refTurma;
            }
            set
            {
                this._refTurma = value;
            }
        }

        public virtual long refTurmaCiclo
        {
            get
            {
                return this._refTurmaCiclo;
            }
            set
            {
                this._refTurmaCiclo = value;
            }
        }

        public virtual long refUTilizador
        {
            get
            {
                return this._refUTilizador;
            }
            set
            {
                this._refUTilizador = value;
            }
        }

        public virtual long refUtilizadorGrupo
        {
            get
            {
                return this._refUtilizadorGrupo;
            }
            set
            {
                this._refUtilizadorGrupo = value;
            }
        }

        /// <summary>
        /// Tipo is read from column 11 as Int32.
        /// </summary>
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
    }
}
