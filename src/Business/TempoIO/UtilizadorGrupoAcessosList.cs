/*
 * Holds UtilizadorGrupoAcessos records loaded from Sige3Database through the inherited Select
 * methods. Static factories each create a list, run one query and return it. Lookups match items
 * by UtilizadorGrupoAcessosID, not by reference, and ExisteGrupo tests each record's group against
 * a given Utilizador_Grupos.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.TempoIO
{
    public class UtilizadorGrupoAcessosList : tblUtilizadorGrupoAcessosList<UtilizadorGrupoAcessos>
    {
        public UtilizadorGrupoAcessosList(Sige3Database db) : 
            base(db)
        { // constructor 
        }
        /// <summary>
        /// Overrides the base item factory so that new items are UtilizadorGrupoAcessos bound to
        /// the given database.
        /// </summary>
        protected override UtilizadorGrupoAcessos CreateItem(Sige3Database database)
        {
            return new
                UtilizadorGrupoAcessos(database);
        }
        #region BULAs

        public List<Object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        /// <summary>
        /// Builds a new List&lt;object&gt; on each read of AsGeneric, so adding to or removing from
        /// the returned list leaves this list unchanged.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<Object> l = new List<object>();
            for (int i = 0; i < Count; i++)
                l.Add(this[i]);
            return l;
        }
        #endregion  

        #region LINQ

        public UtilizadorGrupoAcessosList Clone()
        {
            // MemberwiseClone makes a shallow copy, so reference-type fields are shared with the
            // original rather than duplicated.
            return (UtilizadorGrupoAcessosList)MemberwiseClone();
        }

        #endregion

        #region methods 

        public bool Contains(UtilizadorGrupoAcessos item)
        {
            // Equality is by ID, so a different object with the same UtilizadorGrupoAcessosID
            // counts as contained.
            return (IndexOf(item) != -1);
        }

        public int IndexOfID(long ID)
        {
            int index = -1;
            // Stops at the first match and gives -1 for no match or an empty list; with IDs [5, 7,
            // 7], searching for 7 returns 1.
            for (int i = 0; i < Count && index == -1; i++)
                if (this[i].UtilizadorGrupoAcessosID == ID)
                    index = i;
            return index;
        }

        public int IndexOf(UtilizadorGrupoAcessos item)
        {
            // A null item returns -1, so Contains(null) is false instead of throwing.
            if (item == null)
                return -1;
            else
                return IndexOfID(item.UtilizadorGrupoAcessosID);
        }

        public static UtilizadorGrupoAcessosList SelectAll(Sige3Database dB)
        {
            UtilizadorGrupoAcessosList list = new UtilizadorGrupoAcessosList(dB);
            list.SelectAll();
            return list;
        }
        #endregion

        #region get

        /// <summary>
        /// Uses the shared Sige3AppBase.Database instead of a database passed in.
        /// </summary>
        public static UtilizadorGrupoAcessosList GetByrefHorarioUtilizadoresGrupo(long p)
        {
            UtilizadorGrupoAcessosList l = new UtilizadorGrupoAcessosList(Sige3AppBase.Database);
            l.SelectByrefHorarioUtilizadoresGrupo(p);
            return l;
        }

        /// <summary>
        /// Runs the same query as GetByrefHorarioUtilizadoresGrupo, so both return the same rows.
        /// </summary>
        public static UtilizadorGrupoAcessosList GetAllByrefHorarioUtilizadoresGrupo(long p)
        {
            UtilizadorGrupoAcessosList l = new UtilizadorGrupoAcessosList(Sige3AppBase.Database);
            l.SelectByrefHorarioUtilizadoresGrupo(p);
            return l;
        }

        public static UtilizadorGrupoAcessosList GetAllByrefAcessoPonto(long p)
        {
            UtilizadorGrupoAcessosList l = new UtilizadorGrupoAcessosList(Sige3AppBase.Database);
            l.SelectByrefAcessoPonto(p);
            return l;
        }

        public static UtilizadorGrupoAcessosList GetAllByrefUtilizador(long p)
        {
            UtilizadorGrupoAcessosList l = new UtilizadorGrupoAcessosList(Sige3AppBase.Database);
            l.SelectByrefUtilizador(p);
            return l;
        }

        #endregion

        /// <summary>
        /// Returns true at the first record that has a HorarioUtilizadoresGrupo and whose
        /// refUtilizadorGrupo is accepted by g.IsIn. Records without a group are skipped, and an
        /// empty list gives false.
        /// </summary>
        internal bool ExisteGrupo(QuabeLor.Business.Utilizadores.Grupos.Utilizador_Grupos g)
        {
            for (int i = 0; i < Count; i++)
                if(this[i].HorarioUtilizadoresGrupo !=  null  && g.IsIn(this[i].HorarioUtilizadoresGrupo.refUtilizadorGrupo))
                    return true;
            return false;
        }
    }
}
