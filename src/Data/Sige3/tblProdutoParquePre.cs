/*
 * Maps one tblProdutoParquePre row, which holds two dates, a day count and two references, to
 * fields and back. InitFromReader reads ten columns by ordinal. FillProperties, FillTypes and the
 * FillParameters methods list the eight writable columns in the same alphabetical order, so the
 * entries at one position belong together. Update repeats the insert values and adds ID last,
 * while UPD is read but never sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class tblProdutoParquePre : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _PC = 0;
        private long _USR = 0;
        private long _refProduto = 0;
        private int _Dias = 0;
        /// <summary>
        /// Both dates default to 1800-01-01 until they are set or loaded.
        /// </summary>
        private DateTime _DataFim = new DateTime(1800, 1, 1);
        private DateTime _DataInicio = new DateTime(1800, 1, 1);
        private long _refRegra = 0;
        private Deleteds _deleted = default(Deleteds);

        public tblProdutoParquePre(Sige3Database Database) : base(Database) { }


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

        /// <summary>
        /// PC and USR hold what was loaded. Writes take Database.GetPC() and Database.GetUSR()
        /// instead, so setting these properties has no effect on the stored row through this class.
        /// </summary>
        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }
        }

        public virtual long USR
        {
            get { return _USR; }
            set { _USR = value; }
        }

        public virtual long refProduto
        {
            get { return _refProduto; }
            set { _refProduto = value; }
        }

        public virtual int Dias
        {
            get { return _Dias; }
            set { _Dias = value; }
        }

        public virtual DateTime DataFim
        {
            get { return _DataFim; }
            set { _DataFim = value; }
        }

        public virtual DateTime DataInicio
        {
            get { return _DataInicio; }
            set { _DataInicio = value; }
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
        /// Both dates pass through the base GetValidDateTime before being added, unlike the plain
        /// numeric fields. These first two entries pair with "DataFim", "DataInicio" and
        /// typeof(DateTime).
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(base.GetValidDateTime(_DataFim));
            Parameters.Add(base.GetValidDateTime(_DataInicio));
            Parameters.Add((int)deleted);
            Parameters.Add(_Dias);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refProduto);
            Parameters.Add(_refRegra);
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Sends nine values: the eight insert values in the same order, then ID to pick the row.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(base.GetValidDateTime(_DataFim));
            Parameters.Add(base.GetValidDateTime(_DataInicio));
            Parameters.Add((int)deleted);
            Parameters.Add(_Dias);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_refProduto);
            Parameters.Add(_refRegra);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Ordinal 4 is ID and ordinal 8 is UPD, placed among the writable columns in alphabetical
        /// order. Dias at ordinal 3 is read as an Int32. Returns true once all ten fields are set.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._DataFim = dr.GetDateTime(0);
            this._DataInicio = dr.GetDateTime(1);
            this._deleted = (Deleteds)dr.GetInt32(2);
            this._Dias = dr.GetInt32(3);
            this._ID = dr.GetInt64(4);
            this._PC = dr.GetInt64(5);
            this._refProduto = dr.GetInt64(6);
            this._refRegra = dr.GetInt64(7);
            this._UPD = dr.GetDateTime(8);
            this._USR = dr.GetInt64(9);

            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("DataFim");
            propriedades.Add("DataInicio");
            propriedades.Add("deleted");
            propriedades.Add("Dias");
            propriedades.Add("PC");
            propriedades.Add("refProduto");
            propriedades.Add("refRegra");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Two DateTime, two int and four long, one for each FillProperties entry.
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
            tipos.Add(typeof(long));
        }
    }
}
