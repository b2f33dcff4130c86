/*
 * A typed list of AcessoSala records with static helpers that load all records, or the records for
 * one user or one room. A null user or room yields an empty list, and no select is run.
 */
using System.Collections.Generic;
using QuabeLor.Business.Salas;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Utilizadores.Acessos
{
    public class AcessoSalaList : QuabeLor.Data.Sige3.tblAcessoSalaList<AcessoSala>
    {
        public AcessoSalaList()
            : base(MioApplication.Database)
        {
        }

        /// <summary>
        /// The database argument is ignored; each item is made with the parameterless constructor
        /// and so uses the application database.
        /// </summary>
        protected override AcessoSala CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new AcessoSala();
        }


        internal static List<AcessoSala> GetAll(QuabeLor.Data.Sige3.Sige3Database sige3Database)
        {
           AcessoSalaList l = new AcessoSalaList();
            l.SelectAll();

            return l;
        }

  

        public static AcessoSalaList GetByUser(Utilizador p)
        {
            AcessoSalaList l =new AcessoSalaList() ;

            // Returning the empty list keeps callers free of null checks.
            if (p == null) return l;

            l.SelectByUtilizador(p.UtilizadorID );
            return l;
        }

        public static AcessoSalaList GetBySala(Sala p)
        {
            AcessoSalaList l = new AcessoSalaList();

            if (p == null) return l;

            l.SelectBySala(p.ID);
            return l;
        }
    }
}
