/*
 * Holds one translation row together with a Chave string and fills it from a reader through
 * DBEBase. Unlike the other entity classes it has no ID, deleted or UPD and overrides no parameter
 * methods. It only reads columns and describes its property names and types.
 */
using System;
using System.Collections.Generic;
using System.Text;


using QuabeLor;


using QuabeLor.Data.Sige3;








namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Derives from DBEBase rather than DBEntityBase; corLanguageTranslateKeyList loads it through
    /// DBViewBase.
    /// </summary>
    [Serializable()]
    public abstract class corLanguageTranslateKey : DBEBase<Sige3Database> 
    {

        private System.Int32 _Confirmada = 0;
        private System.Int64 _LanguageTranslateID = 0;
        private System.Int64 _refLanguage = 0;
        private System.Int64 _refLanguageKey = 0;
        private string _Txt = "";
        private string _Chave = "";

        //Construtor
        public corLanguageTranslateKey(Sige3Database Database) : base(Database){}
    
        //Propriedades de Acesso
        public virtual System.Int32 Confirmada
        {
            get { return _Confirmada; }
            set { _Confirmada = value; }
        }






        public virtual System.Int64 LanguageTranslateID
        {
            get { return _LanguageTranslateID; }
            set { _LanguageTranslateID = value; }
        }






        public virtual System.Int64 refLanguage
        {
            get { return _refLanguage; }
            set { _refLanguage = value; }
        }






        public virtual System.Int64 refLanguageKey
        {
            get { return _refLanguageKey; }
            set { _refLanguageKey = value; }
        }






        public virtual string Txt
        {
            get { return _Txt; }
            set { _Txt = value; }
        }






        public virtual string Chave
        {
            get { return _Chave; }
            set { _Chave = value; }
        }






        #region Data Access Methods

        //Métodos Abstractos Básicos
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Six columns are read by ordinal, with Chave last at column 5, so the result set must
            // keep this order.
            _Confirmada = dr.GetInt32(0);
            _LanguageTranslateID = dr.GetInt64(1);
            _refLanguage = dr.GetInt64(2);
            _refLanguageKey = dr.GetInt64(3);
            _Txt = dr.GetString(4);
            _Chave = dr.GetString(5);
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            // The names are alphabetical, so Chave comes first even though the reader takes it
            // last; FillTypes must follow this list, not the reader order.
            propriedades.Add("Chave");
            propriedades.Add("Confirmada");
            propriedades.Add("LanguageTranslateID");
            propriedades.Add("refLanguage");
            propriedades.Add("refLanguageKey");
            propriedades.Add("Txt");
        }

        protected override void FillTypes(List<System.Type> tipos)
        {
            // String for Chave at index 0 and String for Txt at index 5, pairing with the names by
            // index.
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.Int32));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.String));
        }

        #endregion

    }
}
