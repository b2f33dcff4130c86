/*
 * Loads and searches lists of banks. Each static helper builds a fresh list on the application
 * database, selects every row and searches it in memory. SelectByNome instead searches a list
 * already loaded.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Produtos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos
{
	public class BancoList : tblBancoList<Banco>
	{
		// CONSTRUCTORS
		public BancoList(Sige3Database db)
			: base(db)
		{ }

		// ABSTRACT METHODS IMPLEMENTATION
		protected override Banco CreateItem(Sige3Database database)
		{
			return new Banco(database);
		}

		public static BancoList GetAll()
		{
            BancoList list = new BancoList(Sige3AppBase.Database);
			list.SelectAll();
			return list;
		}

		
        /// <summary>
        /// Compares lowercased names, so "Caixa" and "CAIXA" match. It returns the first match, or
        /// null when there is none.
        /// </summary>
        public static Banco GetBancoByNome(string nome)
        {
            return GetAll().Find(delegate(Banco p) { return p.Nome.ToLower().Equals(nome.ToLower()); });
        }

        /// <summary>
        /// Reads the whole table for one ID and returns null when no bank has it.
        /// </summary>
        public static Banco GetById(long ID)
        {
            return GetAll().Find(delegate(Banco p) { return p.ID == ID; });
        }
       
        /// <summary>
        /// Exact, case-sensitive comparison, and only over rows already in this list.
        /// </summary>
        public Banco SelectByNome(string nome)
        {
            return this.Find(delegate(Banco p) { return p.Nome == nome; });
        }
    }
}
