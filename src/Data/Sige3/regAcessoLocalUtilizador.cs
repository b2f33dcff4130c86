/*
 * Holds one regAcessoLocalUtilizador row: mostly long reference ids, plus an int AcessoTipo, a
 * bool ContaLotacao and a Data date. InitFromReader reads thirteen columns by position. The insert
 * hook sends eleven values in the order FillProperties names and FillTypes types them, and update
 * adds ID. PC and USR are sent from the Database object, and UPD is only read.
 * regAcessoLocalUtilizadorList loads sets of subclasses by UtilizadorID, alone or together with a
 * LocalID or PostoID.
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
    public abstract class regAcessoLocalUtilizador : DBEntityBase<Sige3Database>
    {
        /// <summary>
        /// Exposed only through the ID override; this class has no alias property named after
        /// itself.
        /// </summary>
        private long _ID = 0;
        private long _refAcessoLocal = 0;
        private long _refUtilizador = 0;
        /// <summary>
        /// Sent as an int and read with GetInt32, so any stored int converts to Deleteds without a
        /// check.
        /// </summary>
        private Deleteds _deleted = ((Deleteds)(0));
        private long _PC = 0;
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
        /// <summary>
        /// Filled only by InitFromReader. Saves send Database.GetUSR() and Database.GetPC() in
        /// place of _USR and _PC.
        /// </summary>
        private long _USR = 0;
        private long _refGrupoUtilizador = 0;
        /// <summary>
        /// The only bool column in this document. It is sent as bool, read with GetBoolean at
        /// ordinal 1 and typed bool in FillTypes, and it is false until set or read.
        /// </summary>
        private bool _ContaLotacao = false;
        /// <summary>
        /// A plain int with no enum, so any value is sent and read back unchanged.
        /// </summary>
        private int _AcessoTipo = 0;
        private System.DateTime _Data = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
        private long _refUtilizadorAcesso = 0;
        private long _refAcessoRegra = 0;

        public regAcessoLocalUtilizador(Sige3Database Database) :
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

        public virtual long refAcessoLocal
        {
            get
            {
                return this._refAcessoLocal;
            }
            set
            {
                this._refAcessoLocal = value;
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

        public virtual long refGrupoUtilizador
        {
            get
            {
                return this._refGrupoUtilizador;
            }
            set
            {
                this._refGrupoUtilizador = value;
            }
        }

        public virtual bool ContaLotacao
        {
            get
            {
                return this._ContaLotacao;
            }
            set
            {
                this._ContaLotacao = value;
            }
        }

        public virtual int AcessoTipo
        {
            get
            {
                return this._AcessoTipo;
            }
            set
            {
                this._AcessoTipo = value;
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

        public virtual long refUtilizadorAcesso
        {
            get
            {
                return this._refUtilizadorAcesso;
            }
            set
            {
                this._refUtilizadorAcesso = value;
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
        /// Eleven values in name order: AcessoTipo, ContaLotacao, Data, deleted, PC,
        /// refAcessoLocal, refAcessoRegra, refGrupoUtilizador, refUtilizador, refUtilizadorAcesso,
        /// USR. The five ref ids are all long and sit next to each other, so swapping two of them
        /// here would still match FillTypes and would go unnoticed by type.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(this._AcessoTipo);
            Parameters.Add(this._ContaLotacao);
            Parameters.Add(base.GetValidDateTime(this._Data));
            Parameters.Add(((int)(this.deleted)));
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._refAcessoLocal);
            Parameters.Add(this._refAcessoRegra);
            Parameters.Add(this._refGrupoUtilizador);
            Parameters.Add(this._refUtilizador);
            Parameters.Add(this._refUtilizadorAcesso);
            Parameters.Add(base.Database.GetUSR());
        }

        /// <summary>
        /// Sends the eleven insert values, then ID at index 11.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(this._AcessoTipo);
            Parameters.Add(this._ContaLotacao);
            Parameters.Add(base.GetValidDateTime(this._Data));
            Parameters.Add(((int)(this.deleted)));
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._refAcessoLocal);
            Parameters.Add(this._refAcessoRegra);
            Parameters.Add(this._refGrupoUtilizador);
            Parameters.Add(this._refUtilizador);
            Parameters.Add(this._refUtilizadorAcesso);
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Needs thirteen columns in this order. ID falls at ordinal 4, between deleted and PC, and
        /// UPD at 11, just before USR at 12. The five ref columns fill ordinals 6 to 10. Returns
        /// true in every case.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._AcessoTipo = dr.GetInt32(0);
            this._ContaLotacao = dr.GetBoolean(1);
            this._Data = dr.GetDateTime(2);
            this._deleted = ((Deleteds)(dr.GetInt32(3)));
            this._ID = dr.GetInt64(4);
            this._PC = dr.GetInt64(5);
            this._refAcessoLocal = dr.GetInt64(6);
            this._refAcessoRegra = dr.GetInt64(7);
            this._refGrupoUtilizador = dr.GetInt64(8);
            this._refUtilizador = dr.GetInt64(9);
            this._refUtilizadorAcesso = dr.GetInt64(10);
            this._UPD = dr.GetDateTime(11);
            this._USR = dr.GetInt64(12);
            return true;
        }

        /// <summary>
        /// Names for the eleven saved values, position for position with the parameter lists.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("AcessoTipo");
            propriedades.Add("ContaLotacao");
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refAcessoLocal");
            propriedades.Add("refAcessoRegra");
            propriedades.Add("refGrupoUtilizador");
            propriedades.Add("refUtilizador");
            propriedades.Add("refUtilizadorAcesso");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Types in parameter order: int, bool, DateTime, int (deleted), then seven longs for PC,
        /// the five refs and USR.
        /// </summary>
        protected override void FillTypes(List<System.Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
    }
}
