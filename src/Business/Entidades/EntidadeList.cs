using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Entidades
{
    public class EntidadeList : tblEntidadeList<Entidade>
    {
        public EntidadeList(Sige3Database db) : base(db) { }

        protected override Entidade CreateItem(Sige3Database database)
        {
            return new Entidade(database);
        }

        public static EntidadeList GetAll()
        {
            var l = new EntidadeList(Sige3AppBase.Database);
            l.SelectAll();
            return l;
        }

        /// <summary>
        /// The entities the user belongs to.
        /// </summary>
        public static EntidadeList GetByUser(Utilizador ut)
        {
            var l = new EntidadeList(Sige3AppBase.Database);
            l.SelectRowByUtilizador(ut.ID);
            return l;
        }

        /// <summary>
        /// Puts the principal entities first; the order within each group stays as it was.
        /// </summary>
        public void SortPrincipal()
        {
            var principais = FindAll(e => e.Principal);
            RemoveAll(e => e.Principal);
            InsertRange(0, principais);
        }
    }
}
