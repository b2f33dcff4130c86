/*
 * Maps an export record row holding a number and a date. Data sorts first alphabetically, so it
 * leads the insert and update parameters, FillProperties and FillTypes, followed by deleted, Num,
 * PC and USR. InitFromReader reads that order with ID and UPD added.
 */
namespace QuabeLor.Data.Sige3
{
#region Resharper
// ReSharper disable All
#endregion

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;

    [Serializable]
    public abstract class tblNavisionExport
        : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private Deleteds _deleted = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        private int _Num = 0;
        /// <summary>
        /// Holds 1 January 1800, like UPD, until it is set or read.
        /// </summary>
        private DateTime _Data = new DateTime(1800, 1, 1);

        public tblNavisionExport(Sige3Database Database) : base(Database) { }
        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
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
        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }
        }
        public virtual int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }
        public virtual DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        /// <summary>
        /// Data goes through GetValidDateTime before being sent, unlike the other values; PC and
        /// USR come from the Database.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(this.GetValidDateTime(_Data));
            Parameters.Add((int)this.deleted);
            Parameters.Add(_Num);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(this.Database.GetUSR());
        }

        /// <summary>
        /// Same values as the insert, plus ID last.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(this.GetValidDateTime(_Data));
            Parameters.Add((int)this.deleted);
            Parameters.Add(_Num);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(this.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Data is read as-is at ordinal 0, without GetValidDateTime; then deleted 1, ID 2, Num 3,
        /// PC 4, UPD 5, USR 6.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._Data = dr.GetDateTime(0);
            this._deleted = (Deleteds)dr.GetInt32(1);
            this._ID = dr.GetInt64(2);
            this._Num = dr.GetInt32(3);
            this._PC = dr.GetInt64(4);
            this._UPD = dr.GetDateTime(5);
            this._USR = dr.GetInt64(6);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Num");
            propriedades.Add("PC");
            propriedades.Add("USR");
        }

        /// <summary>
        /// DateTime first for Data, then int for deleted and Num, and Int64 for PC and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }
    }
}
