/*
 * Maps a link row to and from the database and gives these rows a list base that loads them for a
 * given group id. Each row joins one filter, refFiltro, to one filter group, refFiltroGrupo, and
 * carries a Campo string. Six values are written in column-name order, update adds ID at the end,
 * and InitFromReader reads eight columns, including ID and UPD. Both reference ids are bound as
 * raw Int64 values and are not passed through SetReference.
 */
using System;
using System.Collections.Generic;







namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class rptFiltroGrupos : DBEntityBase<Sige3Database>
    {

        #region "Declaracao de Variáveis Internas"

        private Int64 _ID = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1, 0, 0, 0, 0);
        private Int64 _PC = 0;
        private Int64 _USR = 0;
        private Deleteds _deleted = 0;
        /// <summary>
        /// Both reference ids start at 0 and are sent unchanged on insert and update.
        /// </summary>
        private Int64 _refFiltro = 0;
        private Int64 _refFiltroGrupo = 0;
        private string _Campo = "";
        #endregion

        #region "Construtores da Classe"
        /// <summary>
        /// Only hands the database to the base constructor; nothing is loaded here.
        /// </summary>
        public rptFiltroGrupos(Sige3Database Database)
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
        #region refFiltro

        public virtual Int64 refFiltro
        {
            get { return _refFiltro; }
            set { _refFiltro = value; }
        }

        #endregion
        #region refFiltroGrupo

        public virtual Int64 refFiltroGrupo
        {
            get { return _refFiltroGrupo; }
            set { _refFiltroGrupo = value; }
        }

        #endregion
        #region Campo

        public virtual string Campo
        {
            get { return _Campo; }
            set { _Campo = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Binds Campo, deleted as Int32, the database PC, refFiltro, refFiltroGrupo and the
        /// database USR, index for index with FillProperties. For example, index 3 is refFiltro,
        /// typed Int64.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(this._Campo);
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._refFiltro);
            Parameters.Add(this._refFiltroGrupo);
            Parameters.Add(base.Database.GetUSR());
        }


        /// <summary>
        /// Repeats the six insert values and adds ID as the seventh, which selects the row to
        /// change.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(this._Campo);
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._refFiltro);
            Parameters.Add(this._refFiltroGrupo);
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads ordinals 0 to 7 as Campo, deleted, ID, PC, refFiltro, refFiltroGrupo, UPD and USR.
        /// ID at 2 and UPD at 6 sit between the written columns in name order.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._Campo = dr.GetString(0);
            this._deleted = (Deleteds)dr.GetInt32(1);
            this._ID = dr.GetInt64(2);
            this._PC = dr.GetInt64(3);
            this._refFiltro = dr.GetInt64(4);
            this._refFiltroGrupo = dr.GetInt64(5);
            this._UPD = dr.GetDateTime(6);
            this._USR = dr.GetInt64(7);
            return true;
        }

        /// <summary>
        /// Names the six written columns; the string at each index must match the value at the same
        /// index in the two parameter methods.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Campo");
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refFiltro");
            propriedades.Add("refFiltroGrupo");
            propriedades.Add("USR");
        }

        /// <summary>
        /// The string for Campo and the Int32 for deleted come first, then four Int64 entries: PC,
        /// refFiltro, refFiltroGrupo and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(string));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }

        #endregion
        #endregion
    }



    [Serializable()]
    public abstract class rptFiltroGruposList<T> : DBEntityListBase<T, Sige3Database> where T : rptFiltroGrupos
    {
        #region "Construtores da Classe"

        public rptFiltroGruposList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region "Métodos & Funçoes"

        /// <summary>
        /// Passes grupoid as the only argument to the procedure named in the call. rptFiltroList
        /// has a method with the same name and argument that calls a different procedure.
        /// </summary>
        public void SelectRowByGrupo(Int64 grupoid)
        {
            base.LoadFromSP("rptFiltroGrupos_clist_SelectRowByGrupo", new object[] { grupoid });
        }

        #endregion
    }
}
