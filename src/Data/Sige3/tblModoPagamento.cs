/*
 * Maps a payment-mode row (a name, an integer type and a code) to an entity and loads lists of
 * payment modes, either by code or by the value passed to SelectByPosto. Columns are handled in
 * alphabetical order, so Codigo comes first. The insert and update parameters, FillProperties and
 * FillTypes all share the order Codigo, deleted, Nome, PC, Tipo, USR. InitFromReader reads the
 * same order with ID and UPD slotted in.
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
    public abstract class tblModoPagamento
        : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private Deleteds _deleted = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        private string _Nome = "";
        private int _Tipo = 0;
        private string _Codigo = "";

        public tblModoPagamento(Sige3Database Database) : base(Database) { }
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
        public virtual string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }
    #region FKs
    #endregion



        /// <summary>
        /// Codigo is the first parameter because it sorts before deleted; PC and USR are taken from
        /// the Database at save time, not from this entity's properties.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(_Codigo);
            Parameters.Add((int)this.deleted);
            Parameters.Add(_Nome);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(_Tipo);
            Parameters.Add(this.Database.GetUSR());
        }

        /// <summary>
        /// Six values as in the insert, then ID last as the seventh.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(_Codigo);
            Parameters.Add((int)this.deleted);
            Parameters.Add(_Nome);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(_Tipo);
            Parameters.Add(this.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Eight ordinals in alphabetical order: Codigo 0, deleted 1, ID 2, Nome 3, PC 4, Tipo 5,
        /// UPD 6, USR 7.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._Codigo = dr.GetString(0);
            this._deleted = (Deleteds)dr.GetInt32(1);
            this._ID = dr.GetInt64(2);
            this._Nome = dr.GetString(3);
            this._PC = dr.GetInt64(4);
            this._Tipo = dr.GetInt32(5);
            this._UPD = dr.GetDateTime(6);
            this._USR = dr.GetInt64(7);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Codigo");
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Tipo is int here and in the reader, unlike the Int64 PC and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(int));
            tipos.Add(typeof(Int64));
        }
    }

    [Serializable]
    public abstract class tblModoPagamentoList<T>
        : DBEntityListBase<T, Sige3Database>
        where T : tblModoPagamento
    {
        public tblModoPagamentoList(Sige3Database Database) : base(Database) { }

        public void SelectByCodigo(string Codigo)
        {
            LoadFromSP("tblModoPagamento_clist_SelectByCodigo", Codigo);
        }
        /// <summary>
        /// The parameter is named ID but is forwarded unchanged as the procedure's single argument.
        /// </summary>
        public void SelectByPosto(long ID)
        {
            LoadFromSP("tblModoPagamento_clist_SelectByPosto", ID);
        }
    }
}
