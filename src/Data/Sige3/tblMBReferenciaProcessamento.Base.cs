//-------------------------------------------------------------------------------------------------------------
// QUABELOR START OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------

using System;
using QuabeLor.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract row class over DBEntityBase&lt;Sige3Database&gt;, so a concrete subclass is needed
    /// to create instances. [Serializable] lets its protected fields travel with the object under
    /// binary serialization.
    /// </summary>
    [Serializable()]
    public abstract class tblMBReferenciaProcessamento : DBEntityBase<Sige3Database>
    { 
        #region inherited
        /// <summary>
        /// Stays 0 until InitFromReader fills it from ordinal 1. FillParametersUpdate sends it as
        /// the last parameter, and the insert does not send it at all.
        /// </summary>
        protected Int64 _ID = 0;
        public override Int64 ID { get { return _ID; } set { _ID = value; } }

        /// <summary>
        /// Starts as NotDeleted. It is read with GetInt32 and cast, and FillTypes lists it as
        /// Int32, so the enum moves to and from the database as an integer.
        /// </summary>
        protected Deleteds _deleted = Deleteds.NotDeleted;
        public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
        #endregion // inherited

        #region Properties

        /// <summary>
        /// Defaults to 1 January 1800 until a row is read. It is filled from ordinal 6, but neither
        /// fill method adds it to the parameters.
        /// </summary>
        protected DateTime _UPD = new DateTime(1800, 1, 1);
        public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }

        protected Int64 _USR = 0;
        public virtual Int64 USR { get { return _USR; } set { _USR = value; } }

        /// <summary>
        /// Set only by InitFromReader or the setter. Both fill methods send Database.GetPC() in
        /// this position instead of this field, so a value assigned here is not written.
        /// </summary>
        protected Int64 _PC = 0;
        public virtual Int64 PC { get { return _PC; } set { _PC = value; } }

        /// <summary>
        /// Goes through SetReference on insert and update, while refMBProcessamento next to it is
        /// sent as the raw number.
        /// </summary>
        protected Int64 _refMBReferencia = 0;
        public virtual Int64 refMBReferencia { get { return _refMBReferencia; } set { _refMBReferencia = value; } }

        protected Int64 _refMBProcessamento = 0;
        public virtual Int64 refMBProcessamento { get { return _refMBProcessamento; } set { _refMBProcessamento = value; } }

        protected Int32 _Tipo = 0;
        public virtual Int32 Tipo { get { return _Tipo; } set { _Tipo = value; } }
        #endregion // Properties

        #region Constructor
        /// <summary>
        /// Passes the database to the base class. That is where the Database member used by the
        /// fill methods comes from, since this class does not declare it.
        /// </summary>
        public tblMBReferenciaProcessamento(Sige3Database Database) : base(Database) { }
        #endregion // Constructor

        //--------------------------------------------------------------------------------------------------------
        // PRIVATE COMMON
        //--------------------------------------------------------------------------------------------------------
        #region Prossedures and Functions

        protected override void FillParametersInsert(List<object> Parameters)
        { 
            // Six values in column-name order: deleted, PC, refMBProcessamento, refMBReferencia,
            // Tipo, USR. Entry i lines up with entry i of FillProperties and FillTypes, so a
            // column added or moved here must be added or moved in both of those too.
            Parameters.Add(this.deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(this._refMBProcessamento);
            Parameters.Add(SetReference(this._refMBReferencia));
            Parameters.Add(this._Tipo);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        { 
            // The same six values in the same order as the insert, with ID appended as a seventh
            // value, after all data columns.
            Parameters.Add(this.deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(this._refMBProcessamento);
            Parameters.Add(SetReference(this._refMBReferencia));
            Parameters.Add(this._Tipo);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(this.ID);
        }

        protected override bool InitFromReader(IMioDataReader dr)
        { 
            // Reads by fixed ordinal, so the result set must supply eight columns sorted by name:
            // deleted 0, ID 1, PC 2, refMBProcessamento 3, refMBReferencia 4, Tipo 5, UPD 6, USR
            // 7. The method returns true for every row it reads.
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            this._refMBProcessamento = dr.GetInt64(3);
            this._refMBReferencia = dr.GetInt64(4);
            this._Tipo = dr.GetInt32(5);
            this._UPD = dr.GetDateTime(6);
            this._USR = dr.GetInt64(7);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        { 
            // ID and UPD are absent here. The list names only the six columns the fill methods
            // write.
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refMBProcessamento");
            propriedades.Add("refMBReferencia");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        { 
            // Types by position: deleted is Int32, PC, refMBProcessamento and refMBReferencia are
            // Int64, Tipo is Int32 and USR is Int64, matching the field types.
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
        }

        #endregion // Prossedures and Functions
    } // Class tblMBReferenciaProcessamento
}  // Namespace QuabeLor.Data.Sige3


//-------------------------------------------------------------------------------------------------------------
// QUABELOR END OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------
