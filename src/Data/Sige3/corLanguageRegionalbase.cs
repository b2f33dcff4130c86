/*
 * Moves one row of regional formatting settings, and lists of such rows, between objects and the
 * Sige3Database through overrides that the DBEntityBase and DBEntityListBase bases call. Each
 * column is kept in a private field behind a plain virtual property. Five overrides describe
 * persistence: insert parameters, update parameters, a reader that fills fields by column ordinal,
 * and parallel lists of property names and types. All five follow one alphabetical order of column
 * names, ignoring case. Adding a column means putting it at the same alphabetical slot in every
 * list, or the positions fall out of step.
 */
using System;
using System.Collections.Generic;
using System.Text;


using QuabeLor;


using QuabeLor.Data.Sige3;















namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Abstract entity for one regional settings row; the list class below constrains T to
    /// subclasses of it.
    /// </summary>
    [Serializable()]
    public abstract class corLanguageRegional : DBEntityBase<Sige3Database> 
    {

        /// <summary>
        /// Backing field shared by ID and LanguageRegionalID; it stays 0 until set or read from
        /// column 25.
        /// </summary>
        private System.Int64 _ID = 0;
        /// <summary>
        /// Starts as NotDeleted; saved and read back as an Int32 through a cast, so the column
        /// holds the enum's numeric value.
        /// </summary>
        private QuabeLor.Data.Deleteds _deleted = QuabeLor.Data.Deleteds.NotDeleted;
        /// <summary>
        /// Defaults to 1 January 1800; no parameter list sends it, so it changes only through the
        /// setter or column 32 of the reader.
        /// </summary>
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
        /// <summary>
        /// USR and PC hold what the reader returns; inserts and updates send Database.GetUSR() and
        /// Database.GetPC() in their slots instead of these fields.
        /// </summary>
        private System.Int64 _USR = 0;
        private System.Int64 _PC = 0;
        /// <summary>
        /// Key of the related language row; it is saved through SetReference, and
        /// corLanguageRegionalList.SelectByrefLanguage filters on it.
        /// </summary>
        private System.Int64 _refLanguage = 0;
        /// <summary>
        /// String fields start empty rather than null, so they can be read before any load.
        /// </summary>
        private System.String _DecimalSymbol = "";
        private System.String _GroupSymbol = "";
        private System.String _MoneySymbol = "";
        /// <summary>
        /// MoneyFormat and MoneyDecimal are saved and read as Int32 and default to 0.
        /// </summary>
        private System.Int32 _MoneyFormat = 0;
        private System.Int32 _MoneyDecimal = 0;
        private System.String _TimeSeparator = "";
        private System.String _DateShortFormat = "";
        private System.String _DateSeparator = "";
        private System.String _DateLongFormat = "";
        /// <summary>
        /// The nineteen DateTxt fields are independent strings with no rule linking them; each has
        /// its own column and its own name in FillProperties.
        /// </summary>
        private System.String _DateTxtSeg = "";
        private System.String _DateTxtTer = "";
        private System.String _DateTxtQua = "";
        private System.String _DateTxtQui = "";
        private System.String _DateTxtSex = "";
        private System.String _DateTxtSab = "";
        private System.String _DateTxtDom = "";
        private System.String _DateTxtJan = "";
        private System.String _DateTxtFev = "";
        private System.String _DateTxtMar = "";
        private System.String _DateTxtAbr = "";
        private System.String _DateTxtMai = "";
        private System.String _DateTxtJun = "";
        private System.String _DateTxtJul = "";
        private System.String _DateTxtAgo = "";
        private System.String _DateTxtSet = "";
        private System.String _DateTxtOut = "";
        private System.String _DateTxtNov = "";
        private System.String _DateTxtDez = "";

        //Construtor
        public corLanguageRegional(Sige3Database Database) : base(Database){}
    
        //Propriedades de Acesso
        public override System.Int64 ID
        {
            // Overrides the base ID, so base code and LanguageRegionalID work on the same field;
            // FillParametersUpdate appends it as the last parameter.
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Alias of ID: both properties read and write _ID, so setting either one changes the
        /// other.
        /// </summary>
        public System.Int64 LanguageRegionalID
        {
            get { return _ID; }
            set { _ID = value; }
        }



        /// <summary>
        /// Overrides the base deleted flag; when saved, it is cast to int at parameter index 23.
        /// </summary>
        public override QuabeLor.Data.Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
        /// <summary>
        /// UPD appears in neither the parameter lists nor FillProperties; only the reader fills it.
        /// </summary>
        public virtual System.DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }
        }






        public virtual System.Int64 USR
        {
            get { return _USR; }
            set { _USR = value; }
        }






        public virtual System.Int64 PC
        {
            get { return _PC; }
            set { _PC = value; }
        }






        public virtual System.Int64 refLanguage
        {
            // The raw key is stored here; SetReference is applied only when the parameters are
            // filled.
            get { return _refLanguage; }
            set { _refLanguage = value; }
        }






        public virtual System.String DecimalSymbol
        {
            // Nothing here checks length or content; whatever string is assigned is sent as
            // parameter index 22.
            get { return _DecimalSymbol; }
            set { _DecimalSymbol = value; }
        }






        public virtual System.String GroupSymbol
        {
            get { return _GroupSymbol; }
            set { _GroupSymbol = value; }
        }






        public virtual System.String MoneySymbol
        {
            get { return _MoneySymbol; }
            set { _MoneySymbol = value; }
        }






        public virtual System.Int32 MoneyFormat
        {
            // Any Int32 is accepted; it goes out at parameter index 26 and comes back from column
            // 27.
            get { return _MoneyFormat; }
            set { _MoneyFormat = value; }
        }






        public virtual System.Int32 MoneyDecimal
        {
            // Sent at parameter index 25 but read from column 26; the shift of one comes from ID
            // sitting at column 25 of the reader.
            get { return _MoneyDecimal; }
            set { _MoneyDecimal = value; }
        }






        public virtual System.String TimeSeparator
        {
            get { return _TimeSeparator; }
            set { _TimeSeparator = value; }
        }






        public virtual System.String DateShortFormat
        {
            // Kept as an opaque string; nothing in this class parses or checks the format.
            get { return _DateShortFormat; }
            set { _DateShortFormat = value; }
        }






        public virtual System.String DateSeparator
        {
            get { return _DateSeparator; }
            set { _DateSeparator = value; }
        }






        public virtual System.String DateLongFormat
        {
            get { return _DateLongFormat; }
            set { _DateLongFormat = value; }
        }






        public virtual System.String DateTxtSeg
        {
            get { return _DateTxtSeg; }
            set { _DateTxtSeg = value; }
        }






        public virtual System.String DateTxtTer
        {
            get { return _DateTxtTer; }
            set { _DateTxtTer = value; }
        }






        public virtual System.String DateTxtQua
        {
            get { return _DateTxtQua; }
            set { _DateTxtQua = value; }
        }






        public virtual System.String DateTxtQui
        {
            get { return _DateTxtQui; }
            set { _DateTxtQui = value; }
        }






        public virtual System.String DateTxtSex
        {
            get { return _DateTxtSex; }
            set { _DateTxtSex = value; }
        }






        public virtual System.String DateTxtSab
        {
            get { return _DateTxtSab; }
            set { _DateTxtSab = value; }
        }






        public virtual System.String DateTxtDom
        {
            get { return _DateTxtDom; }
            set { _DateTxtDom = value; }
        }






        public virtual System.String DateTxtJan
        {
            get { return _DateTxtJan; }
            set { _DateTxtJan = value; }
        }






        public virtual System.String DateTxtFev
        {
            get { return _DateTxtFev; }
            set { _DateTxtFev = value; }
        }






        public virtual System.String DateTxtMar
        {
            get { return _DateTxtMar; }
            set { _DateTxtMar = value; }
        }






        public virtual System.String DateTxtAbr
        {
            get { return _DateTxtAbr; }
            set { _DateTxtAbr = value; }
        }






        public virtual System.String DateTxtMai
        {
            get { return _DateTxtMai; }
            set { _DateTxtMai = value; }
        }






        public virtual System.String DateTxtJun
        {
            get { return _DateTxtJun; }
            set { _DateTxtJun = value; }
        }






        public virtual System.String DateTxtJul
        {
            get { return _DateTxtJul; }
            set { _DateTxtJul = value; }
        }






        public virtual System.String DateTxtAgo
        {
            get { return _DateTxtAgo; }
            set { _DateTxtAgo = value; }
        }






        public virtual System.String DateTxtSet
        {
            get { return _DateTxtSet; }
            set { _DateTxtSet = value; }
        }






        public virtual System.String DateTxtOut
        {
            get { return _DateTxtOut; }
            set { _DateTxtOut = value; }
        }






        public virtual System.String DateTxtNov
        {
            get { return _DateTxtNov; }
            set { _DateTxtNov = value; }
        }






        public virtual System.String DateTxtDez
        {
            get { return _DateTxtDez; }
            set { _DateTxtDez = value; }
        }






        #region Data Access Methods

        //Métodos Abstractos Básicos
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // The order is alphabetical by column name, ignoring case, so deleted falls between
            // DecimalSymbol and GroupSymbol. It must match the parameter order the insert expects;
            // the 32 values run from index 0 here to index 31 for the user value.
            Parameters.Add(_DateLongFormat);
            Parameters.Add(_DateSeparator);
            Parameters.Add(_DateShortFormat);
            Parameters.Add(_DateTxtAbr);
            Parameters.Add(_DateTxtAgo);
            Parameters.Add(_DateTxtDez);
            Parameters.Add(_DateTxtDom);
            Parameters.Add(_DateTxtFev);
            Parameters.Add(_DateTxtJan);
            Parameters.Add(_DateTxtJul);
            Parameters.Add(_DateTxtJun);
            Parameters.Add(_DateTxtMai);
            Parameters.Add(_DateTxtMar);
            Parameters.Add(_DateTxtNov);
            Parameters.Add(_DateTxtOut);
            Parameters.Add(_DateTxtQua);
            Parameters.Add(_DateTxtQui);
            Parameters.Add(_DateTxtSab);
            Parameters.Add(_DateTxtSeg);
            Parameters.Add(_DateTxtSet);
            Parameters.Add(_DateTxtSex);
            Parameters.Add(_DateTxtTer);
            Parameters.Add(_DecimalSymbol);
            // The enum is cast to int, so the parameter carries its numeric value.
            Parameters.Add((int)deleted);
            Parameters.Add(_GroupSymbol);
            Parameters.Add(_MoneyDecimal);
            Parameters.Add(_MoneyFormat);
            Parameters.Add(_MoneySymbol);
            // PC and USR come from the database object at save time, not from the _PC and _USR
            // fields.
            Parameters.Add(Database.GetPC());
            // Unlike every other field here, the key goes through SetReference instead of being
            // added raw.
            Parameters.Add(SetReference(_refLanguage));
            Parameters.Add(_TimeSeparator);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            // Same 32 values in the same order as FillParametersInsert; the two methods must
            // change together when a column changes.
            Parameters.Add(_DateLongFormat);
            Parameters.Add(_DateSeparator);
            Parameters.Add(_DateShortFormat);
            Parameters.Add(_DateTxtAbr);
            Parameters.Add(_DateTxtAgo);
            Parameters.Add(_DateTxtDez);
            Parameters.Add(_DateTxtDom);
            Parameters.Add(_DateTxtFev);
            Parameters.Add(_DateTxtJan);
            Parameters.Add(_DateTxtJul);
            Parameters.Add(_DateTxtJun);
            Parameters.Add(_DateTxtMai);
            Parameters.Add(_DateTxtMar);
            Parameters.Add(_DateTxtNov);
            Parameters.Add(_DateTxtOut);
            Parameters.Add(_DateTxtQua);
            Parameters.Add(_DateTxtQui);
            Parameters.Add(_DateTxtSab);
            Parameters.Add(_DateTxtSeg);
            Parameters.Add(_DateTxtSet);
            Parameters.Add(_DateTxtSex);
            Parameters.Add(_DateTxtTer);
            Parameters.Add(_DecimalSymbol);
            Parameters.Add((int)deleted);
            Parameters.Add(_GroupSymbol);
            Parameters.Add(_MoneyDecimal);
            Parameters.Add(_MoneyFormat);
            Parameters.Add(_MoneySymbol);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refLanguage));
            Parameters.Add(_TimeSeparator);
            Parameters.Add(Database.GetUSR());
            // ID is appended after the insert values, at index 32.
            Parameters.Add(ID);
        }

        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Reads by ordinal, not by name, so the result set must return 34 columns in this
            // alphabetical order, including ID and UPD, which the parameter lists leave out.
            _DateLongFormat = dr.GetString(0);
            _DateSeparator = dr.GetString(1);
            _DateShortFormat = dr.GetString(2);
            _DateTxtAbr = dr.GetString(3);
            _DateTxtAgo = dr.GetString(4);
            _DateTxtDez = dr.GetString(5);
            _DateTxtDom = dr.GetString(6);
            _DateTxtFev = dr.GetString(7);
            _DateTxtJan = dr.GetString(8);
            _DateTxtJul = dr.GetString(9);
            _DateTxtJun = dr.GetString(10);
            _DateTxtMai = dr.GetString(11);
            _DateTxtMar = dr.GetString(12);
            _DateTxtNov = dr.GetString(13);
            _DateTxtOut = dr.GetString(14);
            _DateTxtQua = dr.GetString(15);
            _DateTxtQui = dr.GetString(16);
            _DateTxtSab = dr.GetString(17);
            _DateTxtSeg = dr.GetString(18);
            _DateTxtSet = dr.GetString(19);
            _DateTxtSex = dr.GetString(20);
            _DateTxtTer = dr.GetString(21);
            _DecimalSymbol = dr.GetString(22);
            // Column 23 is read as Int32 and cast to the enum; the cast does not reject numbers
            // that no Deleteds member defines.
            _deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(23);
            _GroupSymbol = dr.GetString(24);
            // ID sits at column 25, so each later column is one past its index in the parameter
            // and property lists; for example, MoneyDecimal is parameter 25 but column 26.
            _ID = dr.GetInt64(25);
            _MoneyDecimal = dr.GetInt32(26);
            _MoneyFormat = dr.GetInt32(27);
            _MoneySymbol = dr.GetString(28);
            _PC = dr.GetInt64(29);
            _refLanguage = dr.GetInt64(30);
            _TimeSeparator = dr.GetString(31);
            // UPD at column 32 is the second extra column, so USR ends at column 33 against index
            // 31 in the parameter list.
            _UPD = dr.GetDateTime(32);
            _USR = dr.GetInt64(33);
            // Always returns true once every field has been read.
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            // The names line up index by index with FillTypes and with the insert parameters; ID
            // and UPD are left out, as they are in the parameter lists.
            propriedades.Add("DateLongFormat");
            propriedades.Add("DateSeparator");
            propriedades.Add("DateShortFormat");
            propriedades.Add("DateTxtAbr");
            propriedades.Add("DateTxtAgo");
            propriedades.Add("DateTxtDez");
            propriedades.Add("DateTxtDom");
            propriedades.Add("DateTxtFev");
            propriedades.Add("DateTxtJan");
            propriedades.Add("DateTxtJul");
            propriedades.Add("DateTxtJun");
            propriedades.Add("DateTxtMai");
            propriedades.Add("DateTxtMar");
            propriedades.Add("DateTxtNov");
            propriedades.Add("DateTxtOut");
            propriedades.Add("DateTxtQua");
            propriedades.Add("DateTxtQui");
            propriedades.Add("DateTxtSab");
            propriedades.Add("DateTxtSeg");
            propriedades.Add("DateTxtSet");
            propriedades.Add("DateTxtSex");
            propriedades.Add("DateTxtTer");
            propriedades.Add("DecimalSymbol");
            propriedades.Add("deleted");
            propriedades.Add("GroupSymbol");
            propriedades.Add("MoneyDecimal");
            propriedades.Add("MoneyFormat");
            propriedades.Add("MoneySymbol");
            propriedades.Add("PC");
            propriedades.Add("refLanguage");
            propriedades.Add("TimeSeparator");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<System.Type> tipos)
        {
            // Each entry is the type of the property at the same index in FillProperties; indexes
            // 0 to 22 are the 23 string columns up to DecimalSymbol.
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            // Index 23 is deleted, declared as Int32 to match the int it is saved as, not the enum
            // type.
            tipos.Add(typeof(System.Int32));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.Int32));
            tipos.Add(typeof(System.Int32));
            tipos.Add(typeof(System.String));
            // PC and refLanguage are Int64, followed by TimeSeparator as String and USR as Int64
            // at index 31.
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.Int64));
        }

        #endregion

    }

    /// <summary>
    /// List of corLanguageRegional subclasses; each Select method fills it by handing LoadFromSP a
    /// routine name and its arguments.
    /// </summary>
    [Serializable()]
    public abstract class corLanguageRegionalList<T> : DBEntityListBase<T, Sige3Database>  where T: corLanguageRegional
    {
        public corLanguageRegionalList(Sige3Database Database) : base(Database) { }
        /// <summary>
        /// Passes the language key as the only argument to corLanguageRegional_SelectByrefLanguage.
        /// </summary>
        public void SelectByrefLanguage(System.Int64 refLanguage)
        {
          LoadFromSP("corLanguageRegional_SelectByrefLanguage", refLanguage);
        }
        /// <summary>
        /// Takes no filter and calls corLanguageRegional_clist_SelectRowAll1 with no arguments.
        /// </summary>
        public void SelectRowAll1()
        {
          LoadFromSP("corLanguageRegional_clist_SelectRowAll1");
        }
    }
}
