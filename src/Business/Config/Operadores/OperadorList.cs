/*
 * Typed collection of Operador rows with static loaders against the global application database
 * and lookups by linked user. SelectAllRemoveMaster loads every operator and then strips out the
 * built-in ones.
 */
using QuabeLor.Data;
using QuabeLor.Forms;
using QuabeLor.Sige3.Business;
using QuabeLor.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Applications;
using QuabeLor;
using QuabeLor.Business.Config;
using QuabeLor.Business.Utilizadores;
using System.Collections.Generic;

namespace QuabeLor.Business.Config.Operadores
{
	public class OperadorList : QuabeLor.Data.Sige3.corOperadorList<Operador>
	{
		public OperadorList(Sige3Database db)
		:base(db)
		{
		}

		protected override Operador CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
		{
			return new Operador(database);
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

		public void SelectDefault()
		{
			SelectRowDefault();

		}

		/// <summary>
		/// Returns the index of the first operator linked to ut, or -1 when there is none or ut is
		/// null.
		/// </summary>
		public int IndexOfUtilizador(Utilizador ut)
		{
			if (ut == null) return -1;
			int res = -1;
			for (int i = 0; i < this.Count && res == -1; i++)
				if (this[i].refUtilizador ==  ut.UtilizadorID ) res = i;
			return res;
		}
		
		/// <summary>
		/// Queries ut's own Database, not the global one; ut must be non-null because its Database
		/// is read before any check.
		/// </summary>
		public static bool IsUtilizador(Utilizador ut)
		{
			OperadorList list = new OperadorList(ut.Database);
			list.SelectAll();
			return list.IndexOfUtilizador(ut) > -1;
		}
		
		public static OperadorList GetAll()
		{
			OperadorList list = new OperadorList(Sige3AppBase.Database);
			list.SelectAll();
			return list;
		}

		public static OperadorList GetAllRemoveMaster()
		{
			OperadorList list = new OperadorList(Sige3AppBase.Database);
			list.SelectAllRemoveMaster();

			return list;
		}

		/// <summary>
		/// Resolves the admin and QuabeLor operators from the default rows before the full load. It
		/// then removes those two by ID, plus every row flagged OperadorAdmin or OperadorGeral, and
		/// skips the ID removal for any lookup that returned null.
		/// </summary>
		public void SelectAllRemoveMaster()
		{
			Operador opa = Operador.GetAdmin(Sige3AppBase.Database);
			Operador opm = Operador.GetQuabeLor(Sige3AppBase.Database);

			SelectAll();

			if (opm != null) Remove(this.Find(p => p.ID == opm.ID));
			if (opa != null) Remove(this.Find(p => p.ID == opa.ID));
			RemoveAll(p => p.OperadorAdmin || p.OperadorGeral);
		}
	
	}
}
