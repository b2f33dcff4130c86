/*
 * Links a refPOSPagina reference to a refPontoEntrega reference as one Sige3 row with a deleted
 * flag and PC/USR/UPD audit columns. Both references are written through SetReference and read
 * back as raw longs. The alphabetical order used throughout puts refPontoEntrega before
 * refPOSPagina in the parameter lists, the reader ordinals and the property names. The list type
 * loads links for either reference through stored procedures.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class corPOSPaginaPontoEntrega : DBEntityBase<Sige3Database>
    {
        public corPOSPaginaPontoEntrega(Sige3Database Database) : base(Database)
        {
        }

        private long _ID = 0;
        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private long _PC = 0;
        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }
        }

        private long _USR = 0;
        public virtual long USR
        {
            get { return _USR; }
            set { _USR = value; }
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

        private long _refPOSPagina = 0;
        public virtual long refPOSPagina
        {
            get { return _refPOSPagina; }
            set { _refPOSPagina = value; }
        }

        private long _refPontoEntrega = 0;
        public virtual long refPontoEntrega
        {
            get { return _refPontoEntrega; }
            set { _refPontoEntrega = value; }
        }

        /// <summary>
        /// Sends five values: deleted, PC from the database, the two references, and USR from the
        /// database.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            // refPontoEntrega comes before refPOSPagina here and everywhere else in this class.
            // Keeping that order is what lines the two same-typed references up with their
            // columns.
            Parameters.Add(SetReference(_refPontoEntrega));
            Parameters.Add(SetReference(_refPOSPagina));
            Parameters.Add(Database.GetUSR());
        }
        /// <summary>
        /// Sends the same five values as the insert, with ID last.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refPontoEntrega));
            Parameters.Add(SetReference(_refPOSPagina));
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
        /// <summary>
        /// Reads seven columns by ordinal: ID at 1, refPontoEntrega at 3, refPOSPagina at 4 and UPD
        /// at 5. Always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
         _deleted = (Deleteds)dr.GetInt32(0);
         _ID = dr.GetInt64(1);
         _PC = dr.GetInt64(2);
         _refPontoEntrega = dr.GetInt64(3);
         _refPOSPagina = dr.GetInt64(4);
         _UPD = dr.GetDateTime(5);
         _USR = dr.GetInt64(6);

         return true;
        }
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refPontoEntrega");
            propriedades.Add("refPOSPagina");
            propriedades.Add("USR");
        }
        /// <summary>
        /// Lists Int32 for deleted, then Int64 for PC, both references and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
        }
    }

    [Serializable()]
    public abstract class corPOSPaginaPontoEntregaList<T> : DBEntityListBase<T, Sige3Database> where T : corPOSPaginaPontoEntrega
    {
        public corPOSPaginaPontoEntregaList(Sige3Database Database)
            : base(Database)
        {
        }

        /// <summary>
        /// Each select passes one reference to its own procedure and returns nothing.
        /// </summary>
        public void SelectByrefPOSPagina(long refPOSPagina)
        {
            LoadFromSP("corPOSPaginaPontoEntrega_SelectByrefPOSPagina", refPOSPagina);
        }

        public void SelectByrefPontoEntrega(long refPontoEntrega)
        {
            LoadFromSP("corPOSPaginaPontoEntrega_SelectByrefPontoEntrega", refPontoEntrega);
        }
    }
}
