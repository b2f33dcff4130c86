/*
 * Holds one report filter definition in memory and maps it to and from a database row through the
 * DBEntityBase overrides. Insert and update bind values by position. FillParametersInsert supplies
 * them in the same order as the column names from FillProperties and the types from FillTypes, and
 * FillParametersUpdate repeats that list with ID added at the end. InitFromReader reads a wider
 * set of columns by ordinal, which also includes ID and UPD. PC and USR are never written from the
 * fields; both come from the database object at save time.
 */
using System;
using System.Collections.Generic;









namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Serializable lets the runtime formatters serialize the private backing fields; because the
    /// class is abstract, an instance can only be created through a derived type.
    /// </summary>
    [Serializable()]
    public abstract class rptFiltro : DBEntityBase<Sige3Database>
    {

        #region "Declaracao de Variáveis Internas"

        private Int64 _ID = 0;
        private Deleteds _deleted = 0;
        /// <summary>
        /// UPD keeps this constructed default until InitFromReader reads column 15 or a caller sets
        /// it; neither insert nor update sends it.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1, 0, 0, 0, 0);
        /// <summary>
        /// _USR and _PC hold only what was last read or assigned; saving ignores them and sends
        /// Database.GetUSR() and Database.GetPC() instead.
        /// </summary>
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        private string _Titulo = "";
        private bool _Obrigatorio = false;
        private bool _MultiSeleccao = false;
        private string _ComentarioFiltro = "";
        private string _CabecalhoFiltro = "";
        private int _IndexFiltroQuery = 0;
        private bool _ApresentaFiltro = false;
        private bool _MostraCampoFiltro = false;
        /// <summary>
        /// _refFiltroQuery is the only value in this class that goes through SetReference before
        /// being bound.
        /// </summary>
        private Int64 _refFiltroQuery = 0;
        private int _Tipo = 0;
        private int _TipoData = 0;
        private int _IndexFiltroDisplay = 0;
        #endregion

        #region "Construtores da Classe"
        /// <summary>
        /// Only hands the database to the base constructor; every field keeps the defaults above
        /// until InitFromReader runs or a setter is called.
        /// </summary>
        public rptFiltro(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region "Propriedades Base de Dados"

        #region ID

        /// <summary>
        /// ID is not in the insert values or in FillProperties; it is added last on update and read
        /// from column 4.
        /// </summary>
        public override Int64 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        #endregion
        #region deleted

        /// <summary>
        /// deleted is a Deleteds value in memory but travels as an Int32: it is cast on write and
        /// cast back from GetInt32(3) on read.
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
        #region Titulo

        public virtual string Titulo
        {
            get { return _Titulo; }
            set { _Titulo = value; }
        }

        #endregion
        #region Obrigatorio

        public virtual bool Obrigatorio
        {
            get { return _Obrigatorio; }
            set { _Obrigatorio = value; }
        }

        #endregion
        #region MultiSeleccao

        public virtual bool MultiSeleccao
        {
            get { return _MultiSeleccao; }
            set { _MultiSeleccao = value; }
        }

        #endregion
        #region ComentarioFiltro

        /// <summary>
        /// Guarda o texto usado como Tooltip para os campos do Filtro.
        /// So para apoio na app.
        /// </summary>
        public virtual string ComentarioFiltro
        {
            get { return _ComentarioFiltro; }
            set { _ComentarioFiltro = value; }
        }

        #endregion
        #region CabecalhoFiltro

        /// <summary>
        /// Guarda o texto usado como Titulo para FiltroGroupBox. (caso exista)
        /// So para apoio na app.
        /// </summary>
        public virtual string CabecalhoFiltro
        {
            get { return _CabecalhoFiltro; }
            set { _CabecalhoFiltro = value; }
        }

        #endregion
        #region IndexFiltroQuery

        public virtual int IndexFiltroQuery
        {
            get { return _IndexFiltroQuery; }
            set { _IndexFiltroQuery = value; }
        }

        #endregion
        #region ApresentaFiltro

        /// <summary>
        /// Indica se o complemento do Filtro é para apresentar para o utilizar definir valores. (Inicio e Fim) ou Invisivel.
        /// </summary>
        public virtual bool ApresentaFiltro
        {
            get { return _ApresentaFiltro; }
            set { _ApresentaFiltro = value; }
        }

        #endregion
        #region MostraCampoFiltro

        /// <summary>
        /// Indica se o Filtro / Campo é para apresentar para o utilizar definir valores. (Inicio e Fim) ou Invisivel. (Recomendo não usar (consaliar também a nível da BD) para campos que o utilizador em qualquer situação deve preencher-lo).
        /// </summary>
        public virtual bool MostraCampoFiltro
        {
            get { return _MostraCampoFiltro; }
            set { _MostraCampoFiltro = value; }
        }

        #endregion
        #region refFiltroQuery

        /// <summary>
        /// Guarda os Campos Query
        /// </summary>
        public virtual Int64 refFiltroQuery
        {
            get { return _refFiltroQuery; }
            set { _refFiltroQuery = value; }
        }

        #endregion
        #region Tipo

        public virtual int Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        #endregion
        #region TipoData

        /// <summary>
        /// Tipo de Data (Permi)
        /// </summary>
        public virtual int TipoData
        {
            get { return _TipoData; }
            set { _TipoData = value; }
        }

        #endregion
        #region IndexFiltroDisplay
        /// <summary>
        /// Indica a ordem pelo qual devem aparecer os campos do Filtro (Na App)
        /// </summary>
        public virtual int IndexFiltroDisplay
        {
            get { return _IndexFiltroDisplay; }
            set { _IndexFiltroDisplay = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Builds the 15 insert values in column-name order, sorted ignoring case, and
        /// FillProperties and FillTypes must match it index by index. For example, index 10 is
        /// refFiltroQuery, its type is Int64, and the value bound is SetReference(_refFiltroQuery).
        /// Adding or moving a value here without the same change in both lists would pair values
        /// with the wrong column names.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(this._ApresentaFiltro);
            Parameters.Add(this._CabecalhoFiltro);
            Parameters.Add(this._ComentarioFiltro);
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(this._IndexFiltroDisplay);
            Parameters.Add(this._IndexFiltroQuery);
            Parameters.Add(this._MostraCampoFiltro);
            Parameters.Add(this._MultiSeleccao);
            Parameters.Add(this._Obrigatorio);
            // The PC value comes from the database object, not from _PC, so anything assigned to
            // the PC property is not saved.
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this.SetReference(this._refFiltroQuery));
            Parameters.Add(this._Tipo);
            Parameters.Add(this._TipoData);
            Parameters.Add(this._Titulo);
            // The same applies to USR, which always comes from Database.GetUSR().
            Parameters.Add(base.Database.GetUSR());
        }


        /// <summary>
        /// Sends the same 15 values in the same order as insert, plus ID as the 16th and last
        /// value. ID is what picks out the row to change, so the two methods must stay in step.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(this._ApresentaFiltro);
            Parameters.Add(this._CabecalhoFiltro);
            Parameters.Add(this._ComentarioFiltro);
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(this._IndexFiltroDisplay);
            Parameters.Add(this._IndexFiltroQuery);
            Parameters.Add(this._MostraCampoFiltro);
            Parameters.Add(this._MultiSeleccao);
            Parameters.Add(this._Obrigatorio);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this.SetReference(this._refFiltroQuery));
            Parameters.Add(this._Tipo);
            Parameters.Add(this._TipoData);
            Parameters.Add(this._Titulo);
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Reads 17 columns by ordinal in the same name order as the write lists, with ID at 4 and
        /// UPD at 15 fitted in. The select list must return columns in exactly this order, because
        /// no column is looked up by name. The method always returns true.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._ApresentaFiltro = dr.GetBoolean(0);
            this._CabecalhoFiltro = dr.GetString(1);
            this._ComentarioFiltro = dr.GetString(2);
            // Casting an int to an enum keeps the number even when Deleteds has no named member
            // for it.
            this._deleted = (Deleteds)dr.GetInt32(3);
            this._ID = dr.GetInt64(4);
            this._IndexFiltroDisplay = dr.GetInt32(5);
            this._IndexFiltroQuery = dr.GetInt32(6);
            this._MostraCampoFiltro = dr.GetBoolean(7);
            this._MultiSeleccao = dr.GetBoolean(8);
            this._Obrigatorio = dr.GetBoolean(9);
            this._PC = dr.GetInt64(10);
            this._refFiltroQuery = dr.GetInt64(11);
            this._Tipo = dr.GetInt32(12);
            this._TipoData = dr.GetInt32(13);
            this._Titulo = dr.GetString(14);
            this._UPD = dr.GetDateTime(15);
            this._USR = dr.GetInt64(16);
            return true;
        }

        /// <summary>
        /// Lists the 15 written columns. ID and UPD are left out, so neither one is bound as an
        /// insert or update value under its own name.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("ApresentaFiltro");
            propriedades.Add("CabecalhoFiltro");
            propriedades.Add("ComentarioFiltro");
            propriedades.Add("deleted");
            propriedades.Add("IndexFiltroDisplay");
            propriedades.Add("IndexFiltroQuery");
            propriedades.Add("MostraCampoFiltro");
            propriedades.Add("MultiSeleccao");
            propriedades.Add("Obrigatorio");
            propriedades.Add("PC");
            propriedades.Add("refFiltroQuery");
            propriedades.Add("Tipo");
            propriedades.Add("TipoData");
            propriedades.Add("Titulo");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Gives the type of each value at the same index as FillProperties. deleted is listed as
        /// Int32 because the enum is cast before binding, and refFiltroQuery is listed as Int64.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(bool));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(string));
            tipos.Add(typeof(Int64));
        }

        #endregion
        #endregion
    }
}
