/*
 * Holds and builds collections of recipient selections. The static methods either load selections
 * from the database, all of them or those of one agenda, or create unsaved selections from lists
 * of years, groups, classes or users. Each created selection comes from one item and has only that
 * reference set. GetAllUsers merges the users of every selection in the list.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Business.SMSAgendas;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.UtilizadoresConjuntos
{
    public class UtilizadoresConjuntoList : tblUtilizadoresConjuntoList<UtilizadoresConjunto>
    {
        public UtilizadoresConjuntoList(Sige3Database db)
            : base(db)
        {
            
        }

        /// <summary>
        /// The base list uses this factory to create each item it fills.
        /// </summary>
        protected override UtilizadoresConjunto CreateItem(Sige3Database database)
        {
            return new UtilizadoresConjunto(database);
        }

        public static UtilizadoresConjuntoList GetAll()
        {
            UtilizadoresConjuntoList returnValue = new UtilizadoresConjuntoList(Sige3AppBase.Database);
            returnValue.SelectAll();
            return returnValue;
        }

        public static UtilizadoresConjuntoList SelectByAgenda(SMSAgenda agenda)
        {
            UtilizadoresConjuntoList returnValue = new UtilizadoresConjuntoList(Sige3AppBase.Database);
            // A null agenda gives an empty list and runs no query.
            if(agenda == null)
                return returnValue;
            returnValue.SelectByrefSMSAgenda(agenda.ID);
            return returnValue;
        }

        public UtilizadorList GetAllUsers()
        {
            UtilizadorList returnValue = new UtilizadorList(Sige3AppBase.Database);
            foreach(var uc in this)
            {
                foreach(var ut in uc.GetAllUsers())
                {
                    // Removes repeats by ID across selections, so a user reached through both a
                    // class and a group appears once.
                    if(returnValue.IndexOfID(ut.ID) == -1)
                        returnValue.Add(ut);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// refSMSAgenda is not set on the created selections, and CanUpdate's duplicate check loads
        /// the agenda by that ID, so the caller has to set it before validating.
        /// </summary>
        public static IEnumerable<UtilizadoresConjunto> From(AnoList AnosSelecionadas)
        {
            List<UtilizadoresConjunto> returnValue = new List<UtilizadoresConjunto>();

            foreach (var i in AnosSelecionadas)
            {
                UtilizadoresConjunto uc = new UtilizadoresConjunto(Sige3AppBase.Database);
                // Setting Ano also fills refAno, so the new selection reports IsAno; the other
                // overloads do the same for their own property.
                uc.Ano = i;
                returnValue.Add(uc);
            }
            return returnValue;
        }

        public static IEnumerable<UtilizadoresConjunto> From(UtilizadorGrupoList GruposSelecionadas)
        {
            List<UtilizadoresConjunto> returnValue = new List<UtilizadoresConjunto>();

            foreach (var i in GruposSelecionadas)
            {
                UtilizadoresConjunto uc = new UtilizadoresConjunto(Sige3AppBase.Database);
                uc.UtilizadorGrupo = i;
                returnValue.Add(uc);
            }
            return returnValue;
        }

        public static IEnumerable<UtilizadoresConjunto> From(TurmaList TurmasSelecionadas)
        {
            List<UtilizadoresConjunto> returnValue = new List<UtilizadoresConjunto>();

            foreach (var i in TurmasSelecionadas)
            {
                UtilizadoresConjunto uc = new UtilizadoresConjunto(Sige3AppBase.Database);
                uc.Turma = i;
                returnValue.Add(uc);
            }
            return returnValue;
        }

        public static IEnumerable<UtilizadoresConjunto> From(UtilizadorList UtilizadoresSelecionados)
        {
            List<UtilizadoresConjunto> returnValue = new List<UtilizadoresConjunto>();

            foreach (var i in UtilizadoresSelecionados)
            {
                UtilizadoresConjunto uc = new UtilizadoresConjunto(Sige3AppBase.Database);
                uc.Utilizador = i;
                returnValue.Add(uc);
            }
            return returnValue;
        }
    }
}
