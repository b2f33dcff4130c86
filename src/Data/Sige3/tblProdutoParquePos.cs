/*
 * Maps one tblProdutoParquePos row to fields and back. InitFromReader copies ten columns by
 * ordinal into the private fields. FillProperties, FillTypes and the two FillParameters methods
 * describe the eight writable columns in one shared order, so the entries at a given position
 * belong together. ID and UPD are read but never written, and only the update appends ID, as the
 * last value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblProdutoParquePos : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        /// <summary>
        /// UPD holds 1800-01-01 until a row is loaded or the property is set.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        private long _refProduto = 0;
        private decimal _Preco = default(decimal);
        private int _Tempo = 0;
        private int _Tipo = 0;
        private long _refRegra = 0;
        /// <summary>
        /// Stored as an int column, and cast to and from the enum in the write and read methods.
        /// </summary>
        private Deleteds _deleted = default(Deleteds);

        public tblProdutoParquePos(Sige3Database Database) : base(Database) { }


        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }
        }

        public virtual long USR
        {
            get { return _USR; }
            set { _USR = value; }
        }

        /// <summary>
        /// Setting PC or USR changes only the in-memory value, because inserts and updates send
        /// Database.GetPC() and Database.GetUSR() instead of these fields.
        /// </summary>
        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }
        }

        public virtual long refProduto
        {
            get { return _refProduto; }
            set { _refProduto = value; }
        }

        public virtual decimal Preco
        {
            get { return _Preco; }
            set { _Preco = value; }
        }

        public virtual int Tempo
        {
            get { return _Tempo; }
            set { _Tempo = value; }
        }

        public virtual int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        public virtual long refRegra
        {
            get { return _refRegra; }
            set { _refRegra = value; }
        }

        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        /// <summary>
        /// Values go in alphabetical order of column name and match FillProperties entry for entry.
        /// For example, the third value, _Preco, pairs with "Preco" and typeof(decimal).
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Preco);
            Parameters.Add(_refProduto);
            Parameters.Add(_refRegra);
            Parameters.Add(_Tempo);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Sends the same eight values as the insert, then ID as a ninth, so the key follows every
        /// column value.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Preco);
            Parameters.Add(_refProduto);
            Parameters.Add(_refRegra);
            Parameters.Add(_Tempo);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Ordinals 0 to 9 assume the columns arrive in alphabetical order, with ID at 1 and UPD at
        /// 8. A column added to or moved in the procedure's output shifts every later field. Always
        /// returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            this._Preco = dr.GetDecimal(3);
            this._refProduto = dr.GetInt64(4);
            this._refRegra = dr.GetInt64(5);
            this._Tempo = dr.GetInt32(6);
            this._Tipo = dr.GetInt32(7);
            this._UPD = dr.GetDateTime(8);
            this._USR = dr.GetInt64(9);

            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("Preco");
            propriedades.Add("refProduto");
            propriedades.Add("refRegra");
            propriedades.Add("Tempo");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(decimal));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
        }
    }
}
