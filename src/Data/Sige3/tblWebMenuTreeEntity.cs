/*
 * Maps a web menu tree node to and from the database through overrides of DBEntityBase. The node
 * points to a menu item and to a parent node through ParentID. Insert sends five values and update
 * adds ID last. InitFromReader reads seven columns by ordinal. tblWebMenuTreeList<T> loads nodes
 * by item, by parent, or all at once.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Modelo do tblWebMenuTreeEntity
    /// </summary>
    [Serializable]
    public abstract partial class tblWebMenuTree : DBEntityBase<Sige3Database>
    {
        #region Declarations

        private long _ID = 0;
        private long _refWebMenuItem = 0;
        /// <summary>
        /// Parent node id; it stays 0 when not set or read.
        /// </summary>
        private long _ParentID = 0;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        private long _PC = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;

        #endregion

        #region Constructor

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public tblWebMenuTree(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region Public Properties
        public override long ID { get { return _ID; } set { _ID = value; } }
        public long WebMenuTreeID { get { return _ID; } set { _ID = value; } }
        public virtual long refWebMenuItem { get { return _refWebMenuItem; } set { _refWebMenuItem = value; } }
        /// <summary>
        /// Plain long; nothing here checks that the parent is a different node from this one.
        /// </summary>
        public virtual long ParentID { get { return _ParentID; } set { _ParentID = value; } }
        public virtual DateTime UPD { get { return _UPD; } set { _UPD = value; } }
        public virtual long USR { get { return _USR; } set { _USR = value; } }
        public virtual long PC { get { return _PC; } set { _PC = value; } }
        public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
        #endregion

        #region	Private Methods

        /// <summary>
        /// Preenche os parâmetros de uma query
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Order is deleted, ParentID, PC, refWebMenuItem, USR. ParentID sorts before PC
            // because "pa" comes before "pc".
            Parameters.Add(deleted);
            // ParentID and refWebMenuItem both go through SetReference.
            Parameters.Add(SetReference(_ParentID));
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refWebMenuItem));
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// The insert values followed by ID as the last value.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(deleted);
            Parameters.Add(SetReference(_ParentID));
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(_refWebMenuItem));
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Preenche as propriedades do objeto com o resultado de uma query a base de dados
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Seven ordinals: deleted 0, ParentID 1, PC 2, refWebMenuItem 3, UPD 4, USR 5, ID 6.
            _deleted = (Deleteds)dr.GetInt32(0);
            _ParentID = dr.GetInt64(1);
            _PC = dr.GetInt64(2);
            _refWebMenuItem = dr.GetInt64(3);
            _UPD = dr.GetDateTime(4);
            _USR = dr.GetInt64(5);
            _ID = dr.GetInt64(6);

            return true;
        }

        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("ParentID");
            propriedades.Add("PC");
            propriedades.Add("refWebMenuItem");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Types by position: deleted int, then long for ParentID, PC, refWebMenuItem and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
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
    public abstract class tblWebMenuTreeList<T> : DBEntityListBase<T, Sige3Database> where T : tblWebMenuTree
    {
        public tblWebMenuTreeList(Sige3Database Database)
            : base(Database)
        { }


        public void SelectByrefWebMenuItem(long refWebMenuItem)
        {
            LoadFromSP("tblWebMenuTree_SelectByrefWebMenuItem", refWebMenuItem);
        }

        /// <summary>
        /// Both this method and SelectRowByParentID take a parent id. They differ only in the query
        /// name sent to LoadFromSP.
        /// </summary>
        public void SelectByParentID(long ParentID)
        {
            LoadFromSP("tblWebMenuTree_SelectByParentID", ParentID);
        }

        public void SelectRowAll1()
        {
            // Only the query name is passed.
            LoadFromSP("tblWebMenuTree_clist_SelectRowAll1");
        }

        public void SelectRowByParentID(long ParentID)
        {
            LoadFromSP("tblWebMenuTree_clist_SelectRowByParentID", ParentID);
        }

    }
    #endregion
}
