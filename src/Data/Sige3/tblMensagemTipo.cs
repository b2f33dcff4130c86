/*
 * Maps one message-type row to an entity and back, and lists all such rows. The overrides form a
 * set that must stay aligned: FillParametersInsert and FillParametersUpdate supply values,
 * FillProperties names them and FillTypes gives their types, all in the same column order,
 * alphabetical by column name. InitFromReader reads the full row, including ID and UPD, by ordinal
 * in that same alphabetical order.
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
    public abstract class tblMensagemTipo
        : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private string _NomeTipo = "";
        /// <summary>
        /// Holds 1 January 1800 until a row is read; UPD is never sent in the insert or update
        /// parameters, only read back.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        private Deleteds _deleted = 0;

        public tblMensagemTipo(Sige3Database Database) : base(Database) { }
        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public virtual string NomeTipo
        {
            get { return _NomeTipo; }
            set { _NomeTipo = value; }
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
    #region FKs
    #endregion

        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        /// <summary>
        /// PC and USR come from the Database at save time, not from this entity's PC and USR
        /// properties, so setting those properties does not change what is written.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(_NomeTipo);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(this.Database.GetUSR());
        }

        /// <summary>
        /// Same values as the insert, in the same order, with ID appended last to identify the row.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(_NomeTipo);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(this.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Ordinals 0 to 5 follow the alphabetical column order of the result set, so adding a
        /// column shifts every later index; the cast to Deleteds accepts any integer without
        /// checking it against the enum's members.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._NomeTipo = dr.GetString(2);
            this._PC = dr.GetInt64(3);
            this._UPD = dr.GetDateTime(4);
            this._USR = dr.GetInt64(5);
            return true;
        }

        /// <summary>
        /// Four names, matching the four insert parameters position by position; ID and UPD are
        /// absent.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("NomeTipo");
            propriedades.Add("PC");
            propriedades.Add("USR");
        }

        /// <summary>
        /// deleted is listed as int because it is sent as the cast integer; PC and USR are Int64.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }
    }

    /// <summary>
    /// Only an all-rows loader is provided for message types.
    /// </summary>
    [Serializable]
    public abstract class tblMensagemTipoList<T>
        : DBEntityListBase<T, Sige3Database>
        where T : tblMensagemTipo
    {
        public tblMensagemTipoList(Sige3Database Database) : base(Database) { }

        public void SelectRowAll1()
        {
            LoadFromSP("tblMensagemTipo_clist_SelectRowAll1");
        }
    }
}
