/*
 * Collection of operator-posto link rows, loaded by operator or by posto. It can replace an
 * operator's assignments and can turn its rows into a list of live postos. Update relies on the
 * list already holding the operator's current rows, because it deletes those before inserting the
 * new ones.
 */
using QuabeLor.Data;
using QuabeLor.Business.Config;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using System.Collections.Generic;
using QuabeLor.Forms;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Config.Operadores.Postos
{
	public class OperadorPostoList : QuabeLor.Data.Sige3.corOperadorPostoList<OperadorPosto>
	{
		public OperadorPostoList(QuabeLor.Data.Sige3.Sige3Database db)
		:base(db)
		{
		}

		protected override OperadorPosto CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
		{
			return new OperadorPosto(database);
		}

		public new List<object> AsGeneric
		{
			get { return GetAsGeneric();}
		}
		
		private List<object> GetAsGeneric()
		{
			List<object> result = new List<object>();
			for (int i = 0; i < this.Count; i++)
				result.Add(this[i]);
			return result;
		}

		public PostoList AsPostoList
		{
			get
			{
				// Loads each posto by ID in its own query and keeps only those found and not
				// marked deleted, so assignments to deleted postos are left out.
				PostoList list = new PostoList(Database);
				Posto p;
				for (int i = 0; i < this.Count; i++)
				{
					p = new Posto(Database);
					if (p.Select(this[i].refPosto) && p.deleted == Deleteds.NotDeleted) list.Add(p);
				}
				return list;
			}
		}

		public OperadorPostoList Clone()
		{
			return (OperadorPostoList) this.MemberwiseClone();
		}
		
		public bool Contains(OperadorPosto item)
		{
			return IndexOf(item) != -1;
		}

		public void Update(Operador operador, PostoList list)
		{
			// Deletes every row now in this list. Then, for each posto, it creates a row with
			// InsertTemp, sets operator, posto and deleted, and saves it with Update. For example,
			// rows for postos 1 and 2 given postos 2 and 3 end as new rows for 2 and 3.
			DeleteAll();
			OperadorPosto temp;
			for (int i = 0; i < list.Count; i++)
			{
				temp = new OperadorPosto(Database);
				temp.InsertTemp();
				temp.Operador = operador;
				temp.Posto = list[i];
				temp.deleted = Deleteds.NotDeleted;
				temp.Update();
			}
		}

		public void DeleteAll()
		{
			// Deletes each row in the database before emptying the in-memory list.
			for (int i = 0; i < this.Count; i++) this[i].Delete();
			this.Clear();
		}

		public void SelectByOperador(Operador operador)
		{
			// Clears first, so a null operator leaves the list empty rather than holding earlier
			// rows.
			Clear();
			if (operador == null) return;
			SelectRowByOperador(operador.OperadorID);
		}

		public void SelectByPosto(Posto posto)
		{
			Clear();
			if (posto == null) return;
			SelectRowByPosto(posto.PostoID);
		}
		
		public int IndexOfID(long ID)
		{
			int res = -1;
			for (int i = 0; i < this.Count && res == -1 ; i++)
				if (this[i].ID == ID) res = i;
			return res;
		}
		
		
		public int IndexOf(OperadorPosto item)
		{
			if (item == null) return -1;
			return IndexOfID(item.ID);
		}
		
		
		public static OperadorPostoList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
		{
			OperadorPostoList list = new OperadorPostoList(db);
			list.SelectAll();
			return list;
		}
		
		public static OperadorPostoList SelectByOperador(QuabeLor.Data.Sige3.Sige3Database db, Operador operador)
		{
			OperadorPostoList list = new OperadorPostoList(db);
			list.SelectByOperador(operador);
			return list;
		}
		
		public static OperadorPostoList SelectByPosto(QuabeLor.Data.Sige3.Sige3Database db, Posto posto)
		{
			OperadorPostoList list = new OperadorPostoList(db);
			list.SelectByPosto(posto);
			return list;
		}
		
	
	
	
	}
}
