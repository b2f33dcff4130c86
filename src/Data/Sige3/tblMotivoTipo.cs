/*
 * Maps a reason-type row, a name with an integer Tipo, and loads all such rows. MotivoTipoID
 * shares the _ID field with ID. The insert and update parameters, FillProperties and FillTypes
 * keep the alphabetical order deleted, Nome, PC, Tipo, USR, and InitFromReader reads the same
 * order with ID and UPD added.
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
    public abstract class tblMotivoTipo
        : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private Deleteds _deleted = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        private string _Nome = "";
        private int _Tipo = 0;

        public tblMotivoTipo(Sige3Database Database) : base(Database) { }
        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// A second name for the same _ID field; writing it changes ID too.
        /// </summary>
        public long MotivoTipoID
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
        public virtual string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }
        public virtual int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }
    #region FKs
    #endregion

        /// <summary>
        /// Five values; the saved PC and USR come from the Database at save time, so this entity's
        /// own PC and USR properties are not written.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(_Nome);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(_Tipo);
            Parameters.Add(this.Database.GetUSR());
        }

        /// <summary>
        /// Same values as the insert, with ID appended as the sixth.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(_Nome);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(_Tipo);
            Parameters.Add(this.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Ordinals: deleted 0, ID 1, Nome 2, PC 3, Tipo 4, UPD 5, USR 6; a new column shifts every
        /// later index.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._Nome = dr.GetString(2);
            this._PC = dr.GetInt64(3);
            this._Tipo = dr.GetInt32(4);
            this._UPD = dr.GetDateTime(5);
            this._USR = dr.GetInt64(6);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Five types aligned with the five names in FillProperties.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(int));
            tipos.Add(typeof(Int64));
        }
    }

    /// <summary>
    /// Only an all-rows loader is provided.
    /// </summary>
    [Serializable]
    public abstract class tblMotivoTipoList<T>
        : DBEntityListBase<T, Sige3Database>
        where T : tblMotivoTipo
    {
        public tblMotivoTipoList(Sige3Database Database) : base(Database) { }

        public void SelectRowAll1()
        {
            LoadFromSP("tblMotivoTipo_clist_SelectRowAll1");
        }
    }
}
