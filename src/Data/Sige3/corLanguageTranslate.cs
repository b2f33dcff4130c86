/*
 * Moves one translation row between the object and Sige3Database through the DBEntityBase
 * overrides. The row holds the refLanguage and refLanguageKey references, a Txt string and an
 * Int32 Confirmada. Insert and update parameters, property names and types all follow alphabetical
 * column order, and update adds ID at the end. The reader uses the same order but also takes ID at
 * column 2 and UPD at column 7.
 */
using System;
using System.Collections.Generic;
using System.Text;


using QuabeLor;


using QuabeLor.Data.Sige3;










namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class corLanguageTranslate : DBEntityBase<Sige3Database> 
    {

        /// <summary>
        /// Shared by ID and LanguageTranslateID, so the two properties always agree.
        /// </summary>
        private System.Int64 _ID = 0;
        private QuabeLor.Data.Deleteds _deleted = QuabeLor.Data.Deleteds.NotDeleted;
        private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
        private System.Int64 _USR = 0;
        private System.Int64 _PC = 0;
        private System.Int64 _refLanguage = 0;
        /// <summary>
        /// Both references are saved through SetReference, and corLanguageTranslateList has a
        /// filter for each of them.
        /// </summary>
        private System.Int64 _refLanguageKey = 0;
        private string _Txt = "";
        /// <summary>
        /// Plain Int32 that defaults to 0; nothing here limits it to particular values.
        /// </summary>
        private System.Int32 _Confirmada = 0;

        //Construtor
        public corLanguageTranslate(Sige3Database Database) : base(Database){}
    
        //Propriedades de Acesso
        public override System.Int64 ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public System.Int64 LanguageTranslateID
        {
            get { return _ID; }
            set { _ID = value; }
        }



        public override QuabeLor.Data.Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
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






        public virtual System.Int32 Confirmada
        {
            get { return _Confirmada; }
            set { _Confirmada = value; }
        }






        #region Data Access Methods

        //Métodos Abstractos Básicos
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Seven values in alphabetical column order, from Confirmada at index 0 to the user
            // value at index 6.
            Parameters.Add(_Confirmada);
            Parameters.Add((int)deleted);
            // PC and USR are taken from Database at save time, so the _PC and _USR fields only
            // show what was read.
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refLanguage));
            Parameters.Add(SetReference(_refLanguageKey));
            Parameters.Add(_Txt);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(_Confirmada);
            Parameters.Add((int)deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refLanguage));
            Parameters.Add(SetReference(_refLanguageKey));
            Parameters.Add(_Txt);
            Parameters.Add(Database.GetUSR());
            // ID follows the seven insert values, at index 7.
            Parameters.Add(ID);
        }

        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Nine columns are read by ordinal. ID at 2 and UPD at 7 sit between the saved
            // columns, so PC is parameter 2 but column 3.
            _Confirmada = dr.GetInt32(0);
            _deleted = (QuabeLor.Data.Deleteds)dr.GetInt32(1);
            _ID = dr.GetInt64(2);
            _PC = dr.GetInt64(3);
            _refLanguage = dr.GetInt64(4);
            _refLanguageKey = dr.GetInt64(5);
            _Txt = dr.GetString(6);
            _UPD = dr.GetDateTime(7);
            _USR = dr.GetInt64(8);
            // Always returns true.
            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            // Same seven names, in the same order as the insert parameters and FillTypes.
            propriedades.Add("Confirmada");
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refLanguage");
            propriedades.Add("refLanguageKey");
            propriedades.Add("Txt");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<System.Type> tipos)
        {
            // deleted is declared Int32 at index 1 to match the cast applied when saving.
            tipos.Add(typeof(System.Int32));
            tipos.Add(typeof(System.Int32));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.Int64));
        }

        #endregion

    }
}
