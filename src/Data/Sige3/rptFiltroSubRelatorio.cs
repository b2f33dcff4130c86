/*
 * Maps a row that ties a field index, IndexCampo, to a report id, refRelatorio, and provides a
 * list base with two loaders. Five values are written in column-name order, and update adds ID at
 * the end. InitFromReader reads seven columns by ordinal, including ID and UPD. PC and USR are
 * taken from the database object whenever the row is saved.
 */
using System;
using System.Collections.Generic;








namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class rptFiltroSubRelatorio : DBEntityBase<Sige3Database>
    {

        #region "Declaracao de Variáveis Internas"

        private Int64 _ID = 0;
        private Deleteds _deleted = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1, 0, 0, 0, 0);
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        private int _IndexCampo = 0;
        /// <summary>
        /// refRelatorio defaults to 0 and is bound through SetReference on both insert and update,
        /// but it is read back raw from column 4.
        /// </summary>
        private Int64 _refRelatorio = 0;
        #endregion

        #region "Construtores da Classe"
        /// <summary>
        /// Only hands the database to the base constructor; fields keep their defaults until they
        /// are read or set.
        /// </summary>
        public rptFiltroSubRelatorio(Sige3Database Database)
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
        #region deleted

        public override Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        #endregion
        #region UPD

        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }
        }

        #endregion
        #region USR

        public virtual Int64 USR
        {
            get { return _USR; }
            set { _USR = value; }
        }

        #endregion
        #region PC

        public virtual Int64 PC
        {
            get { return _PC; }
            set { _PC = value; }
        }

        #endregion
        #region IndexCampo

        public virtual int IndexCampo
        {
            get { return _IndexCampo; }
            set { _IndexCampo = value; }
        }

        #endregion
        #region refRelatorio

        public virtual Int64 refRelatorio
        {
            get { return _refRelatorio; }
            set { _refRelatorio = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Binds deleted, IndexCampo, the database PC, SetReference(refRelatorio) and the database
        /// USR. The indexes line up with FillProperties and FillTypes, so index 3 is refRelatorio
        /// with type Int64.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(this._IndexCampo);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this.SetReference(this._refRelatorio));
            Parameters.Add(base.Database.GetUSR());
        }


        /// <summary>
        /// Sends the five insert values, then ID as the sixth.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(this._IndexCampo);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this.SetReference(this._refRelatorio));
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Ordinals are 0 deleted, 1 ID, 2 IndexCampo, 3 PC, 4 refRelatorio, 5 UPD and 6 USR. This
        /// is the written-column order with ID and UPD fitted in by name.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._IndexCampo = dr.GetInt32(2);
            this._PC = dr.GetInt64(3);
            this._refRelatorio = dr.GetInt64(4);
            this._UPD = dr.GetDateTime(5);
            this._USR = dr.GetInt64(6);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("IndexCampo");
            propriedades.Add("PC");
            propriedades.Add("refRelatorio");
            propriedades.Add("USR");
        }

        /// <summary>
        /// deleted and IndexCampo are both Int32; PC, refRelatorio and USR are Int64.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }

        #endregion
        #endregion
    }



    [Serializable()]
    public abstract class rptFiltroSubRelatorioList<T> : DBEntityListBase<T, Sige3Database> where T : rptFiltroSubRelatorio
    {
        #region "Construtores da Classe"

        public rptFiltroSubRelatorioList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region "Métodos & Funçoes"

        /// <summary>
        /// Passes one report id to the procedure named here.
        /// </summary>
        public void SelectByrefRelatorio(Int64 refRelatorio)
        {
            base.LoadFromSP("rptFiltroSubRelatorio_SelectByrefRelatorio", new object[] { refRelatorio });
        }
        /// <summary>
        /// Passes an empty argument array, so the procedure is called with no parameters.
        /// </summary>
        public void SelectRowAll1()
        {
            base.LoadFromSP("rptFiltroSubRelatorio_clist_SelectRowAll1", new object[] { });
        }

        #endregion
    }
}
