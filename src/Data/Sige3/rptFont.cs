/*
 * Holds font settings for report output and maps them to and from a database row, with a list base
 * that can load all such rows. The settings are TamanhoLetra, Alinhamento and the Bold, Sublinhado
 * and Italico flags. Eight values are written in column-name order, and update adds ID at the end.
 * InitFromReader reads ten columns by ordinal, adding ID and UPD. PC and USR are taken from the
 * database object when saving, so the fields of the same names only reflect what was read.
 */
using System;
using System.Collections.Generic;






namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class rptFont : DBEntityBase<Sige3Database>
    {

        #region "Declaracao de Variáveis Internas"

        private Int64 _ID = 0;
        private Deleteds _deleted = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1, 0, 0, 0, 0);
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        /// <summary>
        /// TamanhoLetra and Alinhamento are stored as plain integers; this class checks no range
        /// for either one.
        /// </summary>
        private int _TamanhoLetra = 0;
        private int _Alinhamento = 0;
        private bool _Bold = false;
        private bool _Sublinhado = false;
        private bool _Italico = false;
        #endregion

        #region "Construtores da Classe"
        /// <summary>
        /// Only hands the database to the base constructor; a new instance starts with size and
        /// alignment at 0 and all three flags false.
        /// </summary>
        public rptFont(Sige3Database Database)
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
        #region TamanhoLetra

        /// <summary>
        /// Tamanho da letra em percentagem. Conforme o html e-mail. http://www.w3schools.com/cssref/pr_font_font-size.asp
        /// </summary>
        public virtual int TamanhoLetra
        {
            get { return _TamanhoLetra; }
            set { _TamanhoLetra = value; }
        }

        #endregion
        #region Alinhamento

        /// <summary>
        /// Alinhamento Font: http://www.w3schools.com/tags/tag_div.asp
        /// </summary>
        public virtual int Alinhamento
        {
            get { return _Alinhamento; }
            set { _Alinhamento = value; }
        }

        #endregion
        #region Bold

        public virtual bool Bold
        {
            get { return _Bold; }
            set { _Bold = value; }
        }

        #endregion
        #region Sublinhado

        public virtual bool Sublinhado
        {
            get { return _Sublinhado; }
            set { _Sublinhado = value; }
        }

        #endregion
        #region Italico

        public virtual bool Italico
        {
            get { return _Italico; }
            set { _Italico = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Binds Alinhamento, Bold, deleted, Italico, the database PC, Sublinhado, TamanhoLetra and
        /// the database USR in that order. FillProperties and FillTypes follow the same order, so
        /// index 6 is TamanhoLetra with type Int32.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add(this._Alinhamento);
            Parameters.Add(this._Bold);
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(this._Italico);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._Sublinhado);
            Parameters.Add(this._TamanhoLetra);
            Parameters.Add(base.Database.GetUSR());
        }


        /// <summary>
        /// Repeats the eight insert values and adds ID as the ninth, which selects the row to
        /// change.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(this._Alinhamento);
            Parameters.Add(this._Bold);
            Parameters.Add((Int32)this.deleted);
            Parameters.Add(this._Italico);
            Parameters.Add(base.Database.GetPC());
            Parameters.Add(this._Sublinhado);
            Parameters.Add(this._TamanhoLetra);
            Parameters.Add(base.Database.GetUSR());
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Ordinal map: 0 Alinhamento, 1 Bold, 2 deleted, 3 ID, 4 Italico, 5 PC, 6 Sublinhado, 7
        /// TamanhoLetra, 8 UPD, 9 USR. ID and UPD are the only columns read here that are not
        /// written.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            this._Alinhamento = dr.GetInt32(0);
            this._Bold = dr.GetBoolean(1);
            this._deleted = (Deleteds)dr.GetInt32(2);
            this._ID = dr.GetInt64(3);
            this._Italico = dr.GetBoolean(4);
            this._PC = dr.GetInt64(5);
            this._Sublinhado = dr.GetBoolean(6);
            this._TamanhoLetra = dr.GetInt32(7);
            this._UPD = dr.GetDateTime(8);
            this._USR = dr.GetInt64(9);
            return true;
        }

        /// <summary>
        /// Names the eight written columns; each name must sit at the same index as its value in
        /// the parameter methods.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Alinhamento");
            propriedades.Add("Bold");
            propriedades.Add("deleted");
            propriedades.Add("Italico");
            propriedades.Add("PC");
            propriedades.Add("Sublinhado");
            propriedades.Add("TamanhoLetra");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Types by index: Int32 for Alinhamento, bool for Bold, Int32 for deleted, bool for
        /// Italico, Int64 for PC, bool for Sublinhado, Int32 for TamanhoLetra and Int64 for USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(Int32));
            tipos.Add(typeof(Int64));
        }

        #endregion
        #endregion
    }



    [Serializable()]
    public abstract class rptFontList<T> : DBEntityListBase<T, Sige3Database> where T : rptFont
    {
        #region "Construtores da Classe"

        public rptFontList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region "Métodos & Funçoes"




        /// <summary>
        /// Calls the procedure with an empty argument array, so no filter value is sent.
        /// </summary>
        public void SelectRowAll1()
        {
            base.LoadFromSP("rptFont_clist_SelectRowAll1", new object[] { });
        }

        #endregion
    }
}
