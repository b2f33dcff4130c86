/*
 * Maps one tblProdutoPeriodo row, which holds two dates, a day count and a product reference, to
 * fields and back. InitFromReader fills nine fields from columns 0 to 8. The seven writable
 * columns appear in one alphabetical order across FillProperties, FillTypes and both
 * FillParameters methods, so a change to one list must be mirrored in the others. Only the update
 * sends ID, as the last value, and UPD is never sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblProdutoPeriodo : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private Deleteds _deleted = default(Deleteds);
        /// <summary>
        /// The date fields start at 1800-01-01 rather than DateTime.MinValue.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        private DateTime _DataInicio = new DateTime(1800, 1, 1);
        private DateTime _DataFim = new DateTime(1800, 1, 1);
        private int _diasValidade = 0;
        private long _refProduto = 0;

        public tblProdutoPeriodo(Sige3Database Database) : base(Database) { }


        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// The enum is written as its int value and read back by casting the int column.
        /// </summary>
        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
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
        /// PC and USR are read back from the row, but writes send Database.GetPC() and
        /// Database.GetUSR() in their place.
        /// </summary>
        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }
        }

        public virtual DateTime DataInicio
        {
            get { return _DataInicio; }
            set { _DataInicio = value; }
        }

        public virtual DateTime DataFim
        {
            get { return _DataFim; }
            set { _DataFim = value; }
        }

        public virtual int diasValidade
        {
            get { return _diasValidade; }
            set { _diasValidade = value; }
        }

        public virtual long refProduto
        {
            get { return _refProduto; }
            set { _refProduto = value; }
        }

        /// <summary>
        /// Sends seven values. For instance, the fourth, _diasValidade, pairs with "diasValidade"
        /// and typeof(int), and the two dates go through GetValidDateTime first.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(base.GetValidDateTime(_DataFim));
            Parameters.Add(base.GetValidDateTime(_DataInicio));
            Parameters.Add((int)deleted);
            Parameters.Add(_diasValidade);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refProduto);
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Update appends ID after the seven insert values, giving eight.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(base.GetValidDateTime(_DataFim));
            Parameters.Add(base.GetValidDateTime(_DataInicio));
            Parameters.Add((int)deleted);
            Parameters.Add(_diasValidade);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refProduto);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// This entity has no refRegra column, so UPD sits at ordinal 7 and USR at 8, one lower
        /// than in tblProdutoParquePre. The ordinals must track the procedure's column order
        /// exactly. Always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._DataFim = dr.GetDateTime(0);
            this._DataInicio = dr.GetDateTime(1);
            this._deleted = (Deleteds)dr.GetInt32(2);
            this._diasValidade = dr.GetInt32(3);
            this._ID = dr.GetInt64(4);
            this._PC = dr.GetInt64(5);
            this._refProduto = dr.GetInt64(6);
            this._UPD = dr.GetDateTime(7);
            this._USR = dr.GetInt64(8);

            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("DataFim");
            propriedades.Add("DataInicio");
            propriedades.Add("deleted");
            propriedades.Add("diasValidade");
            propriedades.Add("PC");
            propriedades.Add("refProduto");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Seven types, one for each FillProperties entry, in the same order.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
    }
}
