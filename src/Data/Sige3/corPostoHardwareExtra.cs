/*
 * Keeps extra settings for one refPostoHardware reference: an IP string and two user/password
 * pairs, one for Vendas and one for Carregamentos. It is stored as a Sige3 entity with a deleted
 * flag and audit columns. All string fields default to empty and pass between object and row
 * unchanged. Writes send nine values and reads take eleven columns, in one alphabetical order with
 * ID and UPD only read. The list type loads rows for a given refPostoHardware.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class corPostoHardwareExtra : DBEntityBase<Sige3Database>
    {
        public corPostoHardwareExtra(Sige3Database Database) : base(Database)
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

        private long _refPostoHardware = 0;
        public virtual long refPostoHardware
        {
            get { return _refPostoHardware; }
            set { _refPostoHardware = value; }
        }

        /// <summary>
        /// IP is kept as a plain string; this class checks no format.
        /// </summary>
        private string _IP = "";
        public virtual string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }

        private string _UserVendas = "";
        public virtual string UserVendas
        {
            get { return _UserVendas; }
            set { _UserVendas = value; }
        }

        /// <summary>
        /// PasswordVendas and PasswordCarregamentos are ordinary string properties, written and
        /// read as they are held.
        /// </summary>
        private string _PasswordVendas = "";
        public virtual string PasswordVendas
        {
            get { return _PasswordVendas; }
            set { _PasswordVendas = value; }
        }

        private string _UserCarregamentos = "";
        public virtual string UserCarregamentos
        {
            get { return _UserCarregamentos; }
            set { _UserCarregamentos = value; }
        }

        private string _PasswordCarregamentos = "";
        public virtual string PasswordCarregamentos
        {
            get { return _PasswordCarregamentos; }
            set { _PasswordCarregamentos = value; }
        }

        /// <summary>
        /// Sends nine values in alphabetical order. Both Password fields come before PC and both
        /// User fields come after refPostoHardware, so the two credential pairs are not next to
        /// each other.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_IP);
            // Carregamentos sorts before Vendas, so each pair is added with Carregamentos first.
            Parameters.Add(_PasswordCarregamentos);
            Parameters.Add(_PasswordVendas);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refPostoHardware));
            Parameters.Add(_UserCarregamentos);
            Parameters.Add(_UserVendas);
            Parameters.Add(Database.GetUSR());
        }
        /// <summary>
        /// Sends the same nine values as the insert, then ID.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(_IP);
            Parameters.Add(_PasswordCarregamentos);
            Parameters.Add(_PasswordVendas);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refPostoHardware));
            Parameters.Add(_UserCarregamentos);
            Parameters.Add(_UserVendas);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }
        /// <summary>
        /// Reads eleven columns by ordinal, with ID at 1 and UPD at 7 and the rest in the parameter
        /// order. Always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
         _deleted = (Deleteds)dr.GetInt32(0);
         _ID = dr.GetInt64(1);
         _IP = dr.GetString(2);
         _PasswordCarregamentos = dr.GetString(3);
         _PasswordVendas = dr.GetString(4);
         _PC = dr.GetInt64(5);
         _refPostoHardware = dr.GetInt64(6);
         _UPD = dr.GetDateTime(7);
         _UserCarregamentos = dr.GetString(8);
         _UserVendas = dr.GetString(9);
         _USR = dr.GetInt64(10);

         return true;
        }
        /// <summary>
        /// Lists nine names matching the write order. USR comes after UserVendas, which fits a
        /// case-insensitive sort.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("IP");
            propriedades.Add("PasswordCarregamentos");
            propriedades.Add("PasswordVendas");
            propriedades.Add("PC");
            propriedades.Add("refPostoHardware");
            propriedades.Add("UserCarregamentos");
            propriedades.Add("UserVendas");
            propriedades.Add("USR");
        }
        /// <summary>
        /// Lists Int32 for deleted, three Strings for IP and the passwords, two Int64 for PC and
        /// refPostoHardware, two Strings for the user names, and Int64 for USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.Int64));
        }
    }

    /// <summary>
    /// Has a single query, by refPostoHardware, which passes that value to a stored procedure and
    /// returns nothing.
    /// </summary>
    [Serializable()]
    public abstract class corPostoHardwareExtraList<T> : DBEntityListBase<T, Sige3Database> where T : corPostoHardwareExtra
    {
        public corPostoHardwareExtraList(Sige3Database Database)
            : base(Database)
        {
        }

        public void SelectByrefPostoHardware(long refPostoHardware)
        {
            LoadFromSP("corPostoHardwareExtra_SelectByrefPostoHardware", refPostoHardware);
        }
    }
}
