/*
 * In-memory list of membership rows, with helpers that keep the list and the database in step.
 * AddRow inserts a row and appends it. RemoveRow deletes the row and drops it from the list. Both
 * consult IndexOfUtilizadorGrupo first, so a user-group pair is added at most once and removed
 * only if present. Contains, IsIn and IndexOfUtilizadorGrupo scan only rows already loaded, so
 * their answers depend on the last selection.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Utilizadores.Grupos
{
    public class UtilizadorGruposList : tblUtilizadorGruposList<UtilizadorGrupos>
    {


        public UtilizadorGruposList(Sige3Database db) : base(db)
        {
        }

        protected override UtilizadorGrupos CreateItem(Sige3Database database)
        {
            return new UtilizadorGrupos(database);
        }

        /// <summary>
        /// Linear scan of the loaded rows. A null user or group gives false.
        /// </summary>
        public bool Contains(Utilizador ut, UtilizadorGrupo grupo)
        {
            if (ut == null)
                return false;
            if (grupo == null)
                return false;
            else
            {
                foreach (UtilizadorGrupos o in this)
                {
                    if (o.refUtilizador == ut.UtilizadorID &&
                        o.refUtilizadorGrupo == grupo.UtilizadorGrupoID)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// seleciona de acordo com os dados passados por parametro
        /// </summary>
        /// <param name="ut"></param>
        public void SelectByUtilizador(Utilizador ut)
        {
            // The list is cleared before the null check, so a null user leaves an empty list
            // rather than the previous rows.
            tblList.Clear();
            if (ut == null)
                return;
            SelectRowByUtilizador(ut.UtilizadorID);
        }

        /// <summary>
        /// adiciona uma linha na lista, de acordo com os objetos passados por parametro
        /// </summary>
        internal void AddRow(Utilizador utilizador, UtilizadorGrupo grupo)
        {
            // Returns without change when the pair is already in the list.
            int ind = IndexOfUtilizadorGrupo(utilizador, grupo);
            if (ind > -1)
                return;
            UtilizadorGrupos _new = new UtilizadorGrupos(Database);
            _new.refUtilizador = utilizador.UtilizadorID;
            _new.refUtilizadorGrupo = grupo.UtilizadorGrupoID;
            _new.Insert();
            tblList.Add(_new);
        }

        /// <summary>
        /// Same as the overload above, but ExternalID is set before Insert so it is saved with the
        /// new row.
        /// </summary>
        internal void AddRow(Utilizador utilizador, UtilizadorGrupo grupo,
            string externalID)
        {
            int ind = IndexOfUtilizadorGrupo(utilizador, grupo);
            if (ind > -1)
                return;
            UtilizadorGrupos _new = new UtilizadorGrupos(Database);
            _new.refUtilizador = utilizador.UtilizadorID;
            _new.refUtilizadorGrupo = grupo.UtilizadorGrupoID;
            _new.ExternalID = externalID;
            _new.Insert();
            tblList.Add(_new);
        }

        /// <summary>
        /// remove a linha na lista, de acordo com os objetos passados por parametro
        /// </summary>
        internal void RemoveRow(Utilizador utilizador, UtilizadorGrupo grupo)
        {
            int ind = IndexOfUtilizadorGrupo(utilizador, grupo);
            if (ind == -1)
                return;
            // The row is deleted in the database first, then removed from the list at the same
            // index.
            tblList[ind].Delete();
            tblList.RemoveAt(ind);
        }

        /// <summary>
        /// Returns the index of the first row matching both IDs, or -1. The loop stops once result
        /// is set. Example: for rows [(u1,g2),(u1,g3)], asking for (u1,g3) returns 1.
        /// </summary>
        private int IndexOfUtilizadorGrupo(Utilizador utilizador, UtilizadorGrupo grupo)
        {
            if (utilizador == null)
                return -1;
            if (grupo == null)
                return -1;

            int result = -1;
            for (int i = 0; (i < tblList.Count) && (result == -1); i++)
                if (tblList[i].refUtilizadorGrupo == grupo.UtilizadorGrupoID && tblList[i].refUtilizador == utilizador.UtilizadorID)
                    result = i;
            return result;
        }

        /// <summary>
        /// True when any loaded row has that group ID, whichever user it belongs to.
        /// </summary>
        public bool IsIn(long IDgrupo)
        {
            foreach (UtilizadorGrupos g in this)
            {
                if (g.refUtilizadorGrupo == IDgrupo)
                    return true;
            }

            return false;
        }

        public static UtilizadorGruposList GetAll()
        {
            UtilizadorGruposList result = new UtilizadorGruposList(Sige3AppBase.Database);
            result.SelectAll();
            return result;
        }

        /// <summary>
        /// Calls Delete on every row but leaves them all in tblList.
        /// </summary>
        internal void DeleteAll()
        {
            for(int i=0;i<tblList.Count;i++)
            {
                tblList[i].Delete();
            }
        }

        /// <summary>
        /// Loads the rows of user p and returns the one whose refUtilizadorGrupo equals
        /// utilizadorGrupo.ID, or null when there is none.
        /// </summary>
        public static UtilizadorGrupos GetByUtilizadorGrupo(long p, UtilizadorGrupo utilizadorGrupo)
        {
            UtilizadorGruposList ul = new UtilizadorGruposList(Sige3AppBase.Database);
            ul.SelectRowByUtilizador(p);
            foreach (UtilizadorGrupos ug in ul)
            {
                if (ug.refUtilizadorGrupo == utilizadorGrupo.ID)
                    return ug;
            }

            return null;
        }

        /// <summary>
        /// Returns groups of the given type (UtilizadorGrupoList), not membership rows.
        /// </summary>
        internal static UtilizadorGrupoList GetByTipo(UtilizadorGrupoTipos tipo)
        {
            UtilizadorGrupoList ug = new UtilizadorGrupoList(Sige3AppBase.Database);
            ug.SelectByTipo(tipo);
            return ug;
        }
    }
}
