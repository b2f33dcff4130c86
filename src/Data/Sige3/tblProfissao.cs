/*
 * Maps one tblProfissao record, holding a Descricao text and an ID_Prof_2 text, between its fields
 * and positional stored-procedure values. Writes send five values: deleted, Descricao, ID_Prof_2,
 * and PC and USR taken from the Database. An update appends ID. InitFromReader reads seven columns
 * by position, and FillProperties with FillTypes list the five written values in write order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Data;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblProfissao : DBEntityBase<QuabeLor.Data.Sige3.Sige3Database>
    {
        #region Private Variables
        private System.Int64 _ID = (System.Int64)0;
        private QuabeLor.Data.Deleteds _deleted = QuabeLor.Data.Deleteds.NotDeleted;
        /// <summary>
        /// Both strings default to empty rather than null, so an unfilled new record sends "" for
        /// Descricao and ID_Prof_2.
        /// </summary>
        private System.String _ID_Prof_2 = "";
        private System.String _Descricao = "";
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
        private System.Int64 _USR = (System.Int64)0;
        private System.Int64 _PC = (System.Int64)0;
        #endregion

        #region Constructor
        public tblProfissao(Sige3Database Database)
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

        /// <summary>
        /// ProfissaoID reads and writes the same _ID field as ID, so setting either one changes
        /// both and changes the ID sent on update.
        /// </summary>
        public System.Int64 ProfissaoID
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
                return _deleted;
            }
            set
            {
                _deleted = value;
            }
        }

        public virtual System.String ID_Prof_2
        {
            get
            {
                return _ID_Prof_2;
            }
            set
            {
                _ID_Prof_2 = value;
            }
        }

        public virtual System.String Descricao
        {
            get
            {
                return _Descricao;
            }
            set
            {
                _Descricao = value;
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

        #endregion

        #region Save, InitFromReader

        /// <summary>
        /// Descricao sorts before ID_Prof_2 here, so the text values sit at indices 1 and 2,
        /// matching the two String entries in FillTypes.
        /// </summary>
        protected override void FillParametersInsert(List<System.Object> Parameters)
        {
			Parameters.Add(this.deleted);
			Parameters.Add(this._Descricao);
			Parameters.Add(this._ID_Prof_2);
			// PC and USR come from the Database at save time; the _PC and _USR fields loaded from
			// a row are not written back.
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<System.Object> Parameters)
        {
			Parameters.Add(this.deleted);
			Parameters.Add(this._Descricao);
			Parameters.Add(this._ID_Prof_2);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
			// ID is appended after the five data values, giving six update parameters against five
			// insert parameters.
			Parameters.Add(this.ID);
        }

        /// <summary>
        /// ID comes from column 4, after PC, rather than right after deleted as in the other
        /// records here. Any change to the result set must keep this position.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			this._deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(0);
			this._Descricao = dr.GetString(1);
			this._ID_Prof_2 = dr.GetString(2);
			this._PC = dr.GetInt64(3);
			this._ID = dr.GetInt64(4);
			this._UPD = dr.GetDateTime(5);
			this._USR = dr.GetInt64(6);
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
    propriedades.Add("deleted");
    propriedades.Add("Descricao");
    propriedades.Add("ID_Prof_2");
    propriedades.Add("PC");
    propriedades.Add("USR");
}

protected override void FillTypes(List<Type> tipos)
{
    // The types pair by index with FillProperties: Int32 for deleted, String for Descricao and
    // ID_Prof_2, and Int64 for PC and USR.
    tipos.Add(typeof(System.Int32));
    tipos.Add(typeof(System.String));
    tipos.Add(typeof(System.String));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
}

        #endregion

    }
}
