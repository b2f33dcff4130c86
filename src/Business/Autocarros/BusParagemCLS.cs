/*
 * Entity and list types over tblBusParagem rows, linking them to BusZona and BusPrecurso through
 * link tables. A BusParagem lazily loads its zones and soft-deletes itself by setting deleted and
 * updating, not by removing the row. Before it does so, it marks every BusPrecursoParagem link row
 * that points at it. BusParagemList filters by zone or by route in two steps: it loads all rows,
 * then drops those with no matching link row. Link lookups and list helpers use the
 * application-wide Sige3AppBase.Database rather than the database passed to the instance.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using System.Collections.Generic;
using System.Linq;

namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// Business class para buses-paragem
    /// </summary>
    public class BusParagem : QuabeLor.Data.Sige3.tblBusParagem, IBusNome
    {
        /// <summary>
        /// Set by BusPrecurso.GetParagens to the link row that brought this item into that route's
        /// list; otherwise not set here.
        /// </summary>
        public BusPrecursoParagem BusPrecursoParagem { get; set; }
        /// <summary>
        /// New rows start not deleted, stamped with the current time, and with an empty Designacao,
        /// so CanUpdate fails until a name is given.
        /// </summary>
        public BusParagem(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = Types.MioTime.Now;
            USR = 0;
            PC = 0;
            Designacao = "";
        }
        public enum Errors
        {
            none,
            Designacao
        }
        BusZonaList _Zonas;
        /// <summary>
        /// Loaded on first read and kept until RefreshZonas is called. Later changes to zone links
        /// are not seen until then.
        /// </summary>
        public BusZonaList Zonas
        {
            get{
                if (_Zonas != null) return _Zonas;
                _Zonas = BusZonaList.SelectByParagem(ID);
                return _Zonas;
            }
        }
        public BusZonaParagem BusZonaParagem { get; set; }
        public Errors Error;

        /// <summary>
        /// Shallow copy: the clone shares the cached zone list and the attached link objects with
        /// the original.
        /// </summary>
        public BusParagem Clone()
        {
            return (BusParagem)MemberwiseClone();
        }
        /// <summary>
        /// Identity is the row ID only, so two unsaved items with the same default ID compare
        /// equal.
        /// </summary>
        public bool Equals(BusParagem item)
        {
            if (item == null) return false;
            return item.ID == ID; 
        }
        void ClearPointers()
        {
        }
        public new bool Select(long ID)
        {
            ClearPointers();
            return base.Select(ID);
        }
        /// <summary>
        /// Soft-deletes each link row for this item one at a time through its own Update. A failure
        /// part way leaves the earlier rows already marked.
        /// </summary>
        void DeletePercursoParagem()
        {
            BusPrecursoParagemList rows = new BusPrecursoParagemList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            rows.SelectByParagem(this);
            for(int i = 0; i< rows.Count; i++)
            {
                rows[i].deleted = Deleteds.Deleted;
                rows[i].Update();
            }
        }
        /// <summary>
        /// CanDelete always passes as written. The link rows are marked before this row's own
        /// update, so they are marked even if UpdateRow later fails.
        /// </summary>
        public override bool Delete()
        {
            if (!CanDelete()) return false;
            deleted = Deleteds.Deleted;
            DeletePercursoParagem();
            return UpdateRow();
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.Designacao:
                    return Strings.MioResources.Tem_de_preencher_a_designaçao;
            }
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Error is reset first, so a stale error from an earlier call never survives; only an
        /// empty or null Designacao is rejected.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && string.IsNullOrEmpty(Designacao)) Error = Errors.Designacao;
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// The result of Select is discarded, so callers cannot tell from this method whether the
        /// row was found.
        /// </summary>
        public static BusParagem GetByID(Sige3Database db, long ID)
        {
            BusParagem bp = new BusParagem(db);
            bp.Select(ID);
            return bp;
        }

        /// <summary>
        /// Uses the first link row only. If the item sits in several zones, which one comes first
        /// depends on the link list's load order; 0 means no zone.
        /// </summary>
        internal long GetZonaID()
        {
            BusZonaParagemList zps = new BusZonaParagemList(Database);
            zps.SelectByParagem(this);
            if (zps.Count == 0) return 0;
            return zps[0].refZona;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BusParagemList(Database);
        }
        public override string DisplayName { get => Designacao; }
        public void RefreshZonas()
        {
            _Zonas = null;
        }
    }
    /// <summary>
    /// Business class BusParagemList para buses-paragem
    /// </summary>
    public class BusParagemList : QuabeLor.Data.Sige3.tblBusParagemList<BusParagem>
    {
        public BusParagemList(Sige3Database db) : base( db)
        {
        }
        /// <summary>
        /// Builds a fresh list on every read, so changes to that list do not reach this one.
        /// </summary>
        public List<IBusNome> AsGenericNome
        {
            get => GetAsGenericNome();
        }
        List<IBusNome> GetAsGenericNome()
        {
            List<IBusNome> list = new List<IBusNome>();
            for (int i = 0; i < Count; i++)
                list.Add(this[i] as IBusNome);
            return list;
        }
        public List<object> AsGeneric
        {
            get => GetAsGeneric();
        }
        List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < Count; i++)
                list.Add(this[i] as object);
            return list;
        }
        public BusParagemList Clone()
        {
            return (BusParagemList)MemberwiseClone();
        }
        public bool Contains(BusParagem item)
        {
            return (IndexOf(item) != -1);
        }
        /// <summary>
        /// Linear scan that stops at the first match and returns -1 when nothing matches.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;
            for (int i = 0; i < Count && index == -1; i++)
                if (this[i].ID == ID) index = i;
            return index;
        }
        public int IndexOf(BusParagem item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public static BusParagemList SelectAll(Sige3Database db)
        {
            BusParagemList list = new BusParagemList(db);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// The link rows are queried before the null check. A null zone returns early and leaves
        /// the list's current contents unchanged rather than clearing them.
        /// </summary>
        public void SelectByZona(BusZona bz)
        {
            BusZonaParagemList zps = new BusZonaParagemList(Sige3.Business.Sige3AppBase.Database);
            zps.SelectByZona(bz);
            if (bz == null) return;
            SelectAll();
            // Walks backwards so that RemoveAt does not shift items not yet visited. For example,
            // with 3 items and index 2 removed, index 1 is still correct.
            for (int i = Count - 1; i >= 0; i--)
            {
                if (zps.IndexOfParagemID(this[i].ID) == -1)
                    RemoveAt(i);
            }
        }
        /// <summary>
        /// Unlike SelectByZona, the null check comes first and no query runs; the list is left as
        /// it was.
        /// </summary>
        public void SelectByPrecurso(BusPrecurso bp)
        {
            if (bp == null) return;
            BusPrecursoParagemList pps = new BusPrecursoParagemList(Sige3.Business.Sige3AppBase.Database);
            pps.SelectByPrecurso(bp);
            SelectAll();
            for (int i = Count - 1; i >= 0; i--)
            {
                if (pps.IndexOfParagemID(this[i].ID) == -1)
                    RemoveAt(i);
            }
        }
        /// <summary>
        /// Always uses the application-wide database; a null zone gives an empty new list.
        /// </summary>
        public static BusParagemList GetByZona(BusZona z)
        {
            BusParagemList list = new BusParagemList(Sige3.Business.Sige3AppBase.Database);
            list.SelectByZona(z);
            return list;
        }
        protected override BusParagem CreateItem(Sige3Database database)
        {
            return new BusParagem(database);
        }
    }

}
