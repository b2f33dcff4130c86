/*
 * Holds a hardware type code and a key string per row as a Sige3 entity with a deleted flag and
 * PC/USR/UPD audit columns. The insert and update lists, reader ordinals and property and type
 * lists share one alphabetical order. In that order Chave sorts ahead of deleted, so Chave sits at
 * position 0 in every list. The list type declares no queries.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class corLicencaHardware : DBEntityBase<Sige3Database>
    {
        public corLicencaHardware(Sige3Database Database) : base(Database)
        {
        }

        private long _ID = 0;
        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private Deleteds _deleted;
        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        private DateTime _UPD = new DateTime(1800, 1, 1);
        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }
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

        private int _HardwareTipo = 0;
        public virtual int HardwareTipo
        {
            get { return _HardwareTipo; }
            set { _HardwareTipo = value; }
        }

        /// <summary>
        /// Defaults to an empty string and goes to and from the row unchanged.
        /// </summary>
        private string _Chave = "";
        public virtual string Chave
        {
            get { return _Chave; }
            set { _Chave = value; }
        }

        /// <summary>
        /// Chave comes first, then deleted as int, HardwareTipo, and the PC and USR taken from the
        /// database object.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(_Chave);
            Parameters.Add((int)deleted);
            Parameters.Add(_HardwareTipo);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
        }
        /// <summary>
        /// Sends the same five values as the insert, with ID appended last.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(_Chave);
            Parameters.Add((int)deleted);
            Parameters.Add(_HardwareTipo);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
        /// <summary>
        /// Reads seven columns by ordinal: Chave at 0, deleted at 1, HardwareTipo at 2, ID at 3, PC
        /// at 4, UPD at 5 and USR at 6. Always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
         _Chave = dr.GetString(0);
         _deleted = (Deleteds)dr.GetInt32(1);
         _HardwareTipo = dr.GetInt32(2);
         _ID = dr.GetInt64(3);
         _PC = dr.GetInt64(4);
         _UPD = dr.GetDateTime(5);
         _USR = dr.GetInt64(6);

         return true;
        }
        /// <summary>
        /// Lists names for the five written values. FillTypes starts with String to pair with
        /// Chave.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Chave");
            propriedades.Add("deleted");
            propriedades.Add("HardwareTipo");
            propriedades.Add("PC");
            propriedades.Add("USR");
        }
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
        }
    }

    [Serializable()]
    public abstract class corLicencaHardwareList<T> : DBEntityListBase<T, Sige3Database> where T : corLicencaHardware
    {
        public corLicencaHardwareList(Sige3Database Database)
            : base(Database)
        {
        }
    }
}
