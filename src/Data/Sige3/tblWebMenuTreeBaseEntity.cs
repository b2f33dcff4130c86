/*
 * Maps a row that links a web menu to a web menu tree node, to and from the database through
 * overrides of DBEntityBase. The row holds two references plus the bookkeeping fields. Insert
 * sends five values and update adds ID last. InitFromReader reads seven columns by ordinal.
 * tblWebMenuTreeBaseList<T> loads rows by either reference through LoadFromSP.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Modelo do tblWebMenuTreeBaseEntity
    /// </summary>
    [Serializable]
    public abstract partial class tblWebMenuTreeBase : DBEntityBase<Sige3Database>
    {
        #region Declarations

        private long _ID = 0;
        /// <summary>
        /// Reference to a tree node row; 0 until set or read.
        /// </summary>
        private long _refWebMenuTreeID = 0;
        /// <summary>
        /// Reference to a menu row; 0 until set or read.
        /// </summary>
        private long _refWebMenuID = 0;
        private long _USR = 0;
        private long _PC = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Deleteds _deleted = Deleteds.NotDeleted;

        #endregion

        #region Constructor

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public tblWebMenuTreeBase(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region Public Properties
        public override long ID { get { return _ID; } set { _ID = value; } }
        /// <summary>
        /// Alias of ID over the same field.
        /// </summary>
        public long WebMenuTreeBaseID { get { return _ID; } set { _ID = value; } }
        public virtual long refWebMenuTreeID { get { return _refWebMenuTreeID; } set { _refWebMenuTreeID = value; } }
        public virtual long refWebMenuID { get { return _refWebMenuID; } set { _refWebMenuID = value; } }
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
            // Order is deleted, PC, refWebMenuID, refWebMenuTreeID, USR. FillProperties and
            // FillTypes must keep the same positions.
            Parameters.Add(deleted);
            Parameters.Add(Database.GetPC());
            // Both references go through SetReference before being added.
            Parameters.Add(SetReference(_refWebMenuID));
            Parameters.Add(SetReference(_refWebMenuTreeID));
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// The same five values as the insert, then ID as the sixth.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(deleted);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refWebMenuID));
            Parameters.Add(SetReference(_refWebMenuTreeID));
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Preenche as propriedades do objeto com o resultado de uma query a base de dados
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Seven ordinals: the written columns in their order with UPD at 4, then USR at 5 and
            // ID at 6.
            _deleted = (Deleteds)dr.GetInt32(0);
            _PC = dr.GetInt64(1);
            _refWebMenuID = dr.GetInt64(2);
            _refWebMenuTreeID = dr.GetInt64(3);
            _UPD = dr.GetDateTime(4);
            _USR = dr.GetInt64(5);
            _ID = dr.GetInt64(6);

            return true;
        }

        /// <summary>
        /// Names of the five written columns, leaving out ID and UPD.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refWebMenuID");
            propriedades.Add("refWebMenuTreeID");
            propriedades.Add("USR");
        }

        protected override void FillTypes(List<Type> tipos)
        {
            // deleted is listed as int; the four slots after it are long.
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }

        #endregion
    }
    #region Generic List
    [Serializable]
    public abstract class tblWebMenuTreeBaseList<T> : DBEntityListBase<T, Sige3Database> where T : tblWebMenuTreeBase
    {
        public tblWebMenuTreeBaseList(Sige3Database Database)
            : base(Database)
        { }


        /// <summary>
        /// Passes the tree node reference as the only argument.
        /// </summary>
        public void SelectByrefWebMenuTreeID(long refWebMenuTreeID)
        {
            LoadFromSP("tblWebMenuTreeBase_SelectByrefWebMenuTreeID", refWebMenuTreeID);
        }

        public void SelectByrefWebMenuID(long refWebMenuID)
        {
            LoadFromSP("tblWebMenuTreeBase_SelectByrefWebMenuID", refWebMenuID);
        }

        /// <summary>
        /// Uses a separate _clist_ query from SelectByrefWebMenuID but passes the same kind of
        /// single id.
        /// </summary>
        public void SelectByWebMenuID(long WebMenuID)
        {
            LoadFromSP("tblWebMenuTreeBase_clist_SelectByWebMenuID", WebMenuID);
        }

        public void SelectByWebMenuTreeID(long WebMenuTreeID)
        {
            LoadFromSP("tblWebMenuTreeBase_clist_SelectByWebMenuTreeID", WebMenuTreeID);
        }

        public void SelectRowAll1()
        {
            LoadFromSP("tblWebMenuTreeBase_clist_SelectRowAll1");
        }

    }
    #endregion
}
