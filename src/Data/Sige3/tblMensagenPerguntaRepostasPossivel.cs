/*
 * Maps one possible answer to a question message, tied to its source message by refMensagemOrigem,
 * and loads lists of these answers. Values go out through FillParametersInsert and
 * FillParametersUpdate in alphabetical column order (deleted, PC, refMensagemOrigem, Texto, USR),
 * and FillProperties and FillTypes describe the same five positions. InitFromReader reads seven
 * columns, adding ID and UPD, in the same alphabetical order.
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
    public abstract class tblMensagenPerguntaRepostasPossivel
        : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private long _refMensagemOrigem = 0;
        private string _Texto = "";
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        private Deleteds _deleted = 0;

        public tblMensagenPerguntaRepostasPossivel(Sige3Database Database) : base(Database) { }
        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public virtual long refMensagemOrigem
        {
            get { return _refMensagemOrigem; }
            set { _refMensagemOrigem = value; }
        }
        public virtual string Texto
        {
            get { return _Texto; }
            set { _Texto = value; }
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
        /// refMensagemOrigem passes through SetReference rather than being added as the raw long;
        /// PC and USR come from the Database, not from this entity's fields.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(this.SetReference(_refMensagemOrigem));
            Parameters.Add(_Texto);
            Parameters.Add(this.Database.GetUSR());
        }

        /// <summary>
        /// Mirrors the insert list, then adds ID as the sixth and final value.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((int)this.deleted);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(this.SetReference(_refMensagemOrigem));
            Parameters.Add(_Texto);
            Parameters.Add(this.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Ordinal 3 is refMensagemOrigem because the columns run deleted, ID, PC,
        /// refMensagemOrigem, Texto, UPD, USR; inserting a column shifts every later index.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            this._refMensagemOrigem = dr.GetInt64(3);
            this._Texto = dr.GetString(4);
            this._UPD = dr.GetDateTime(5);
            this._USR = dr.GetInt64(6);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refMensagemOrigem");
            propriedades.Add("Texto");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Types line up with FillProperties: int for the cast deleted, Int64 for PC and
        /// refMensagemOrigem, string for Texto, Int64 for USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(string));
            tipos.Add(typeof(Int64));
        }
    }

    [Serializable]
    public abstract class tblMensagenPerguntaRepostasPossivelList<T>
        : DBEntityListBase<T, Sige3Database>
        where T : tblMensagenPerguntaRepostasPossivel
    {
        public tblMensagenPerguntaRepostasPossivelList(Sige3Database Database) : base(Database) { }

        /// <summary>
        /// Same argument as SelectByMensagemOrigem, but a different stored procedure, the one
        /// without clist in its name.
        /// </summary>
        public void SelectByrefMensagemOrigem(long refMensagemOrigem)
        {
            LoadFromSP("tblMensagenPerguntaRepostasPossivel_SelectByrefMensagemOrigem", refMensagemOrigem);
        }
        public void SelectByMensagemOrigem(long refMensagemOrigem)
        {
            LoadFromSP("tblMensagenPerguntaRepostasPossivel_clist_SelectByMensagemOrigem", refMensagemOrigem);
        }
        public void SelectRowAll1()
        {
            LoadFromSP("tblMensagenPerguntaRepostasPossivel_clist_SelectRowAll1");
        }
    }
}
