//-------------------------------------------------------------------------------------------------------------
// QUABELOR START OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------

using System;
using QuabeLor.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract row class over DBEntityBase&lt;Sige3Database&gt;. A subclass must be created to get
    /// an instance, and [Serializable] lets its protected fields be carried by binary
    /// serialization.
    /// </summary>
    [Serializable()]
    public abstract class tblMBRejeicao : DBEntityBase<Sige3Database>
    { 
        #region inherited
        /// <summary>
        /// Stays 0 until InitFromReader fills it from ordinal 3. It is sent only by the update, as
        /// its final parameter.
        /// </summary>
        protected Int64 _ID = 0;
        public override Int64 ID { get { return _ID; } set { _ID = value; } }

        /// <summary>
        /// Starts as NotDeleted and moves as an Int32: it is read from ordinal 1 and cast, and it
        /// is listed as Int32 in FillTypes.
        /// </summary>
        protected Deleteds _deleted = Deleteds.NotDeleted;
        public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
        #endregion // inherited

        #region Properties

        /// <summary>
        /// Holds 1 January 1800 until a row is read from ordinal 9. Neither fill method sends it.
        /// </summary>
        protected DateTime _UPD = new DateTime(1800, 1, 1);
        public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }

        protected Int64 _USR = 0;
        public virtual Int64 USR { get { return _USR; } set { _USR = value; } }

        /// <summary>
        /// Filled from ordinal 5, but the fill methods send Database.GetPC() in its place, so
        /// setting this property changes nothing that is written.
        /// </summary>
        protected Int64 _PC = 0;
        public virtual Int64 PC { get { return _PC; } set { _PC = value; } }

        /// <summary>
        /// This and the other string fields start as "", so a fresh object sends an empty string,
        /// not null, for any text left unset.
        /// </summary>
        protected String _Obs = "";
        public virtual String Obs { get { return _Obs; } set { _Obs = value; } }

        protected String _TipoRegisto = "";
        public virtual String TipoRegisto { get { return _TipoRegisto; } set { _TipoRegisto = value; } }

        protected String _RegistoOriginal = "";
        public virtual String RegistoOriginal { get { return _RegistoOriginal; } set { _RegistoOriginal = value; } }

        protected String _CodigoErro = "";
        public virtual String CodigoErro { get { return _CodigoErro; } set { _CodigoErro = value; } }

        protected String _DescritivoErro = "";
        public virtual String DescritivoErro { get { return _DescritivoErro; } set { _DescritivoErro = value; } }

        /// <summary>
        /// Sent through SetReference on insert and update, not as the raw number.
        /// </summary>
        protected Int64 _refMBProcessamento = 0;
        public virtual Int64 refMBProcessamento { get { return _refMBProcessamento; } set { _refMBProcessamento = value; } }
        #endregion // Properties

        #region Constructor
        /// <summary>
        /// Passes the database to the base class, which supplies the Database member the fill
        /// methods call.
        /// </summary>
        public tblMBRejeicao(Sige3Database Database) : base(Database) { }
        #endregion // Constructor

        //--------------------------------------------------------------------------------------------------------
        // PRIVATE COMMON
        //--------------------------------------------------------------------------------------------------------
        #region Prossedures and Functions

        protected override void FillParametersInsert(List<object> Parameters)
        { 
            // Nine values sorted by column name: CodigoErro, deleted, DescritivoErro, Obs, PC,
            // refMBProcessamento, RegistoOriginal, TipoRegisto, USR. Each position pairs with the
            // same position in FillProperties and FillTypes, so the three lists must change
            // together.
            Parameters.Add(this._CodigoErro);
            Parameters.Add(this.deleted);
            Parameters.Add(this._DescritivoErro);
            Parameters.Add(this._Obs);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(this._refMBProcessamento));
            Parameters.Add(this._RegistoOriginal);
            Parameters.Add(this._TipoRegisto);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        { 
            // The insert's nine values in the same order, plus ID as a tenth and last value.
            Parameters.Add(this._CodigoErro);
            Parameters.Add(this.deleted);
            Parameters.Add(this._DescritivoErro);
            Parameters.Add(this._Obs);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(this._refMBProcessamento));
            Parameters.Add(this._RegistoOriginal);
            Parameters.Add(this._TipoRegisto);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(this.ID);
        }

        protected override bool InitFromReader(IMioDataReader dr)
        { 
            // Reads eleven columns by fixed ordinal, sorted by name. CodigoErro is 0, ID is 3 and
            // USR is 10, so a result set with a different column order would put values into the
            // wrong fields. The method always returns true.
            this._CodigoErro = dr.GetString(0);
            this._deleted = (Deleteds)dr.GetInt32(1);
            this._DescritivoErro = dr.GetString(2);
            this._ID = dr.GetInt64(3);
            this._Obs = dr.GetString(4);
            this._PC = dr.GetInt64(5);
            this._refMBProcessamento = dr.GetInt64(6);
            this._RegistoOriginal = dr.GetString(7);
            this._TipoRegisto = dr.GetString(8);
            this._UPD = dr.GetDateTime(9);
            this._USR = dr.GetInt64(10);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        { 
            // Nine names matching the fill methods. ID and UPD are read but never listed.
            propriedades.Add("CodigoErro");
            propriedades.Add("deleted");
            propriedades.Add("DescritivoErro");
            propriedades.Add("Obs");
            propriedades.Add("PC");
            propriedades.Add("refMBProcessamento");
            propriedades.Add("RegistoOriginal");
            propriedades.Add("TipoRegisto");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        { 
            // Positions line up with FillProperties: the five text columns are String, deleted is
            // Int32, and PC, refMBProcessamento and USR are Int64.
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(String));
            tipos.Add(typeof(String));
            tipos.Add(typeof(Int64));
        }

        #endregion // Prossedures and Functions
    } // Class tblMBRejeicao
}  // Namespace QuabeLor.Data.Sige3


//-------------------------------------------------------------------------------------------------------------
// QUABELOR END OF DATABASE GENERATED CODE
//-------------------------------------------------------------------------------------------------------------
