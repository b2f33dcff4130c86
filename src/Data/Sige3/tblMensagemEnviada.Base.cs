//-------------------------------------------------------------------------------------------------------------
// QUABELOR START OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------

using System;
using QuabeLor.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract row class holding two references besides the common columns. A subclass is needed
    /// to create instances, and [Serializable] lets its protected fields be carried by binary
    /// serialization.
    /// </summary>
    [Serializable()]
    public abstract class tblMensagemEnviada : DBEntityBase<Sige3Database>
    { 
        #region inherited
        /// <summary>
        /// Stays 0 until read from ordinal 1. Only the update sends it, as its sixth and last
        /// value.
        /// </summary>
        protected Int64 _ID = 0;
        public override Int64 ID { get { return _ID; } set { _ID = value; } }

        /// <summary>
        /// Starts as NotDeleted. It is read as Int32 and cast, and listed as Int32 in FillTypes.
        /// </summary>
        protected Deleteds _deleted = Deleteds.NotDeleted;
        public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
        #endregion // inherited

        #region Properties

        /// <summary>
        /// Defaults to 1 January 1800 and is filled from ordinal 5. No fill method writes it.
        /// </summary>
        protected DateTime _UPD = new DateTime(1800, 1, 1);
        public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }

        protected Int64 _USR = 0;
        public virtual Int64 USR { get { return _USR; } set { _USR = value; } }

        /// <summary>
        /// Read from ordinal 2, but the fill methods send Database.GetPC() in this position.
        /// </summary>
        protected Int64 _PC = 0;
        public virtual Int64 PC { get { return _PC; } set { _PC = value; } }

        /// <summary>
        /// This and refUtilizador are both sent as raw numbers, with no SetReference call.
        /// </summary>
        protected Int64 _refMensagemOrigem = 0;
        public virtual Int64 refMensagemOrigem { get { return _refMensagemOrigem; } set { _refMensagemOrigem = value; } }

        protected Int64 _refUtilizador = 0;
        public virtual Int64 refUtilizador { get { return _refUtilizador; } set { _refUtilizador = value; } }
        #endregion // Properties

        #region Constructor
        /// <summary>
        /// Passes the database to the base class, which supplies the Database member used in the
        /// fill methods.
        /// </summary>
        public tblMensagemEnviada(Sige3Database Database) : base(Database) { }
        #endregion // Constructor

        //--------------------------------------------------------------------------------------------------------
        // PRIVATE COMMON
        //--------------------------------------------------------------------------------------------------------
        #region Prossedures and Functions

        protected override void FillParametersInsert(List<object> Parameters)
        { 
            // Five values in column-name order: deleted, PC, refMensagemOrigem, refUtilizador,
            // USR. They pair by position with FillProperties and FillTypes.
            Parameters.Add(this.deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(this._refMensagemOrigem);
            Parameters.Add(this._refUtilizador);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        { 
            // The insert's five values, then ID as the sixth.
            Parameters.Add(this.deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(this._refMensagemOrigem);
            Parameters.Add(this._refUtilizador);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(this.ID);
        }

        protected override bool InitFromReader(IMioDataReader dr)
        { 
            // Seven columns by fixed ordinal, sorted by name, with ID at 1 and UPD at 5. The
            // method always returns true.
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            this._refMensagemOrigem = dr.GetInt64(3);
            this._refUtilizador = dr.GetInt64(4);
            this._UPD = dr.GetDateTime(5);
            this._USR = dr.GetInt64(6);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        { 
            // Five names in the same order as the fill methods.
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refMensagemOrigem");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        { 
            // Int32 for deleted, then Int64 for PC, both references and USR.
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }

        #endregion // Prossedures and Functions
    } // Class tblMensagemEnviada
}  // Namespace QuabeLor.Data.Sige3


//-------------------------------------------------------------------------------------------------------------
// QUABELOR END OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------
