/*
 * Holds a typed list of group schedules that the base class loads from the database. It adds
 * search by ID, static factories bound to Sige3AppBase.Database, and DiaValido, which picks the
 * first schedule that applies on a date. CreateItem makes each item a HorarioUtilizadoresGrupo, so
 * loaded rows get that class's defaults, cached relations and weekday logic.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;
using QuabeLor.Types;
using QuabeLor.Business;
using QuabeLor.Applications;
using System.Xml.Serialization;

namespace QuabeLor.Business.TempoIO
{
    // ****************************************************************************************
    // objecto na BD: NewSige3.dbo.HorarioUtilizadoresGrupo
    // ****************************************************************************************
	public class HorarioUtilizadoresGrupoList : tblHorarioUtilizadoresGrupoList<HorarioUtilizadoresGrupo>
	{
		public HorarioUtilizadoresGrupoList(Sige3Database db) : base(db)
		{ }

		protected override HorarioUtilizadoresGrupo CreateItem(Sige3Database database)
		{
			// Supplies the item type for the base list, so its items are the business class rather
			// than the plain row class.
			return new HorarioUtilizadoresGrupo(database);
		}

		//*********************** AsGeneric **********************
		public List<object> AsGeneric
		{
			get { return GetAsGeneric(); }
		}
		//*********************** GetAsGeneric **********************
		private List<object> GetAsGeneric()
		{
			// Builds a new List<object> on every read, so adding to or removing from the result
			// leaves this list unchanged.
			List<object> l = new List<object>();
			for (int i = 0; i < this.Count; i++)
				l.Add(this[i]);
			return l;
		} // private List<object> GetAsGeneric()
        // ******************************** Clone *********************************
        public HorarioUtilizadoresGrupoList Clone()
        {
            // MemberwiseClone copies only this object's own fields, so the clone refers to the
            // same field values and the same item objects; it is not a deep copy.
            return (HorarioUtilizadoresGrupoList) base.MemberwiseClone();
        } // public HorarioUtilizadoresGrupoList Clone()
        // ******************************** Contains *********************************
        public bool Contains(HorarioUtilizadoresGrupo item)
        {
            // Matching is by HorarioUtilizadoresGrupoID, not by reference, so a different instance
            // with the same ID counts as contained.
            return IndexOf(item) != -1;
        } // public bool Contains(HorarioUtilizadoresGrupo item)
        // ******************************** IndexOf *********************************
        public int IndexOfID(long ID)
        {
            int ret = -1;
            // A linear scan that stops at the first match; when IDs repeat, the lowest index wins,
            // and the result is -1 when none matches.
            for (int i = 0; i < Count && ret == -1; i++)
                if (this[i].HorarioUtilizadoresGrupoID == ID)
                    ret = i;
            return ret;
        } // public int IndexOfID(long ID)
        // ******************************** IndexOf *********************************
        public int IndexOf(HorarioUtilizadoresGrupo item)
        {
            // A null item gives -1 instead of throwing.
            if (item == null)
                return -1;
            return IndexOfID (item.HorarioUtilizadoresGrupoID);
        } // public int IndexOf(HorarioUtilizadoresGrupo item)
        // ******************************** SelectAll *********************************
        public static HorarioUtilizadoresGrupoList SelectAll(Sige3Database dB)
        {
            HorarioUtilizadoresGrupoList ret = new HorarioUtilizadoresGrupoList(dB);
            ret.SelectAll();
            return ret;
        } // public static HorarioUtilizadoresGrupoList SelectAll(Sige3Database dB)

        /// <summary>
        /// Cria e carrega uma lista de HorarioUtilizadoresGrupo com base no utilizador pedido.
        /// </summary>
        /// <param name="p"></param>
        /// <returns>HorarioUtilizadoresGrupo</returns>
        public static HorarioUtilizadoresGrupo GetByrefUtilizador(long p)
        {
            HorarioUtilizadoresGrupoList li = new HorarioUtilizadoresGrupoList(Sige3AppBase.Database);
            li.SelectByrefUtilizador(p);
            // Only the first loaded row is returned, or null when none is found.
            if (li.Count > 0)
                return li[0];

            return null;
        }

        /// <summary>
        /// Unlike GetByrefUtilizador, this returns the whole list, which may be empty.
        /// </summary>
        public static HorarioUtilizadoresGrupoList GetListByUtilizador(long p)
        {
            HorarioUtilizadoresGrupoList li = new HorarioUtilizadoresGrupoList(Sige3AppBase.Database);
            li.SelectByUtilizador(p);
            return li;
        }

        /// <summary>
        /// Cria e carrega uma lista de HorarioUtilizadoresGrupo com base no grupo de utilizadores pedido.
        /// </summary>
        /// <param name="p"></param>
        /// <returns>HorarioUtilizadoresGrupo</returns>
        public static HorarioUtilizadoresGrupo GetyrefUtilizadorGrupo(long p)
        {
            HorarioUtilizadoresGrupoList li = new HorarioUtilizadoresGrupoList(Sige3AppBase.Database);
            li.SelectByrefUtilizadorGrupo(p);
            // Only the first loaded row for the group is returned, or null when none is found.
            if (li.Count > 0)
                return li[0];

            return null;
        }

        public HorarioUtilizadoresGrupo DiaValido(DateTime di)
        {
            // When schedules overlap, list order decides: the first schedule whose flag is set for
            // that weekday wins, and the result is null if no flag is set.
            foreach(HorarioUtilizadoresGrupo uhg in this)
            {
                if (uhg.DiaValido(di))
                    return uhg;
            }
            return null;
        }
    }
}
