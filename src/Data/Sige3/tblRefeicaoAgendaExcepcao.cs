/*
 * Maps one tblRefeicaoAgendaExcepcao record, linking a refRefeicaoAgenda to a refEscalao and a
 * refRefeicaoRegra under an Activo flag. Writes send seven values, Activo, deleted, PC, the three
 * references and USR, and an update appends ID. InitFromReader reads nine columns by position,
 * with ID at 2 and UPD at 7. FillProperties and FillTypes list the seven written values in the
 * same order with their types.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblRefeicaoAgendaExcepcao : DBEntityBase<QuabeLor.Data.Sige3.Sige3Database>
    {
        #region Private Variables
        private System.Int64 _ID = (System.Int64)0;
        /// <summary>
        /// The backing field is _Deleted, exposed through the overridden deleted property that the
        /// parameter lists read.
        /// </summary>
        private QuabeLor.Data.Deleteds _Deleted = QuabeLor.Data.Deleteds.NotDeleted;
        /// <summary>
        /// UPD is filled only from reader column 7 and is never written.
        /// </summary>
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
        private System.Int64 _USR = (System.Int64)0;
        private System.Int64 _PC = (System.Int64)0;
        private System.Int64 _refRefeicaoAgenda = (System.Int64)0;
        private System.Int64 _refEscalao = (System.Int64)0;
        /// <summary>
        /// Activo is written as byte 1 or 0, declared Boolean in FillTypes, and read with
        /// GetBoolean.
        /// </summary>
        private System.Boolean _Activo = false;
        private System.Int64 _refRefeicaoRegra = (System.Int64)0;
        #endregion

        #region Constructor
        public tblRefeicaoAgendaExcepcao(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region Public Properties

        public override System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public override QuabeLor.Data.Deleteds deleted
        {
            get
            {
                return _Deleted;
            }
            set
            {
                _Deleted = value;
            }
        }

        public virtual System.DateTime UPD
        {
            get
            {
                return _UPD;
            }
            set
            {
                _UPD = value;
            }
        }

        public virtual System.Int64 USR
        {
            get
            {
                return _USR;
            }
            set
            {
                _USR = value;
            }
        }

        public virtual System.Int64 PC
        {
            get
            {
                return _PC;
            }
            set
            {
                _PC = value;
            }
        }

        public virtual System.Int64 refRefeicaoAgenda
        {
            get
            {
                return _refRefeicaoAgenda;
            }
            set
            {
                _refRefeicaoAgenda = value;
            }
        }

        public virtual System.Int64 refEscalao
        {
            get
            {
                return _refEscalao;
            }
            set
            {
                _refEscalao = value;
            }
        }

        public virtual System.Boolean Activo
        {
            get
            {
                return _Activo;
            }
            set
            {
                _Activo = value;
            }
        }

        public virtual System.Int64 refRefeicaoRegra
        {
            get
            {
                return _refRefeicaoRegra;
            }
            set
            {
                _refRefeicaoRegra = value;
            }
        }

        #endregion

        #region Save, InitFromReader

        /// <summary>
        /// Seven values, with Activo first because it sorts before deleted. All three references go
        /// through SetReference, and PC and USR come from the Database rather than the loaded
        /// fields.
        /// </summary>
        protected override void FillParametersInsert(List<System.Object> Parameters)
        {
			Parameters.Add(this._Activo==true?(byte)1:(byte)0);
			Parameters.Add(this.deleted);
			Parameters.Add(this.Database.GetPC());
			// refEscalao, refRefeicaoAgenda and refRefeicaoRegra sit at indices 3 to 5 in
			// alphabetical order, each wrapped by SetReference.
			Parameters.Add(this.SetReference(this._refEscalao));
			Parameters.Add(this.SetReference(this._refRefeicaoAgenda));
			Parameters.Add(this.SetReference(this._refRefeicaoRegra));
			Parameters.Add(this.Database.GetUSR());
        }

        /// <summary>
        /// Repeats the insert order and appends ID as the eighth value, so both lists have to
        /// change together.
        /// </summary>
        protected override void FillParametersUpdate(List<System.Object> Parameters)
        {
			Parameters.Add(this._Activo==true?(byte)1:(byte)0);
			Parameters.Add(this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.SetReference(this._refEscalao));
			Parameters.Add(this.SetReference(this._refRefeicaoAgenda));
			Parameters.Add(this.SetReference(this._refRefeicaoRegra));
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
        }

        /// <summary>
        /// Columns are taken by ordinal: Activo 0, deleted 1, ID 2, PC 3, refEscalao 4,
        /// refRefeicaoAgenda 5, refRefeicaoRegra 6, UPD 7, USR 8. Because ID is at 2, each written
        /// value from PC on is one column later than its parameter index.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			this._Activo = dr.GetBoolean(0);
			this._Deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(1);
			this._ID = dr.GetInt64(2);
			this._PC = dr.GetInt64(3);
			this._refEscalao = dr.GetInt64(4);
			this._refRefeicaoAgenda = dr.GetInt64(5);
			this._refRefeicaoRegra = dr.GetInt64(6);
			this._UPD = dr.GetDateTime(7);
			this._USR = dr.GetInt64(8);
            return true;
        }
        #endregion

        #region MIEntityBase Members

//////////////////////////////////////////////////////////////////////////
/////
///// Mapeamento do objecto
/////
//////////////////////////////////////////////////////////////////////////
protected override void FillProperties(List<System.String> propriedades)
{
    // The seven names pair by index with the FillTypes entries and the insert parameters.
    propriedades.Add("Activo");
    propriedades.Add("Deleted");
    propriedades.Add("PC");
    propriedades.Add("refEscalao");
    propriedades.Add("refRefeicaoAgenda");
    propriedades.Add("refRefeicaoRegra");
    propriedades.Add("USR");
}

protected override void FillTypes(List<Type> tipos)
{
    // Boolean for Activo, Int32 for the deleted enum, then Int64 for PC, the three references and
    // USR.
    tipos.Add(typeof(System.Boolean));
    tipos.Add(typeof(System.Int32));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
}

        #endregion

    }
}
