/*
 * Maps a web menu row, which holds only a name plus the bookkeeping fields, to and from the
 * database through overrides of DBEntityBase. Insert sends four values and update adds ID as a
 * fifth. InitFromReader reads six columns by ordinal. FillProperties and FillTypes describe the
 * four written columns in the same order. tblWebMenuList<T> offers a single loader with no
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Modelo do tblWebMenuEntity
    /// </summary>
    [Serializable]
    public abstract partial class tblWebMenu : DBEntityBase<Sige3Database>
    {
        #region Declarations

        /// <summary>
        /// Backing field shared by ID and WebMenuID.
        /// </summary>
        private long _ID = 0;
        private string _Name = "";
        private long _USR = 0;
        private long _PC = 0;
        /// <summary>
        /// Placeholder until read from column 3. It is not part of any parameter list.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Deleteds _deleted = Deleteds.NotDeleted;

        #endregion

        #region Constructor

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public tblWebMenu(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region Public Properties
        public override long ID { get { return _ID; } set { _ID = value; } }
        public long WebMenuID { get { return _ID; } set { _ID = value; } }
        public virtual string Name { get { return _Name; } set { _Name = value; } }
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
            // Order is deleted, Name, PC, USR. PC and USR come from Database, not from the fields.
            Parameters.Add(deleted);
            Parameters.Add(_Name);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// The insert values followed by ID as the last value.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(deleted);
            Parameters.Add(_Name);
            Parameters.Add(Database.GetPC());
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Preenche as propriedades do objeto com o resultado de uma query a base de dados
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Six ordinals: deleted 0, Name 1, PC 2, UPD 3, USR 4, ID 5.
            _deleted = (Deleteds)dr.GetInt32(0);
            _Name = dr.GetString(1);
            _PC = dr.GetInt64(2);
            _UPD = dr.GetDateTime(3);
            _USR = dr.GetInt64(4);
            _ID = dr.GetInt64(5);

            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Name");
            propriedades.Add("PC");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Positions match FillProperties: deleted int, Name String, PC long, USR long.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(String));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        #endregion
    }
    #region Generic List
    [Serializable]
    public abstract class tblWebMenuList<T> : DBEntityListBase<T, Sige3Database> where T : tblWebMenu
    {
        public tblWebMenuList(Sige3Database Database)
            : base(Database)
        { }


        /// <summary>
        /// Passes only the query name to LoadFromSP.
        /// </summary>
        public void SelectRowAll1()
        {
            LoadFromSP("tblWebMenu_clist_SelectRowAll1");
        }

    }
    #endregion
}
