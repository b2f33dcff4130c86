/*
 * Maps a report group row to and from the database and supplies a list base that loads groups by
 * report, or by report plus Nivel. The row belongs to a report through refRelatorio and carries
 * Nivel, PosicaoX, TipoGrupo, EstiloGrupo, ForcaQuebraPagina, Designacao and Altura. Eleven values
 * are written in column-name order, matching FillProperties and FillTypes, and update adds ID at
 * the end. InitFromReader reads thirteen columns by ordinal, adding ID and UPD, and PC and USR are
 * taken from the database object on save.
 */
using System;
using System.Collections.Generic;








namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class rptGrupo : DBEntityBase<Sige3Database>
    {

        #region "Declaracao de Variáveis Internas"

        private Int64 _ID = 0;
        private Deleteds _deleted = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1, 0, 0, 0, 0);
        private Int64 _PC = 0;
        private Int64 _USR = 0;
        /// <summary>
        /// _refRelatorio is bound through SetReference on save and read back raw from column 9.
        /// </summary>
        private Int64 _refRelatorio = 0;
        /// <summary>
        /// Nivel is also a selection key, passed as the second argument in
        /// rptGrupoList.SelectByrefRelatorioNivel.
        /// </summary>
        private int _Nivel = 0;
        private int _PosicaoX = 0;
        private int _TipoGrupo = 0;
        private int _EstiloGrupo = 0;
        private bool _ForcaQuebraPagina = false;
        private string _Designacao = "";
        private int _Altura = 0;
        #endregion

        #region "Construtores da Classe"
        /// <summary>
        /// Only hands the database to the base constructor; every field keeps its default until it
        /// is read or set.
        /// </summary>
        public rptGrupo(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region "Propriedades Base de Dados"

        #region ID

        /// <summary>
        /// ID is excluded from the insert values and from FillProperties; it is appended twelfth on
        /// update and read from column 5.
        /// </summary>
        public override Int64 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        #endregion
        #region deleted

        /// <summary>
        /// Held as Deleteds, written as an Int32 cast and read back from GetInt32(1).
        /// </summary>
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
        #region refRelatorio

        public virtual Int64 refRelatorio
        {
            get { return _refRelatorio; }
            set { _refRelatorio = value; }
        }

        #endregion
        #region Nivel

        public virtual int Nivel
        {
            get { return _Nivel; }
            set { _Nivel = value; }
        }

        #endregion
        #region PosicaoX

        public virtual int PosicaoX
        {
            get { return _PosicaoX; }
            set { _PosicaoX = value; }
        }

        #endregion
        #region TipoGrupo

        public virtual int TipoGrupo
        {
            get { return _TipoGrupo; }
            set { _TipoGrupo = value; }
        }

        #endregion
        #region EstiloGrupo

        public virtual int EstiloGrupo
        {
            get { return _EstiloGrupo; }
            set { _EstiloGrupo = value; }
        }

        #endregion
        #region ForcaQuebraPagina

        public virtual bool ForcaQuebraPagina
        {
            get { return _ForcaQuebraPagina; }
            set { _ForcaQuebraPagina = value; }
        }

        #endregion
        #region Designacao

        public virtual string Designacao
        {
            get { return _Designacao; }
            set { _Designacao = value; }
        }

        #endregion
        #region Altura

        public virtual int Altura
        {
            get { return _Altura; }
            set { _Altura = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Binds Altura, deleted, Designacao, EstiloGrupo, ForcaQuebraPagina, Nivel, the database
        /// PC, PosicaoX, SetReference(refRelatorio), TipoGrupo and the database USR. For example,
        /// index 8 pairs the name refRelatorio with Int64 and with the SetReference result.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(this._Altura);
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(this._Designacao);
            Parameters.Add(this._EstiloGrupo);
            Parameters.Add(this._ForcaQuebraPagina);
            Parameters.Add(this._Nivel);
            // PC and USR come from the database object, so values assigned to the PC and USR
            // properties are not saved.
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._PosicaoX);
            Parameters.Add(this.SetReference(this._refRelatorio));
            Parameters.Add(this._TipoGrupo);
            Parameters.Add(base.Database.GetUSR());
        }


        /// <summary>
        /// Sends the eleven insert values, then ID as the twelfth. A new column must be placed at
        /// the same position here, in insert, in FillProperties and in FillTypes.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(this._Altura);
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(this._Designacao);
            Parameters.Add(this._EstiloGrupo);
            Parameters.Add(this._ForcaQuebraPagina);
            Parameters.Add(this._Nivel);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._PosicaoX);
            Parameters.Add(this.SetReference(this._refRelatorio));
            Parameters.Add(this._TipoGrupo);
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Ordinals 0 to 12 follow the column names sorted ignoring case: Altura, deleted,
        /// Designacao, EstiloGrupo, ForcaQuebraPagina, ID, Nivel, PC, PosicaoX, refRelatorio,
        /// TipoGrupo, UPD, USR. The select list must return them in exactly this order.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._Altura = dr.GetInt32(0);
            this._deleted = (Deleteds)dr.GetInt32(1);
            this._Designacao = dr.GetString(2);
            this._EstiloGrupo = dr.GetInt32(3);
            this._ForcaQuebraPagina = dr.GetBoolean(4);
            this._ID = dr.GetInt64(5);
            this._Nivel = dr.GetInt32(6);
            this._PC = dr.GetInt64(7);
            this._PosicaoX = dr.GetInt32(8);
            this._refRelatorio = dr.GetInt64(9);
            this._TipoGrupo = dr.GetInt32(10);
            this._UPD = dr.GetDateTime(11);
            this._USR = dr.GetInt64(12);
            return true;
        }

        /// <summary>
        /// Names the eleven written columns in the same order as the parameter methods; ID and UPD
        /// are left out.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Altura");
            propriedades.Add("deleted");
            propriedades.Add("Designacao");
            propriedades.Add("EstiloGrupo");
            propriedades.Add("ForcaQuebraPagina");
            propriedades.Add("Nivel");
            propriedades.Add("PC");
            propriedades.Add("PosicaoX");
            propriedades.Add("refRelatorio");
            propriedades.Add("TipoGrupo");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Types by index: Int32 twice for Altura and deleted, string for Designacao, Int32 for
        /// EstiloGrupo, bool for ForcaQuebraPagina, Int32 for Nivel, Int64 for PC, Int32 for
        /// PosicaoX, Int64 for refRelatorio, Int32 for TipoGrupo and Int64 for USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(string));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
        }

        #endregion
        #endregion
    }



    [Serializable()]
    public abstract class rptGrupoList<T> : DBEntityListBase<T, Sige3Database> where T : rptGrupo
    {
        #region "Construtores da Classe"

        public rptGrupoList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region "Métodos & Funçoes"

        /// <summary>
        /// Passes the report id as the only argument.
        /// </summary>
        public void SelectByrefRelatorio(Int64 refRelatorio)
        {
            base.LoadFromSP("rptGrupo_SelectByrefRelatorio", new object[] { refRelatorio });
        }
        /// <summary>
        /// Passes the report id and Nivel as two arguments, in that order.
        /// </summary>
        public void SelectByrefRelatorioNivel(Int64 refRelatorio, int Nivel)
        {
            base.LoadFromSP("rptGrupo_clist_SelectByrefRelatorioNivel", new object[] { refRelatorio, Nivel });
        }
        /// <summary>
        /// Takes the same single report id as SelectByrefRelatorio but calls a procedure with a
        /// different name.
        /// </summary>
        public void SelectRowByRelatorio(Int64 refRelatorio)
        {
            base.LoadFromSP("rptGrupo_clist_SelectRowByRelatorio", new object[] { refRelatorio });
        }

        #endregion
    }
}
