/*
 * Models web menus as a tree. A WebMenu owns WebMenuTreeBase link rows, each link points to a root
 * WebMenuTree node, nodes hang under parents by ParentID, and each node refers to one WebMenuItem.
 * Every navigation property is loaded on first read and cached in a field, and its setter replaces
 * the cache. The list classes hide the base SelectAll and related selects with versions that Clear
 * first, so repeated loads do not pile up rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Web.Menu
{
    public class WebMenu : tblWebMenu
    {
        public WebMenu( Sige3Database db ) : base( db )
		{
            Init();
        }

        /// <summary>
        /// Cache for AllItens, built once from Itens.
        /// </summary>
        WebMenuTreeList _AllItens;
        public WebMenuTreeList AllItens
        {
            get
            {
                return GetAllItems();
            }
            set
            {
                _AllItens = value;
            }
        }
        /// <summary>
        /// Flattens the menu in pre-order: each root, then all its descendants. For root A with
        /// children B (which holds C) and D, the list is A, B, C, D.
        /// </summary>
        private WebMenuTreeList GetAllItems()
        {
            if (_AllItens != null) return _AllItens;

            _AllItens = new WebMenuTreeList(Database);

            for (int i = 0; i < Itens.Count; i++)
            {
                _AllItens.Add(Itens[i]);
                _AllItens.AddRange(Itens[i].AllChilds);
            }

            return _AllItens;
        }
        
        WebMenuTreeList _Itens;
        public WebMenuTreeList Itens
        {
            get
            {
                return GetItens();
            }
            set
            {
                _Itens = value;
            }
        }

        WebMenuTreeBaseList _BaseItens;
        public WebMenuTreeBaseList BaseItens
        {
            get
            {
                return GetBaseItens();
            }
            set
            {
                _BaseItens = value;
            }
        }

        /// <summary>
        /// Loads the link rows for this WebMenuID on first read.
        /// </summary>
        private WebMenuTreeBaseList GetBaseItens()
        {
            if (_BaseItens != null) return _BaseItens;

            _BaseItens = new WebMenuTreeBaseList(Database);
            _BaseItens.SelectByWebMenuID(WebMenuID);

            return _BaseItens;
        }

        /// <summary>
        /// One root node per link row, resolved through each link's WebMenuTree.
        /// </summary>
        private WebMenuTreeList GetItens()
        {
            if (_Itens != null) return _Itens;

            _Itens = new WebMenuTreeList(Database);

            for (int i = 0; i < BaseItens.Count; i++)
            {
                _Itens.Add(BaseItens[i].WebMenuTree);
            }
            
            return _Itens;
        }

        /// <summary>
        /// Defaults for a new record: not deleted, current timestamp, zero user and PC.
        /// </summary>
        void Init()
        {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Shallow copy that shares all cached lists with the original.
        /// </summary>
        public WebMenu Clone()
        {
            return (WebMenu)MemberwiseClone();
        }
        /// <summary>
        /// Equality is by WebMenuID only.
        /// </summary>
        public bool Equals(WebMenu webMenu)
        {
            if (webMenu == null)
                return false;
            return (webMenu.WebMenuID == WebMenuID);
        }

        private void ClearPointers()
        {
        }

        public enum Errors
        {
            none,
        }

        public Errors Error;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            Errors err;
            switch ((err = error))
            {
            }
            return "";
        }

        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;

            return (NoError);
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return (NoError);
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new WebMenuList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
    }

    /// <summary>
    /// Link row that ties a WebMenu to one root WebMenuTree through refWebMenuTreeID.
    /// </summary>
    public class WebMenuTreeBase : tblWebMenuTreeBase
    {
        public WebMenuTreeBase(Sige3Database db)
            : base(db)
        {
            Init();
        }

        WebMenuTree _WebMenuTree;
        public WebMenuTree WebMenuTree
        {
            get
            {
                return GetWebMenuTree();
            }
            set
            {
                _WebMenuTree = value;
            }
        }

        /// <summary>
        /// Creates the node and selects it by refWebMenuTreeID. The object is cached whatever the
        /// select returns.
        /// </summary>
        private WebMenuTree GetWebMenuTree()
        {
            if (_WebMenuTree != null) return _WebMenuTree;

            _WebMenuTree = new WebMenuTree(Database);
            _WebMenuTree.Select(refWebMenuTreeID);

            return _WebMenuTree;
        }

        /// <summary>
        /// Children of the linked root node, which loads that node's whole subtree on first call.
        /// </summary>
        public WebMenuTreeList GetSubItens()
        {
            return WebMenuTree.GetChilds();
        }

        void Init()
        {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public WebMenuTreeBase Clone()
        {
            return (WebMenuTreeBase)MemberwiseClone();
        }
        public bool Equals(WebMenuTreeBase webMenu)
        {
            if (webMenu == null)
                return false;
            return (webMenu.WebMenuTreeBaseID == WebMenuTreeBaseID);
        }

        /// <summary>
        /// Drops the cached node so the next read selects it again.
        /// </summary>
        private void ClearPointers()
        {
            _WebMenuTree = null;
        }

        public enum Errors
        {
            none,
        }

        public Errors Error;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            Errors err;
            switch ((err = error))
            {
            }
            return "";
        }

        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;

            return (NoError);
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return (NoError);
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new WebMenuTreeBaseList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
    }

    public class WebMenuTreeBaseList : tblWebMenuTreeBaseList<WebMenuTreeBase>
    {
        public WebMenuTreeBaseList(Sige3Database db)
            : base(db)
        {
        }

        protected override WebMenuTreeBase CreateItem(Sige3Database database)
        {
            return new WebMenuTreeBase(database);
        }

        /// <summary>
        /// Hides the base method with new, so the Clear happens only when called through a
        /// WebMenuTreeBaseList reference.
        /// </summary>
        public new void SelectAll()
        {
            Clear();
            base.SelectAll();
        }

        public new void SelectByWebMenuID(Int64 WebMenuID)
        {
            Clear();
            base.SelectByWebMenuID(WebMenuID);
        }
    }

    /// <summary>
    /// A menu item that a tree node refers to, with Nome used as its display name.
    /// </summary>
    public class WebMenuItem : tblWebMenuItem
    {
        public WebMenuItem(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Sets defaults for a new record: not deleted, current timestamp, zero user and PC.
        /// </summary>
        private void Init()
        {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public WebMenuItem Clone()
        {
            return (WebMenuItem)MemberwiseClone();
        }
        public bool Equals(WebMenuItem webMenu)
        {
            if (webMenu == null)
                return false;
            return (webMenu.MenuItemID == MenuItemID);
        }

        public enum Errors
        {
            none,
        }

        public Errors Error;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            Errors err;
            switch ((err = error))
            {
            }
            return "";
        }

        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;

            return (NoError);
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return (NoError);
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new WebMenuItemList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return Nome;
            }
        }
    }

    public class WebMenuItemList : tblWebMenuItemList<WebMenuItem>
    {
        public WebMenuItemList(Sige3Database db) : base( db )
		{
		}

        protected override WebMenuItem CreateItem(Sige3Database database)
		{
			return new WebMenuItem(database);
		}

        /// <summary>
        /// Clears first so that a repeated load replaces the items instead of appending to them.
        /// </summary>
        public new void SelectAll()
        {
            Clear();
            base.SelectAll();
        }
    }

    public class WebMenuList : tblWebMenuList<WebMenu>
    {
        public WebMenuList(Sige3Database db) : base( db )
		{
		}

        protected override WebMenu CreateItem(Sige3Database database)
		{
			return new WebMenu(database);
		}

        public new void SelectAll()
        {
            Clear();
            base.SelectAll();
        }
    }

    /// <summary>
    /// A menu node. Its children are the nodes whose parent ID equals this node's WebMenuTreeID.
    /// </summary>
    public class WebMenuTree : tblWebMenuTree
    {
        public WebMenuTree(Sige3Database db)
            : base(db)
        {
            Init();
        }

        WebMenuItem _MenuItem;
        public WebMenuItem MenuItem
        {
            get
            {
                return GetWebMenuItem();
            }
            set
            {
                _MenuItem = value;
            }
        }

        /// <summary>
        /// Selected by refWebMenuItem on first read and cached.
        /// </summary>
        private WebMenuItem GetWebMenuItem()
        {
            if (_MenuItem != null) return _MenuItem;

            _MenuItem = new WebMenuItem(Database);
            _MenuItem.Select(refWebMenuItem);

            return _MenuItem;
        }

        WebMenuTreeList _Childs;
        public WebMenuTreeList Childs
        {
            get
            {
                return GetChilds();
            }
            set
            {
                _Childs = value;
            }
        }

        WebMenuTreeList _AllChilds;
        public WebMenuTreeList AllChilds
        {
            get
            {
                return GetAllChilds();
            }
            set
            {
                _AllChilds = value;
            }
        }
        /// <summary>
        /// Pre-order flattening of the subtree below this node, not counting the node itself,
        /// cached per node. It builds on Sige3AppBase.Database rather than this object's Database.
        /// </summary>
        private WebMenuTreeList GetAllChilds()
        {
            if (_AllChilds != null) return _AllChilds;

            _AllChilds = new WebMenuTreeList(Sige3AppBase.Database);

            for (int i = 0; i < Childs.Count; i++)
            {
                _AllChilds.Add(Childs[i]);
                _AllChilds.AddRange(Childs[i].GetAllChilds());
            }

            return _AllChilds;
        }

        /// <summary>
        /// Loads the direct children, then calls GetChilds on each one, so the first call loads the
        /// whole subtree eagerly. It assumes the parent links form a tree, because each level
        /// recurses into the next.
        /// </summary>
        public WebMenuTreeList GetChilds()
        {
            if (_Childs != null) return _Childs;

            _Childs = new WebMenuTreeList(Sige3AppBase.Database);
            _Childs.SelectByParentID(WebMenuTreeID);

            for (int i = 0; i < _Childs.Count; i++)
            {
                _Childs[i].GetChilds();
            }
            
            return _Childs;
        }

        private void Init()
        {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public WebMenuTree Clone()
        {
            return (WebMenuTree)MemberwiseClone();
        }
        public bool Equals(WebMenuTree webMenu)
        {
            if (webMenu == null)
                return false;
            return (webMenu.WebMenuTreeID == WebMenuTreeID);
        }

        /// <summary>
        /// Resets all three caches so that the next reads go back to the database.
        /// </summary>
        private void ClearPointers()
        {
            _AllChilds = null;
            _Childs = null;
            _MenuItem = null;
        }

        public enum Errors
        {
            none,
        }

        public Errors Error;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            Errors err;
            switch ((err = error))
            {
            }
            return "";
        }

        public override bool NoError
        {
            get
            {
                return (Error == Errors.none);
            }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;

            return (NoError);
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return (NoError);
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new WebMenuTreeList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
    }

    public class WebMenuTreeList : tblWebMenuTreeList<WebMenuTree>
    {
        public WebMenuTreeList(Sige3Database db)
            : base(db)
        {
        }

        protected override WebMenuTree CreateItem(Sige3Database database)
        {
            return new WebMenuTree(database);
        }

        /// <summary>
        /// Clears before selecting by parent, so reuse does not mix children of different parents.
        /// </summary>
        public new void SelectByParentID(Int64 ParentID)
        {
            Clear();
            base.SelectRowByParentID(ParentID);
        }

        /// <summary>
        /// Clears, then loads through SelectRowAll1 rather than the base SelectAll.
        /// </summary>
        public new void SelectAll()
        {
            Clear();
            base.SelectRowAll1();
        }
    }
}
