/*
 * Stores, per refoperador value, an alert setting as a Sige3 entity with a deleted flag and audit
 * columns. The setting is a type code, sound and visual flags, and a refEscalao reference. The
 * entity methods write eight values and read ten columns in one alphabetical order, with ID and
 * UPD only read. The list type loads rows either by refEscalao or by a single operator-level long,
 * each through its own stored procedure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class corOperadorAlerta : DBEntityBase<Sige3Database>
    {
        public corOperadorAlerta(Sige3Database Database) : base(Database)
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

        /// <summary>
        /// Defaults to 0 and is written as the raw long value.
        /// </summary>
        private long _refoperador = 0;
        public virtual long refoperador
        {
            get { return _refoperador; }
            set { _refoperador = value; }
        }

        private int _Tipo = 0;
        public virtual int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        /// <summary>
        /// Sonoro and Visual are independent flags, both false by default and stored as Boolean.
        /// </summary>
        private bool _Sonoro = false;
        public virtual bool Sonoro
        {
            get { return _Sonoro; }
            set { _Sonoro = value; }
        }

        private bool _Visual = false;
        public virtual bool Visual
        {
            get { return _Visual; }
            set { _Visual = value; }
        }

        private long _refEscalao = 0;
        public virtual long refEscalao
        {
            get { return _refEscalao; }
            set { _refEscalao = value; }
        }


        /// <summary>
        /// Sends eight values in alphabetical order. PC and USR come from the database object
        /// rather than from _PC and _USR.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            // refEscalao is passed through SetReference. refoperador on the next line goes in as
            // the stored long.
            Parameters.Add(SetReference(_refEscalao));
            Parameters.Add(_refoperador);
            Parameters.Add(_Sonoro);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_Visual);
        }
        /// <summary>
        /// Sends the same eight values as the insert, then ID.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refEscalao));
            Parameters.Add(_refoperador);
            Parameters.Add(_Sonoro);
            Parameters.Add(_Tipo);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(_Visual);
            Parameters.Add(ID);
        }
        /// <summary>
        /// Reads ten columns by ordinal, with ID at 1 and UPD at 7 in their alphabetical slots.
        /// Always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
         _deleted = (Deleteds)dr.GetInt32(0);
         _ID = dr.GetInt64(1);
         _PC = dr.GetInt64(2);
         _refEscalao = dr.GetInt64(3);
         _refoperador = dr.GetInt64(4);
         _Sonoro = dr.GetBoolean(5);
         _Tipo = dr.GetInt32(6);
         _UPD = dr.GetDateTime(7);
         _USR = dr.GetInt64(8);
         _Visual = dr.GetBoolean(9);

         return true;
        }
        /// <summary>
        /// Lists eight names in the order of the parameter lists.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refEscalao");
            propriedades.Add("refoperador");
            propriedades.Add("Sonoro");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
            propriedades.Add("Visual");
        }
        /// <summary>
        /// Types pair with FillProperties by position; for example, the fifth name, Sonoro, pairs
        /// with Boolean and the sixth, Tipo, with Int32.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Boolean));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Boolean));
        }
    }

    /// <summary>
    /// Each query method passes its long argument to a named stored procedure and returns nothing.
    /// </summary>
    [Serializable()]
    public abstract class corOperadorAlertaList<T> : DBEntityListBase<T, Sige3Database> where T : corOperadorAlerta
    {
        public corOperadorAlertaList(Sige3Database Database)
            : base(Database)
        {
        }

        public void SelectByrefEscalao(long refEscalao)
        {
            LoadFromSP("corOperadorAlerta_SelectByrefEscalao", refEscalao);
        }

        /// <summary>
        /// Passes the single long, named ID, unchanged to the procedure.
        /// </summary>
        public void SelectRowByOperador(long ID)
        {
            LoadFromSP("corOperadorAlerta_clist_SelectRowByOperador", ID);
        }
    }
}
