/*
 * Maps a filter group to and from the database and gives collections of it a generic list base. A
 * filter group is a Nome string plus the deleted, PC, USR, UPD and ID columns. The write lists
 * hold four values ordered by column name, update adds ID at the end, and InitFromReader reads six
 * columns by ordinal, including ID and UPD.
 */
using System;
using System.Collections.Generic;







namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class rptFiltroGrupo : DBEntityBase<Sige3Database>
    {

        #region "Declaracao de Variáveis Internas"

        private Int64 _ID = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1, 0, 0, 0, 0);
        private Int64 _PC = 0;
        private Int64 _USR = 0;
        private Deleteds _deleted = 0;
        private string _Nome = "";
        #endregion

        #region "Construtores da Classe"
        /// <summary>
        /// Stores only the database reference through the base constructor; the fields stay at
        /// their defaults until they are read or set.
        /// </summary>
        public rptFiltroGrupo(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region "Propriedades Base de Dados"

        #region ID

        public override Int64 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        #endregion
        #region UPD

        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }
        }

        #endregion
        #region PC

        public virtual Int64 PC
        {
            get { return _PC; }
            set { _PC = value; }
        }

        #endregion
        #region USR

        public virtual Int64 USR
        {
            get { return _USR; }
            set { _USR = value; }
        }

        #endregion
        #region deleted

        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        #endregion
        #region Nome

        public virtual string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Binds deleted as Int32, Nome, the database PC and the database USR. These match
        /// FillProperties and FillTypes by position; for example, index 1 is Nome, typed string.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(this._Nome);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(base.Database.GetUSR());
        }


        /// <summary>
        /// Sends the same four values, then ID as the fifth, so this list is one longer than
        /// FillProperties.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(this._Nome);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Columns are read as deleted, ID, Nome, PC, UPD and USR at ordinals 0 to 5. A query that
        /// returned them in another order would put values into the wrong fields.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._Nome = dr.GetString(2);
            this._PC = dr.GetInt64(3);
            this._UPD = dr.GetDateTime(4);
            this._USR = dr.GetInt64(5);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Types follow the FillProperties order: Int32 for the cast deleted, string for Nome, and
        /// Int64 for PC and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(string));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }

        #endregion
        #endregion
    }



    /// <summary>
    /// Typed list base for rptFiltroGrupo rows; it adds only a constructor and no selection methods
    /// of its own.
    /// </summary>
    [Serializable()]
    public abstract class rptFiltroGrupoList<T> : DBEntityListBase<T, Sige3Database> where T : rptFiltroGrupo
    {
        #region "Construtores da Classe"

        public rptFiltroGrupoList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion
    }
}
