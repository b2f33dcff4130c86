/*
 * Stores a typed string value per row, Tipo plus Value, as a Sige3 entity with a deleted flag and
 * PC/USR/UPD audit columns. Parameters, reader ordinals, property names and types all follow one
 * alphabetical order: deleted, ID, PC, Tipo, UPD, USR, Value. ID and UPD are only read, never
 * written. The list type adds no query methods of its own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class cacheDashBoard : DBEntityBase<Sige3Database>
    {
        public cacheDashBoard(Sige3Database Database) : base(Database)
        {
        }

        private long _ID = 0;
        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private int _Tipo = 0;
        public virtual int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        /// <summary>
        /// Defaults to an empty string and is stored and read as a string, with no parsing here.
        /// </summary>
        private string _Value = "";
        public virtual string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        private long _USR = 0;
        public virtual long USR
        {
            get { return _USR; }
            set { _USR = value; }
        }

        private long _PC = 0;
        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }
        }

        private DateTime _UPD = new DateTime(1800, 1, 1);
        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }
        }

        private Deleteds _deleted;
        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        /// <summary>
        /// Sends five values for insert; PC and USR come from the database object, not from the
        /// fields.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_Value);
        }
        /// <summary>
        /// Sends the same five values as the insert, followed by ID.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_Value);
            Parameters.Add(ID);
        }
        /// <summary>
        /// Reads seven columns by ordinal, with ID at 1 and UPD at 4 in their alphabetical slots.
        /// Always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
         _deleted = (Deleteds)dr.GetInt32(0);
         _ID = dr.GetInt64(1);
         _PC = dr.GetInt64(2);
         _Tipo = dr.GetInt32(3);
         _UPD = dr.GetDateTime(4);
         _USR = dr.GetInt64(5);
         _Value = dr.GetString(6);

         return true;
        }
        /// <summary>
        /// Lists five names matching the five written parameters, paired by position with
        /// FillTypes.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
            propriedades.Add("Value");
        }
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.String));
        }
    }

    [Serializable()]
    public abstract class cacheDashBoardList<T> : DBEntityListBase<T, Sige3Database> where T : cacheDashBoard
    {
        public cacheDashBoardList(Sige3Database Database)
            : base(Database)
        {
        }
    }
}
