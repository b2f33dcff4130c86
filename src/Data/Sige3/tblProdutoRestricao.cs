/*
 * Maps one tblProdutoRestricao record between its fields and positional stored-procedure values.
 * The record holds a refProduto, an integer Tipo, the IsPermissao flag and further reference ids:
 * refUtilizador, refUtilizadorGrupo, refEscalao, refCiclo, refAno, refTurma, refArmazem and
 * refClasse. FillParametersInsert and FillParametersUpdate build ordered value lists for writing,
 * and InitFromReader copies a result row back into the fields by column index. FillProperties and
 * FillTypes name and type the written values. All five methods depend on position, so the written
 * lists, the property list and the type list share one alphabetical order. The reader uses the
 * same order, with ID and UPD placed alphabetically among the other columns.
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
    /// <summary>
    /// The class is abstract, so only a concrete subclass is ever created; the Database passed to
    /// the constructor supplies the PC and USR values sent on every write.
    /// </summary>
    [Serializable()]
    public abstract class tblProdutoRestricao : DBEntityBase<QuabeLor.Data.Sige3.Sige3Database>
    {
        #region Private Variables
        /// <summary>
        /// _ID stays 0 until InitFromReader or the ID setter assigns it. FillParametersInsert never
        /// sends it, while FillParametersUpdate sends it as the final value.
        /// </summary>
        private System.Int64 _ID = (System.Int64)0;
        /// <summary>
        /// A new instance starts as NotDeleted, so an insert writes an unmarked record unless
        /// deleted is changed first.
        /// </summary>
        private QuabeLor.Data.Deleteds _deleted = QuabeLor.Data.Deleteds.NotDeleted;
        /// <summary>
        /// UPD is filled only from reader column 14 and appears in neither parameter list, so
        /// setting it has no effect on what is saved.
        /// </summary>
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
        /// <summary>
        /// _USR and _PC are only filled by the reader. Writes send Database.GetUSR() and
        /// Database.GetPC() in their place, so values assigned through these properties are not the
        /// ones saved.
        /// </summary>
        private System.Int64 _USR = (System.Int64)0;
        private System.Int64 _PC = (System.Int64)0;
        private System.Int64 _refProduto = (System.Int64)0;
        /// <summary>
        /// Apart from deleted, Tipo is the only Int32 here; it is read with GetInt32 from column 13
        /// and typed as Int32 at index 12 of FillTypes.
        /// </summary>
        private System.Int32 _Tipo = (System.Int32)0;
        private System.Int64 _refUtilizador = (System.Int64)0;
        private System.Int64 _refUtilizadorGrupo = (System.Int64)0;
        private System.Int64 _refEscalao = (System.Int64)0;
        private System.Int64 _refCiclo = (System.Int64)0;
        /// <summary>
        /// IsPermissao is written as byte 1 or 0, not as a bool, but it is declared Boolean in
        /// FillTypes and read back with GetBoolean.
        /// </summary>
        private System.Boolean _IsPermissao = false;
        private System.Int64 _refAno = (System.Int64)0;
        private System.Int64 _refTurma = (System.Int64)0;
        private System.Int64 _refArmazem = (System.Int64)0;
        private System.Int64 _refClasse = (System.Int64)0;
        #endregion

        #region Constructor
        public tblProdutoRestricao(Sige3Database Database)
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
                return _deleted;
            }
            set
            {
                _deleted = value;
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

        public virtual System.Int64 refProduto
        {
            get
            {
                return _refProduto;
            }
            set
            {
                _refProduto = value;
            }
        }

        public virtual System.Int32 Tipo
        {
            get
            {
                return _Tipo;
            }
            set
            {
                _Tipo = value;
            }
        }

        public virtual System.Int64 refUtilizador
        {
            get
            {
                return _refUtilizador;
            }
            set
            {
                _refUtilizador = value;
            }
        }

        public virtual System.Int64 refUtilizadorGrupo
        {
            get
            {
                return _refUtilizadorGrupo;
            }
            set
            {
                _refUtilizadorGrupo = value;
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

        public virtual System.Int64 refCiclo
        {
            get
            {
                return _refCiclo;
            }
            set
            {
                _refCiclo = value;
            }
        }

        public virtual System.Boolean IsPermissao
        {
            get
            {
                return _IsPermissao;
            }
            set
            {
                _IsPermissao = value;
            }
        }

        public virtual System.Int64 refAno
        {
            get
            {
                return _refAno;
            }
            set
            {
                _refAno = value;
            }
        }

        public virtual System.Int64 refTurma
        {
            get
            {
                return _refTurma;
            }
            set
            {
                _refTurma = value;
            }
        }

        public virtual System.Int64 refArmazem
        {
            get
            {
                return _refArmazem;
            }
            set
            {
                _refArmazem = value;
            }
        }

        public virtual System.Int64 refClasse
        {
            get
            {
                return _refClasse;
            }
            set
            {
                _refClasse = value;
            }
        }

        #endregion

        #region Save, InitFromReader

        /// <summary>
        /// Produces 14 values in the same order as FillProperties, one per index. For example,
        /// IsPermissao true and refProduto 42 give (byte)1 at index 1 and 42 at index 8, with
        /// GetPC() at index 2 and GetUSR() at index 13. Adding a column means inserting it at the
        /// same index here, in FillParametersUpdate, FillProperties and FillTypes.
        /// </summary>
        protected override void FillParametersInsert(List<System.Object> Parameters)
        {
			// deleted is added as the Deleteds enum value itself. On reading it comes back as an
			// Int32 and is cast to the enum.
			Parameters.Add(this.deleted);
			Parameters.Add(this._IsPermissao==true?(byte)1:(byte)0);
			// The PC value is taken from the database object at save time, not from the _PC field.
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._refAno);
			Parameters.Add(this._refArmazem);
			Parameters.Add(this._refCiclo);
			Parameters.Add(this._refClasse);
			Parameters.Add(this._refEscalao);
			Parameters.Add(this._refProduto);
			Parameters.Add(this._refTurma);
			Parameters.Add(this._refUtilizador);
			Parameters.Add(this._refUtilizadorGrupo);
			Parameters.Add(this._Tipo);
			Parameters.Add(this.Database.GetUSR());
        }

        /// <summary>
        /// Repeats the 14 insert values in the same order, then appends ID as value 14. Both
        /// methods must change together, or the values shift against the expected positions.
        /// </summary>
        protected override void FillParametersUpdate(List<System.Object> Parameters)
        {
			Parameters.Add(this.deleted);
			Parameters.Add(this._IsPermissao==true?(byte)1:(byte)0);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this._refAno);
			Parameters.Add(this._refArmazem);
			Parameters.Add(this._refCiclo);
			Parameters.Add(this._refClasse);
			Parameters.Add(this._refEscalao);
			Parameters.Add(this._refProduto);
			Parameters.Add(this._refTurma);
			Parameters.Add(this._refUtilizador);
			Parameters.Add(this._refUtilizadorGrupo);
			Parameters.Add(this._Tipo);
			Parameters.Add(this.Database.GetUSR());
			// ID comes after every data value, so it is always the last position in the update
			// list.
			Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads 16 columns purely by ordinal, so the result set must return them in exactly this
        /// order. That order is deleted (0), ID (1), IsPermissao (2), PC (3), the eight references
        /// (4 to 12), Tipo (13), UPD (14) and USR (15).
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
			// Any integer converts to Deleteds through this cast, including values that are not
			// named members of the enum.
			this._deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(0);
			this._ID = dr.GetInt64(1);
			this._IsPermissao = dr.GetBoolean(2);
			this._PC = dr.GetInt64(3);
			this._refAno = dr.GetInt64(4);
			this._refArmazem = dr.GetInt64(5);
			this._refCiclo = dr.GetInt64(6);
			this._refClasse = dr.GetInt64(7);
			this._refEscalao = dr.GetInt64(8);
			this._refProduto = dr.GetInt64(9);
			this._refTurma = dr.GetInt64(10);
			this._refUtilizador = dr.GetInt64(11);
			this._refUtilizadorGrupo = dr.GetInt64(12);
			this._Tipo = dr.GetInt32(13);
			this._UPD = dr.GetDateTime(14);
			this._USR = dr.GetInt64(15);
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
    // Fourteen names, each paired by index with the FillTypes entry and the insert parameter at
    // the same position. ID and UPD are absent because neither is written as a data value.
    propriedades.Add("deleted");
    propriedades.Add("IsPermissao");
    propriedades.Add("PC");
    propriedades.Add("refAno");
    propriedades.Add("refArmazem");
    propriedades.Add("refCiclo");
    propriedades.Add("refClasse");
    propriedades.Add("refEscalao");
    propriedades.Add("refProduto");
    propriedades.Add("refTurma");
    propriedades.Add("refUtilizador");
    propriedades.Add("refUtilizadorGrupo");
    propriedades.Add("Tipo");
    propriedades.Add("USR");
}

protected override void FillTypes(List<Type> tipos)
{
    // Index 0 is Int32 because deleted is handled as an integer-backed enum, matching the GetInt32
    // read in InitFromReader.
    tipos.Add(typeof(System.Int32));
    tipos.Add(typeof(System.Boolean));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int64));
    tipos.Add(typeof(System.Int32));
    tipos.Add(typeof(System.Int64));
}

        #endregion

    }
}
