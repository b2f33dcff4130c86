//-------------------------------------------------------------------------------------------------------------
// QUABELOR START OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------

using System;
using QuabeLor.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract row class over DBEntityBase&lt;Sige3Database&gt;, needing a subclass to create
    /// instances. [Serializable] lets its protected fields be carried by binary serialization.
    /// </summary>
    [Serializable()]
    public abstract class tblMBRejeicaoTrailer : DBEntityBase<Sige3Database>
    { 
        #region inherited
        /// <summary>
        /// Stays 0 until read from ordinal 1. It is written only by the update, as the last
        /// parameter.
        /// </summary>
        protected Int64 _ID = 0;
        public override Int64 ID { get { return _ID; } set { _ID = value; } }

        /// <summary>
        /// Starts as NotDeleted. It is read as Int32 and cast, and FillTypes lists Int32 for it.
        /// </summary>
        protected Deleteds _deleted = Deleteds.NotDeleted;
        public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
        #endregion // inherited

        #region Properties

        /// <summary>
        /// Defaults to 1 January 1800 and is filled from ordinal 6. No fill method writes it.
        /// </summary>
        protected DateTime _UPD = new DateTime(1800, 1, 1);
        public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }

        protected Int64 _USR = 0;
        public virtual Int64 USR { get { return _USR; } set { _USR = value; } }

        /// <summary>
        /// Read from ordinal 3, but the fill methods send Database.GetPC() in its position.
        /// </summary>
        protected Int64 _PC = 0;
        public virtual Int64 PC { get { return _PC; } set { _PC = value; } }

        protected String _TipoRegisto = "";
        public virtual String TipoRegisto { get { return _TipoRegisto; } set { _TipoRegisto = value; } }

        /// <summary>
        /// An Int32 count that starts at 0. It is sent and read as is, with no check against the
        /// rows stored elsewhere.
        /// </summary>
        protected Int32 _NumeroRegistos = 0;
        public virtual Int32 NumeroRegistos { get { return _NumeroRegistos; } set { _NumeroRegistos = value; } }

        /// <summary>
        /// Goes through SetReference when written.
        /// </summary>
        protected Int64 _refMBProcessamento = 0;
        public virtual Int64 refMBProcessamento { get { return _refMBProcessamento; } set { _refMBProcessamento = value; } }
        #endregion // Properties

        #region Constructor
        /// <summary>
        /// Passes the database to the base class, the source of the Database member used below.
        /// </summary>
        public tblMBRejeicaoTrailer(Sige3Database Database) : base(Database) { }
        #endregion // Constructor

        //--------------------------------------------------------------------------------------------------------
        // PRIVATE COMMON
        //--------------------------------------------------------------------------------------------------------
        #region Prossedures and Functions

        protected override void FillParametersInsert(List<object> Parameters)
        { 
            // Six values in column-name order: deleted, NumeroRegistos, PC, refMBProcessamento,
            // TipoRegisto, USR. They line up position by position with FillProperties and
            // FillTypes.
            Parameters.Add(this.deleted);
            Parameters.Add(this._NumeroRegistos);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(this._refMBProcessamento));
            Parameters.Add(this._TipoRegisto);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        { 
            // The insert's six values in the same order, then ID as the seventh and last value.
            Parameters.Add(this.deleted);
            Parameters.Add(this._NumeroRegistos);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(this._refMBProcessamento));
            Parameters.Add(this._TipoRegisto);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(this.ID);
        }

        protected override bool InitFromReader(IMioDataReader dr)
        { 
            // Eight columns by fixed ordinal, sorted by name. ID is at 1 and UPD at 6, and both
            // are read only. The method always returns true.
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._NumeroRegistos = dr.GetInt32(2);
            this._PC = dr.GetInt64(3);
            this._refMBProcessamento = dr.GetInt64(4);
            this._TipoRegisto = dr.GetString(5);
            this._UPD = dr.GetDateTime(6);
            this._USR = dr.GetInt64(7);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        { 
            // Six names in the same order as the fill methods.
            propriedades.Add("deleted");
            propriedades.Add("NumeroRegistos");
            propriedades.Add("PC");
            propriedades.Add("refMBProcessamento");
            propriedades.Add("TipoRegisto");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        { 
            // deleted and NumeroRegistos are Int32, PC and refMBProcessamento are Int64,
            // TipoRegisto is String and USR is Int64.
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int64));
        }

        #endregion // Prossedures and Functions
    } // Class tblMBRejeicaoTrailer
}  // Namespace QuabeLor.Data.Sige3


//-------------------------------------------------------------------------------------------------------------
// QUABELOR END OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------
