/*
 * Maps a reason row, a name with an integer type, and loads lists of reasons: all, by type, or by
 * name and type. ID and MotivoID both read and write the same _ID field, so setting either changes
 * both. The insert and update parameters, FillProperties and FillTypes share the alphabetical
 * order deleted, Nome, PC, Tipo, USR, and InitFromReader reads that order with ID and UPD added.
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
    public abstract class tblMotivo
        : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private Deleteds _deleted = 0;
        private int _Tipo = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        private string _Nome = "";

        public tblMotivo(Sige3Database Database) : base(Database) { }

        public override Int64 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Alias of ID over the same field; unlike ID, it is neither virtual nor an override.
        /// </summary>
        public Int64 MotivoID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        public virtual int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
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

        /// <summary>
        /// PC and USR come from the Database rather than from this entity's PC and USR properties.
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
        /// The five insert values, then ID last.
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
        /// Ordinals: deleted 0, ID 1, Nome 2, PC 3, Tipo 4, UPD 5, USR 6.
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
        /// Tipo is listed as int, matching the int read at ordinal 4.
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

    [Serializable]
    public abstract class tblMotivoList<T>
      : DBEntityListBase<T, Sige3Database>
      where T : tblMotivo
    {
        public tblMotivoList(Sige3Database Database) : base(Database) { }
        public void SelectRowAll1()
        {
            LoadFromSP("tblMotivo_clist_SelectRowAll1");
        }

        /// <summary>
        /// Nome and Tipo are forwarded in that order, which must match the procedure's parameter
        /// order.
        /// </summary>
        public void SelectRowByNomeTipo(string Nome, int Tipo)
        {
            LoadFromSP("tblMotivo_clist_SelectRowByNomeTipo", Nome, Tipo);
        }

        public void SelectRowByTipo(int Tipo)
        {
            LoadFromSP("tblMotivo_clist_SelectRowByTipo", Tipo);
        }
    }
}
