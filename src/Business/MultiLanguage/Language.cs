using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.MultiLanguage
{
    /// <summary>
    /// A language an operator can work in, with its regional texts and its translations.
    /// </summary>
    public class Language : corLanguage
    {
        private LanguageRegional _regional;
        private LanguageTranslateList _translate;

        public Language(Sige3Database db) : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            Nome = "";
        }

        public override string DisplayName
        {
            get { return Nome; }
        }

        /// <summary>
        /// The language's regional texts (day and month names), loaded once; null when it has none.
        /// </summary>
        public LanguageRegional Regional
        {
            get
            {
                if (_regional == null)
                {
                    LanguageRegionalList list = new LanguageRegionalList(Database);
                    list.SelectByrefLanguage(ID);
                    _regional = list.Count > 0 ? list[0] : null;
                }
                return _regional;
            }
        }

        /// <summary>
        /// The regional settings to format with: the language's own, or, when it has none, the
        /// machine's decimal symbol.
        /// </summary>
        public LanguageRegional Settings
        {
            get
            {
                if (Regional != null) return Regional;
                var nf = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
                LanguageRegional r = new LanguageRegional(Database);
                r.DecimalSymbol = nf.NumberDecimalSeparator;
                return r;
            }
        }

        /// <summary>
        /// The language's translations, loaded once.
        /// </summary>
        public LanguageTranslateList Translate
        {
            get
            {
                if (_translate == null)
                {
                    _translate = new LanguageTranslateList(Database);
                    _translate.SelectByrefLanguage(ID);
                }
                return _translate;
            }
        }

        /// <summary>
        /// The language with this ID, or null when there is none.
        /// </summary>
        public static Language GetID(Sige3Database db, long id)
        {
            Language l = new Language(db);
            if (!l.Select(id)) return null;
            return l;
        }
    }
}
