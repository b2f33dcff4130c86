//-------------------------------------------------------------------------------------------------------------
// QUABELOR START OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------

using System;
using QuabeLor.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract row class carrying three references and two dates. [Serializable] lets its
    /// protected fields be carried by binary serialization, and a subclass is needed to create
    /// instances.
    /// </summary>
    [Serializable()]
    public abstract class tblMensagemDestino : DBEntityBase<Sige3Database>
    { 
        #region inherited
        /// <summary>
        /// Stays 0 until read from ordinal 3. Only the update sends it, as its ninth and final
        /// parameter.
        /// </summary>
        protected Int64 _ID = 0;
        public override Int64 ID { get { return _ID; } set { _ID = value; } }

        /// <summary>
        /// Starts as NotDeleted. It is read from ordinal 2 as Int32 and typed Int32 in FillTypes.
        /// </summary>
        protected Deleteds _deleted = Deleteds.NotDeleted;
        public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
        #endregion // inherited

        #region Properties

        /// <summary>
        /// Sent as the raw number on insert and update, while the two references after it go
        /// through SetReference.
        /// </summary>
        protected Int64 _refDestinatario = 0;
        public virtual Int64 refDestinatario { get { return _refDestinatario; } set { _refDestinatario = value; } }

        /// <summary>
        /// This and refPerguntaMensagemPossivel both pass through SetReference when written.
        /// </summary>
        protected Int64 _refMensagemOrigem = 0;
        public virtual Int64 refMensagemOrigem { get { return _refMensagemOrigem; } set { _refMensagemOrigem = value; } }

        protected Int64 _refPerguntaMensagemPossivel = 0;
        public virtual Int64 refPerguntaMensagemPossivel { get { return _refPerguntaMensagemPossivel; } set { _refPerguntaMensagemPossivel = value; } }

        /// <summary>
        /// Defaults to 1 January 1800, as does DataReposta. Both pass through base.GetValidDateTime
        /// before being sent, but are read back without it.
        /// </summary>
        protected DateTime _DataLeitura = new DateTime(1800, 1, 1);
        public virtual DateTime DataLeitura { get { return _DataLeitura; } set { _DataLeitura = value; } }

        protected DateTime _DataReposta = new DateTime(1800, 1, 1);
        public virtual DateTime DataReposta { get { return _DataReposta; } set { _DataReposta = value; } }

        /// <summary>
        /// Filled from ordinal 8, but no fill method writes it.
        /// </summary>
        protected DateTime _UPD = new DateTime(1800, 1, 1);
        public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }

        protected Int64 _USR = 0;
        public virtual Int64 USR { get { return _USR; } set { _USR = value; } }

        /// <summary>
        /// Read from ordinal 4, but the fill methods send Database.GetPC() in this position.
        /// </summary>
        protected Int64 _PC = 0;
        public virtual Int64 PC { get { return _PC; } set { _PC = value; } }
        #endregion // Properties

        #region Constructor
        /// <summary>
        /// Passes the database to the base class, which provides the Database member used by the
        /// fill methods.
        /// </summary>
        public tblMensagemDestino(Sige3Database Database) : base(Database) { }
        #endregion // Constructor

        //--------------------------------------------------------------------------------------------------------
        // PRIVATE COMMON
        //--------------------------------------------------------------------------------------------------------
        #region Prossedures and Functions

        protected override void FillParametersInsert(List<object> Parameters)
        { 
            // Eight values in column-name order: DataLeitura, DataReposta, deleted, PC,
            // refDestinatario, refMensagemOrigem, refPerguntaMensagemPossivel, USR. They line up
            // position by position with FillProperties and FillTypes.
            Parameters.Add(base.GetValidDateTime(this._DataLeitura));
            Parameters.Add(base.GetValidDateTime(this._DataReposta));
            Parameters.Add(this.deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(this._refDestinatario);
            Parameters.Add(SetReference(this._refMensagemOrigem));
            Parameters.Add(SetReference(this._refPerguntaMensagemPossivel));
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        { 
            // The same eight values and order as the insert, with ID appended last.
            Parameters.Add(base.GetValidDateTime(this._DataLeitura));
            Parameters.Add(base.GetValidDateTime(this._DataReposta));
            Parameters.Add(this.deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(this._refDestinatario);
            Parameters.Add(SetReference(this._refMensagemOrigem));
            Parameters.Add(SetReference(this._refPerguntaMensagemPossivel));
            Parameters.Add(Database.GetUSR());
            Parameters.Add(this.ID);
        }

        protected override bool InitFromReader(IMioDataReader dr)
        { 
            // Reads ten columns by fixed ordinal, sorted by name. The two dates are at 0 and 1, ID
            // is at 3 and UPD is at 8. The method always returns true.
            this._DataLeitura = dr.GetDateTime(0);
            this._DataReposta = dr.GetDateTime(1);
            this._deleted = (Deleteds)dr.GetInt32(2);
            this._ID = dr.GetInt64(3);
            this._PC = dr.GetInt64(4);
            this._refDestinatario = dr.GetInt64(5);
            this._refMensagemOrigem = dr.GetInt64(6);
            this._refPerguntaMensagemPossivel = dr.GetInt64(7);
            this._UPD = dr.GetDateTime(8);
            this._USR = dr.GetInt64(9);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        { 
            // Eight names matching the fill methods. ID and UPD are omitted.
            propriedades.Add("DataLeitura");
            propriedades.Add("DataReposta");
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refDestinatario");
            propriedades.Add("refMensagemOrigem");
            propriedades.Add("refPerguntaMensagemPossivel");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        { 
            // Two DateTime entries for the dates, Int32 for deleted, then Int64 for PC, the three
            // references and USR.
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }

        #endregion // Prossedures and Functions
    } // Class tblMensagemDestino
}  // Namespace QuabeLor.Data.Sige3


//-------------------------------------------------------------------------------------------------------------
// QUABELOR END OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------
