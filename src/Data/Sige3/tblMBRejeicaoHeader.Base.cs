//-------------------------------------------------------------------------------------------------------------
// QUABELOR START OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------

using System;
using QuabeLor.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract row class with fifteen written columns, the widest in this group. [Serializable]
    /// lets its protected fields be carried by binary serialization, and a subclass is needed to
    /// create instances.
    /// </summary>
    [Serializable()]
    public abstract class tblMBRejeicaoHeader : DBEntityBase<Sige3Database>
    { 
        #region inherited
        /// <summary>
        /// Stays 0 until read from ordinal 5. Only the update sends it, as its sixteenth and last
        /// parameter.
        /// </summary>
        protected Int64 _ID = 0;
        public override Int64 ID { get { return _ID; } set { _ID = value; } }

        /// <summary>
        /// Starts as NotDeleted and moves as an Int32: it is read from ordinal 1 and typed Int32 in
        /// FillTypes.
        /// </summary>
        protected Deleteds _deleted = Deleteds.NotDeleted;
        public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
        #endregion // inherited

        #region Properties

        /// <summary>
        /// Defaults to 1 January 1800 and is filled from ordinal 15. It is never written by the
        /// fill methods.
        /// </summary>
        protected DateTime _UPD = new DateTime(1800, 1, 1);
        public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }

        protected Int64 _USR = 0;
        public virtual Int64 USR { get { return _USR; } set { _USR = value; } }

        /// <summary>
        /// Read from ordinal 10, but the fill methods send Database.GetPC() in this position
        /// instead.
        /// </summary>
        protected Int64 _PC = 0;
        public virtual Int64 PC { get { return _PC; } set { _PC = value; } }

        protected String _TipoRegisto = "";
        public virtual String TipoRegisto { get { return _TipoRegisto; } set { _TipoRegisto = value; } }

        protected String _TipoFicheiro = "";
        public virtual String TipoFicheiro { get { return _TipoFicheiro; } set { _TipoFicheiro = value; } }

        /// <summary>
        /// This, IDInstituicaoDestino, FicheiroSequencia and Entidade are Int32, not Int64. Reads
        /// use GetInt32 and FillTypes lists Int32 at their positions.
        /// </summary>
        protected Int32 _IDInstituicaoOrigem = 0;
        public virtual Int32 IDInstituicaoOrigem { get { return _IDInstituicaoOrigem; } set { _IDInstituicaoOrigem = value; } }

        protected Int32 _IDInstituicaoDestino = 0;
        public virtual Int32 IDInstituicaoDestino { get { return _IDInstituicaoDestino; } set { _IDInstituicaoDestino = value; } }

        protected Int32 _FicheiroSequencia = 0;
        public virtual Int32 FicheiroSequencia { get { return _FicheiroSequencia; } set { _FicheiroSequencia = value; } }

        /// <summary>
        /// Defaults to 1 January 1800 like UPD. Unlike the other fields, it passes through
        /// base.GetValidDateTime before being sent.
        /// </summary>
        protected DateTime _FicheiroData = new DateTime(1800, 1, 1);
        public virtual DateTime FicheiroData { get { return _FicheiroData; } set { _FicheiroData = value; } }

        /// <summary>
        /// IDFicheiro and IDUltimoFicheiro are plain strings that start as "". They are sent and
        /// read as text, with no reference handling.
        /// </summary>
        protected String _IDFicheiro = "";
        public virtual String IDFicheiro { get { return _IDFicheiro; } set { _IDFicheiro = value; } }

        protected String _IDUltimoFicheiro = "";
        public virtual String IDUltimoFicheiro { get { return _IDUltimoFicheiro; } set { _IDUltimoFicheiro = value; } }

        protected Int32 _Entidade = 0;
        public virtual Int32 Entidade { get { return _Entidade; } set { _Entidade = value; } }

        protected String _TipoFicheiroOrigem = "";
        public virtual String TipoFicheiroOrigem { get { return _TipoFicheiroOrigem; } set { _TipoFicheiroOrigem = value; } }

        /// <summary>
        /// Kept as a String, not a DateTime, so it is written and read as text without
        /// GetValidDateTime.
        /// </summary>
        protected String _DataProcessamentoOriginal = "";
        public virtual String DataProcessamentoOriginal { get { return _DataProcessamentoOriginal; } set { _DataProcessamentoOriginal = value; } }

        /// <summary>
        /// The only reference column here. It goes through SetReference when written.
        /// </summary>
        protected Int64 _refMBProcessamento = 0;
        public virtual Int64 refMBProcessamento { get { return _refMBProcessamento; } set { _refMBProcessamento = value; } }
        #endregion // Properties

        #region Constructor
        /// <summary>
        /// Passes the database to the base class, which supplies the Database member the fill
        /// methods use.
        /// </summary>
        public tblMBRejeicaoHeader(Sige3Database Database) : base(Database) { }
        #endregion // Constructor

        //--------------------------------------------------------------------------------------------------------
        // PRIVATE COMMON
        //--------------------------------------------------------------------------------------------------------
        #region Prossedures and Functions

        protected override void FillParametersInsert(List<object> Parameters)
        { 
            // Fifteen values in column-name order, from DataProcessamentoOriginal to USR. Entry i
            // must match entry i of FillProperties and FillTypes: for example, entry 3 is the
            // FicheiroData date and entry 9 is the Database.GetPC() value.
            Parameters.Add(this._DataProcessamentoOriginal);
            Parameters.Add(this.deleted);
            Parameters.Add(this._Entidade);
            // Among the fields, only the date passes through GetValidDateTime. The update does the
            // same at the same position.
            Parameters.Add(base.GetValidDateTime(this._FicheiroData));
            Parameters.Add(this._FicheiroSequencia);
            Parameters.Add(this._IDFicheiro);
            Parameters.Add(this._IDInstituicaoDestino);
            Parameters.Add(this._IDInstituicaoOrigem);
            Parameters.Add(this._IDUltimoFicheiro);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(this._refMBProcessamento));
            Parameters.Add(this._TipoFicheiro);
            Parameters.Add(this._TipoFicheiroOrigem);
            Parameters.Add(this._TipoRegisto);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        { 
            // The same fifteen values in the same order as the insert, with ID added as the
            // sixteenth and final value.
            Parameters.Add(this._DataProcessamentoOriginal);
            Parameters.Add(this.deleted);
            Parameters.Add(this._Entidade);
            Parameters.Add(base.GetValidDateTime(this._FicheiroData));
            Parameters.Add(this._FicheiroSequencia);
            Parameters.Add(this._IDFicheiro);
            Parameters.Add(this._IDInstituicaoDestino);
            Parameters.Add(this._IDInstituicaoOrigem);
            Parameters.Add(this._IDUltimoFicheiro);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(this._refMBProcessamento));
            Parameters.Add(this._TipoFicheiro);
            Parameters.Add(this._TipoFicheiroOrigem);
            Parameters.Add(this._TipoRegisto);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(this.ID);
        }

        protected override bool InitFromReader(IMioDataReader dr)
        { 
            // Reads seventeen columns by fixed ordinal, sorted by name, including ID at 5 and UPD
            // at 15, which are never written. The method always returns true.
            this._DataProcessamentoOriginal = dr.GetString(0);
            this._deleted = (Deleteds)dr.GetInt32(1);
            this._Entidade = dr.GetInt32(2);
            // The stored date is taken as returned, with no GetValidDateTime on the way back in.
            this._FicheiroData = dr.GetDateTime(3);
            this._FicheiroSequencia = dr.GetInt32(4);
            this._ID = dr.GetInt64(5);
            this._IDFicheiro = dr.GetString(6);
            this._IDInstituicaoDestino = dr.GetInt32(7);
            this._IDInstituicaoOrigem = dr.GetInt32(8);
            this._IDUltimoFicheiro = dr.GetString(9);
            this._PC = dr.GetInt64(10);
            this._refMBProcessamento = dr.GetInt64(11);
            this._TipoFicheiro = dr.GetString(12);
            this._TipoFicheiroOrigem = dr.GetString(13);
            this._TipoRegisto = dr.GetString(14);
            this._UPD = dr.GetDateTime(15);
            this._USR = dr.GetInt64(16);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        { 
            // Fifteen names, the same set and order as the fill methods. ID and UPD are left out.
            propriedades.Add("DataProcessamentoOriginal");
            propriedades.Add("deleted");
            propriedades.Add("Entidade");
            propriedades.Add("FicheiroData");
            propriedades.Add("FicheiroSequencia");
            propriedades.Add("IDFicheiro");
            propriedades.Add("IDInstituicaoDestino");
            propriedades.Add("IDInstituicaoOrigem");
            propriedades.Add("IDUltimoFicheiro");
            propriedades.Add("PC");
            propriedades.Add("refMBProcessamento");
            propriedades.Add("TipoFicheiro");
            propriedades.Add("TipoFicheiroOrigem");
            propriedades.Add("TipoRegisto");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        { 
            // Positions follow FillProperties: String for the text columns, Int32 for deleted and
            // the four Int32 fields, DateTime at index 3 for FicheiroData, and Int64 for PC,
            // refMBProcessamento and USR.
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int64));
        }

        #endregion // Prossedures and Functions
    } // Class tblMBRejeicaoHeader
}  // Namespace QuabeLor.Data.Sige3


//-------------------------------------------------------------------------------------------------------------
// QUABELOR END OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------
