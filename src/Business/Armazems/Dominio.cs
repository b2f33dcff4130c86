using System;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.Armazems
{
    public class Dominio : tblDominios
    {
        public enum Errors
        {
            none,
            NomeError,
        }
        /// <summary>
        /// Holds the result of the last CanUpdate call; it stays none until validation runs.
        /// </summary>
        Errors Error;

        public Dominio(Sige3Database db)
            : base(db) { }

        public static Dominio GetByID(long id)
        {
            var at = new Dominio(Sige3AppBase.Database);
            at.Select(id);
            return at;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Business.Armazems.Dominio.Errors.NomeError:
                    return MioResources.É_necessário_introduzir_um_nome;

            }
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            // An empty or null Nome is the only reason a save is refused.
            if (NoError && String.IsNullOrEmpty(Nome)) Error = Errors.NomeError;
            return NoError;
        }
        public override bool CanDelete()
        {
            // No reference checks are made, so deletion is never blocked here.
            return true;
        }

        public override Data.IDBEntityListBase GetListInstance()
        {
            return new DominioList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }

    public class DominioList : tblDominiosList<Dominio>
    {
        public DominioList(Sige3Database db)
            : base(db) { }

        protected override Dominio CreateItem(Sige3Database database)
        {
            return new Dominio(database);
        }

        public static DominioList GetAll()
        {
            DominioList items = new DominioList(Sige3AppBase.Database);
            items.SelectAll();
            return items;
        }

        public static DominioList GetAllWithTodos()
        {
            Dominio td = new Dominio(Sige3AppBase.Database);
            td.Nome = MioResources.Todos;
            DominioList pl = new DominioList(Sige3AppBase.Database);
            pl.SelectAll();
            pl.Insert(0, td);
            return pl;
        }

        public void OrderByNome()
        {
            this.Sort(SortNome);
        }
        /// <summary>
        /// Uses MioCompare.String rather than the default comparer so names sort consistently
        /// with the rest of the app.
        /// </summary>
        int SortNome(Dominio p1, Dominio p2)
        {
            return MioCompare.String(p1.Nome, p2.Nome);
        }
    }
}
