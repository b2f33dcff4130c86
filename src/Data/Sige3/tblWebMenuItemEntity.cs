/*
 * Maps a web menu item row, a name and a Url, to and from the database through overrides of
 * DBEntityBase. The write methods send five values, with ID added on update. InitFromReader reads
 * seven columns by ordinal. FillProperties and FillTypes list the five written columns in insert
 * order. tblWebMenuItemList<T> provides one loader with no arguments.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Modelo do tblWebMenuItemEntity
    /// </summary>
    [Serializable]
    public abstract partial class tblWebMenuItem : DBEntityBase<Sige3Database>
    {
        #region Declarations

        /// <summary>
        /// Backing field shared by ID and MenuItemID.
        /// </summary>
        private long _ID = 0;
        private string _Nome = "";
        private string _Url = "";
        private long _USR = 0;
        private long _PC = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Deleteds _deleted = Deleteds.NotDeleted;

        #endregion

        #region Constructor

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public tblWebMenuItem(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region Public Properties
        public override long ID { get { return _ID; } set { _ID = value; } }
        /// <summary>
        /// Alias of ID; the same field backs both.
        /// </summary>
        public long MenuItemID { get { return _ID; } set { _ID = value; } }
        public virtual string Nome { get { return _Nome; } set { _Nome = value; } }
        public virtual string Url { get { return _Url; } set { _Url = value; } }
        public virtual long USR { get { return _USR; } set { _USR = value; } }
        public virtual long PC { get { return _PC; } set { _PC = value; } }
        public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
        public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
        #endregion

        #region	Private Methods

        /// <summary>
        /// Preenche os parâmetros de uma query
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Order is deleted, Nome, PC, Url, USR. Url sits between PC and USR, and the names and
            // types lists follow the same sequence.
            Parameters.Add(deleted);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            // _Url is taken from the field, while the PC and USR slots around it come from
            // Database.
            Parameters.Add(_Url);
            Parameters.Add(Database.GetUSR());
        }

        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(deleted);
            Parameters.Add(_Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(_Url);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Preenche as propriedades do objeto com o resultado de uma query a base de dados
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Unlike the other tables here, ID is read early, at ordinal 1. That is where the name
            // MenuItemID sorts, between deleted and Nome. Url is at 5, after UPD and before USR.
            _deleted = (Deleteds)dr.GetInt32(0);
            _ID = dr.GetInt64(1);
            _Nome = dr.GetString(2);
            _PC = dr.GetInt64(3);
            _UPD = dr.GetDateTime(4);
            _Url = dr.GetString(5);
            _USR = dr.GetInt64(6);

            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("Url");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Five types by position: int, String, long, String, long.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(String));
            tipos.Add(typeof(long));
            tipos.Add(typeof(String));
            tipos.Add(typeof(long));
        }

        #endregion
    }
    #region Generic List
    [Serializable]
    public abstract class tblWebMenuItemList<T> : DBEntityListBase<T, Sige3Database> where T : tblWebMenuItem
    {
        public tblWebMenuItemList(Sige3Database Database)
            : base(Database)
        { }


        /// <summary>
        /// Only the query name is passed.
        /// </summary>
        public void SelectRowAll1()
        {
            LoadFromSP("tblWebMenuItem_clist_SelectRowAll1");
        }

    }
    #endregion
}
