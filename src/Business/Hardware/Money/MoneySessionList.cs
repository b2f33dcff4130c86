/*
 * Holds money sessions in memory, loaded by document or by user. Each Select method clears the
 * list and stays empty for a null argument; otherwise it passes the argument's ID to the base row
 * query. Lookups match by ID. GetByUser builds a new list on the application-wide database.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Business.Hardware.Money
{
	public class MoneySessionList : QuabeLor.Data.Sige3.tblMoneySessionList<MoneySession>
	{
		#region ----------------------------------- C O N S T R U T O R E S ----------------------------------

		public MoneySessionList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

		protected override MoneySession CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
		{
			return new MoneySession(database);
		}

		#endregion ----------------------------------- C O N S T R U T O R E S ----------------------------------
		
		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}

		private List<object> GetAsGeneric()
		{	
			List<object> list = new List<object>();
            
            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);

            return list;
		}

		/// <summary>
		/// Shallow copy: the clone shares this list's fields and session objects.
		/// </summary>
		public new MoneySessionList Clone()
		{
			return (MoneySessionList)this.MemberwiseClone();
		}

		public bool Contains(MoneySession item)
		{
			return (this.IndexOf(item) != -1);
		}

		#region  ------------------------ Selecçoes

		// --------------------------------- SELECT BY DOCUMENTO --------------------------------

		public void SelectByDocumento(QuabeLor.Business.Documentos.Documento doc)
		{
			// Clearing first means a null document gives an empty list, not stale rows.
			this.Clear();

			if (doc == null) return;

			SelectRowByDocumento(doc.DocumentoID);
		}

		// --------------------------------- SELECT BY UTILIZADOR --------------------------------

		public void SelectByUtilizador(QuabeLor.Business.Utilizadores.Utilizador ut)
		{
			this.Clear();

			if (ut == null) return;

			SelectRowByUtilizador(ut.ID);
		}
		#endregion 

		#region  ------------------------ Indices de Pesquisa

		public int IndexOfID(long ID)
		{
			int index = -1;

			// Stops at the first match, so with duplicate IDs the lowest index is returned; -1 if
			// none match.
			for (int i = 0; i < this.Count && index == -1; i++)
				if (this[i].ID == ID)
					index = i;

			return index;
		}

		/// <summary>
		/// Compares by ID, so a separate object with the same ID is found; null gives -1.
		/// </summary>
		public int IndexOf(MoneySession item)
		{
			if (item == null) return -1;

			return IndexOfID(item.ID);
		}
		#endregion 

        public static MoneySessionList GetByUser(QuabeLor.Business.Utilizadores.Utilizador p)
        {
            MoneySessionList sessions = new MoneySessionList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            
            // Unlike SelectByUtilizador there is no null check, so p must not be null because p.ID
            // is read directly.
            sessions.SelectRowByUtilizador(p.ID);
            
            return sessions;
        }
	}
}
