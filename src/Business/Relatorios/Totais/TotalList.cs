/*
 * Holds Total rows and offers linear lookups by ID, by object and by IndexCampo.
 * SelectByRelatorioID gathers a report's totals by loading its groups through GrupoList, then
 * running one query per group and appending each group's totals in turn. SelectByGrupoID is a
 * single-group shortcut.
 */
namespace QuabeLor.Business.Relatorios.Totais
{
    using System;
    using System.Collections.Generic;
    using QuabeLor.Data;
    using QuabeLor.Business.Relatorios.Grupos;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Business.Relatorios.Businesses;
    using QuabeLor.Types;

    public class TotalList : rptTotaisList<Total>, ITotalList
    {
        [NonSerialized]
        TotalListBusiness _business;

        public TotalList(Sige3Database db)
            : base(db)
        {

        }

        /// <summary>
        /// The base list calls this to build each loaded row as a Total.
        /// </summary>
        protected override Total CreateItem(Sige3Database database)
        { return new Total(database); }

        public List<object> AsGeneric
        { get { return GetAsGeneric(); } }

        List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (var i = 0; i < Count; i++)
                lst.Add(this[i]);
            return lst;
        }

        new public TotalList Clone()
        { return (TotalList)MemberwiseClone(); }

        public new bool Contains(Total item)
        { return IndexOf(item) != -1; }

        public new void SelectByrefGrupo(long id)
        { SelectRowByrefGrupo(id); }

        /// <summary>
        /// Linear scan that stops at the first match; it returns -1 when the ID is absent.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;
            for (var i = 0; i < Count && index == -1; i++)
                if (this[i].ID == ID)
                    index = i;
            return index;
        }

        public int IndexOf(Total item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>
        /// Runs one query per group of report id and appends the results in group order. A report
        /// with no groups gives an empty list.
        /// </summary>
        static public TotalList SelectByRelatorioID(Sige3Database dB, long id)
        {
            TotalList uLType;
            TotalList totals = new TotalList(dB);
            GrupoList gL = new GrupoList(dB);
            gL.SelectByrefRelatorio(id);
            foreach (Grupo g in gL)
            {
                uLType = new TotalList(dB);
                uLType.SelectByrefGrupo(g.ID);
                totals.AddRange(uLType);
            }
            return totals;
        }

        static public TotalList SelectByGrupoID(Sige3Database dB, long id)
        {
            TotalList l = new TotalList(dB);
            l.SelectByrefGrupo(id);
            return l;
        }

        /// <summary>
        /// Returns the first Total whose IndexCampo equals index, or null. IndexOfCampo below runs
        /// the same test but returns the position, or -1.
        /// </summary>
        public ITotal IndexOfIndexCampo(int index)
        {
            for (var i = 0; i < Count; i++)
            {
                if (this[i].IndexCampo == index)
                    return this[i];
            }
            return null;
        }

        public int IndexOfCampo(int index)
        {
            for (var i = 0; i < Count; i++)
            {
                if (this[i].IndexCampo == index)
                    return i;
            }
            return -1;
        }

        public TotalListBusinessBase GetBusiness() { if (_business == null) _business = new TotalListBusiness(this); return _business; }
    }
}
