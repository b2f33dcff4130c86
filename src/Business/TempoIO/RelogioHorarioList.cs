/*
 * Collection of schedule entries, with static loaders by user, by user group and by schedule
 * profile. Items are matched on RelogioHorarioID rather than on the ID the other lists use.
 * GetByUtilizadorOrderByDayHourIni joins a user's own entries with those of the user's first
 * group.
 */
using System.Collections.Generic;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.TempoIO
{
    public class RelogioHorarioList : tblRelogioHorarioList<RelogioHorario>
    {
        public RelogioHorarioList(Sige3Database db)
            : base(db)
        {
        }

        protected override RelogioHorario CreateItem(Sige3Database database)
        {
            return new RelogioHorario(database);
        }

        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        private List<object> GetAsGeneric()
        {
            // Builds a new object list on every read of AsGeneric, so changes to that list leave
            // this collection as it is.
            List<object> o = new List<object>();
            for (int i = 0; i < Count; i++)
                o.Add(this[i]);
            return o;
        }

        /// <summary>
        /// Cria uma cópia da RelogioHorarioList.
        /// </summary>
        /// <returns>A RelogioHorarioList</returns>
        public new RelogioHorarioList Clone()
        {
            // Shallow copy: the clone's fields reference the same objects as this list's.
            return (RelogioHorarioList)MemberwiseClone();
        }

        /// <summary>
        /// Comprova se existe item na lista
        /// </summary>
        public new bool Contains(RelogioHorario item)
        {
            // Membership goes through IndexOf, so two instances with the same RelogioHorarioID
            // count as equal.
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Devolve indice do objeto RelogioHorario na lista
        /// </summary>
        public int IndexOfID(long ID)
        {
            // Matches on RelogioHorarioID, stops at the first hit and returns -1 when none is
            // found.
            int j = -1;
            for (int i = 0; i < Count && j == -1; i++)
                if (this[i].RelogioHorarioID == ID)
                    j = i;
            return j;
        }

        /// <summary>
        /// Devolve indice do objeto RelogioHorario na lista
        /// </summary>
        public new int IndexOf(RelogioHorario item)
        {
            // A null item gives -1 instead of throwing.
            if (item == null)
                return -1;
            return IndexOfID(item.RelogioHorarioID);
        }

        public static RelogioHorarioList SelectAll(Sige3Database dB)
        {
            // Creates a fresh list on the given database and fills it with every row.
            RelogioHorarioList items = new RelogioHorarioList(dB);
            items.SelectAll();
            return items;
        }

        /// <summary>
        /// Returns the first entry for the user id, or null when there is none; later entries are
        /// dropped.
        /// </summary>
        public static RelogioHorario GetByrefUtilizador(long p)
        {
            RelogioHorarioList items = new RelogioHorarioList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            items.SelectByrefUtilizador(p);
            if (items.Count > 0)
                return items[0];
            return null;
        }

        /// <summary>
        /// Returns every entry stored directly for the user, in the order the query yields, and no
        /// group entries.
        /// </summary>
        public static RelogioHorarioList GetByUtilizador(Utilizador p)
        {
            RelogioHorarioList items = new RelogioHorarioList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            items.SelectByrefUtilizador(p.UtilizadorID);
            return items;
        }

        public static RelogioHorarioList GetByUtilizadorOrderByDayHourIni(Utilizador p)
        {
            RelogioHorarioList items = new RelogioHorarioList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            // The user's own entries come first, sorted by day and start hour.
            items.SelectByrefUtilizadorOrderByDayHourIni(p.UtilizadorID);
            // Only the first group in p.Grupos is read. Its entries are appended after the user's
            // and the combined list is not sorted again, so the order holds within each part only.
            if(p.Grupos.Count > 0)
            {
                RelogioHorarioList itemsGrupo = new RelogioHorarioList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                itemsGrupo.SelectByUtilizadorGrupoOrderByDayHourIni(p.Grupos[0].UtilizadorGrupoID);
                items.AddRange(itemsGrupo);
            }

            return items;
        }

        public static RelogioHorarioList GetByUtilizadorGrupoOrderByDayHourIni(UtilizadorGrupo p)
        {
            // Entries of one user group, sorted by day and start hour, with none of its members'
            // own entries.
            RelogioHorarioList items = new RelogioHorarioList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            items.SelectByUtilizadorGrupoOrderByDayHourIni(p.UtilizadorGrupoID);
            return items;
        }

        public static RelogioHorarioList GetByrefUtilizadorOrderByDayHourIni(long UserId)
        {
            // Same order as GetByUtilizadorOrderByDayHourIni but taking only a user id, so no
            // group entries are added.
            RelogioHorarioList items = new RelogioHorarioList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            items.SelectByrefUtilizadorOrderByDayHourIni(UserId);
            return items;
        }

        public static RelogioHorarioList GetByPerfil(RelogioPerfilHorario p)
        {
            // Loads the entries attached to the schedule profile whose ID is p.ID.
            RelogioHorarioList r = new RelogioHorarioList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            r.SelectRowByPerfilHorario(p.ID);
            return r;
        }
    }
}
