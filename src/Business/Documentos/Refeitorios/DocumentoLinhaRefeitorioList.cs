/*
 * List of refectory rows attached to a document line, with lookups by ID and a two-step way to
 * attach refectories to a line. AddRefeitorio queues unsaved items with no line reference. Once
 * the line has its ID, InsertAll stamps that ID on every queued item and inserts it. Static
 * helpers build and load a list in one call, and ItemType and Pages serve generic and web-list
 * consumers.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Business;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

using QuabeLor.Business.Documentos.Linhas.Refeitorios;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;


namespace QuabeLor.Business.Documentos.Refeitorios
{
	public class DocumentoLinhaRefeitorioList : tblDocumentoLinhaRefeitorioList<DocumentoLinhaRefeitorio>, ItblDocumentoLinhaRefeitorioList
	{
		/// <summary>
		/// Backing value for Pages. This list only stores it.
		/// </summary>
		private int _Pages;

		public DocumentoLinhaRefeitorioList(Sige3Database db) :
			base(db)
		{
		}

		protected override DocumentoLinhaRefeitorio CreateItem(Sige3Database database)
		{
			return new DocumentoLinhaRefeitorio(database);
		}

		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}
		/// <summary>
		/// Builds a new List&lt;object&gt; on every access, so changes to it do not affect this
		/// list.
		/// </summary>
		private List<object> GetAsGeneric()
		{
			List<object> l = new List<object>();
			for (int i = 0; i < this.Count; i++)
				l.Add(this[i]);
			return l;
		}

		public DocumentoLinhaRefeitorioList Clone()
		{
			return (DocumentoLinhaRefeitorioList)this.MemberwiseClone();
		}

		public bool Contains(DocumentoLinhaRefeitorio item)
		{
			if (IndexOf(item) == -1)
				return false;
			else
				return true;
		}
		/// <summary>
		/// A null line returns at once and leaves the current contents unchanged. Unlike the
		/// receipt lists, nothing is cleared here.
		/// </summary>
		public void SelectByDocumentoLinha(DocumentoLinha linha)
		{
			if (linha == null)
				return;


			SelectRowByDocumentoLinha(linha.ID);
		}
		/// <summary>
		/// Linear scan that stops at the first matching ID. Returns -1 when nothing matches.
		/// </summary>
		public int IndexOfID(long ID)
		{
			int iRet = -1;
			for (int i = 0; i < this.Count && iRet == -1; i++)
				if (this[i].ID == ID)
					iRet = i;
			return iRet;
		}
		public int IndexOf(DocumentoLinhaRefeitorio item)
		{
			if (item == null)
				return -1;
			return IndexOfID(item.ID);
		}

		public static DocumentoLinhaRefeitorioList SelectAll(Sige3Database db)
		{
			DocumentoLinhaRefeitorioList list = new DocumentoLinhaRefeitorioList(db);
			list.SelectAll();
			return list;
		}
        public static DocumentoLinhaRefeitorioList SelectByDocumentoLinha(Sige3Database db, DocumentoLinha linha)
        {
            DocumentoLinhaRefeitorioList list = new DocumentoLinhaRefeitorioList(db);
            list.SelectByDocumentoLinha(linha);
            return list;
        }

		/// <summary>
		/// Adds an unsaved item in memory with refDocumentoLinha 0. Only InsertAll writes it, so
		/// InsertAll must run after the line has an ID.
		/// </summary>
		internal void AddRefeitorio(DocumentoLinha linha, Refeitorio refeitorio)
		{
			DocumentoLinhaRefeitorio item = new DocumentoLinhaRefeitorio(Sige3AppBase.Database);
			item.refDocumentoLinha = 0;
			item.refRefeitorio = refeitorio.ID;
			this.Add(item);
		}

		/// <summary>
		/// Gives each queued item the line's ID before inserting it, so the inserted rows point at
		/// that line.
		/// </summary>
		internal void InsertAll(DocumentoLinha linha)
		{
			foreach (DocumentoLinhaRefeitorio item in this)
			{
				item.refDocumentoLinha = linha.ID;
				item.Insert();
			}
		}


		/// <summary>
		/// Hides the inherited Contains(long) and checks by ID through IndexOfID.
		/// </summary>
		public new bool Contains(long ID)
		{
			return IndexOfID(ID) >= 0;
		}


        #region IDBEntityListBase

        public string ItemTypeName
        {
            get { return ItemType.Name; }
        }
        public System.Type ItemType
        {
            get { return typeof(DocumentoLinhaRefeitorio); }
        }


        #endregion
        #region IWebList

        public int Pages
        {
            get { return _Pages; }
            set { _Pages = value; }
        }

        #endregion

    }

}
