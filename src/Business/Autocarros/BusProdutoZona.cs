/*
 * Represents a BusProdutoZona row linking a product to a BusZona, a BusZonaGrupo or both, and
 * exposes names and prices from them. Both related objects load lazily and stay cached until their
 * ref ID changes. CanUpdate rejects a link whose nonzero zone or group already appears on another
 * link of the same product. BusPasse derives its price tier from the group of these links.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;

namespace QuabeLor.Business.Autocarros
{
    public class BusProdutoZona : tblBusProdutoZona
    {

        public enum Errors
        {
            none,
            ZonaRepetida
        }

        public Errors Error;

        public BusProdutoZona(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;            
        }

        private BusZonaGrupo _BusZonaGrupo;
        public BusZonaGrupo BusZonaGrupo
        {
            get
            {
                // Loads on first read from this row's database and keeps the result until
                // refGrupoZona changes.
                if (_BusZonaGrupo == null) _BusZonaGrupo = BusZonaGrupo.GetByID(base.Database, refGrupoZona);
                return _BusZonaGrupo;
            }
            // Stores only the ID, and null stores 0; the refGrupoZona setter then clears the
            // cached group.
            set
            {
                if (value == null) refGrupoZona = 0;
                else
                    refGrupoZona = value.ID;
            }
        }
        public string BusZonaGrupoNome
        {
            get
            {
                return (this.BusZonaGrupo != null) ? this.BusZonaGrupo.Nome : "";
            }
        }
        /// <summary>
        /// The group's PrecoComparticipado, or 0 when no group can be loaded.
        /// </summary>
        public decimal BusZonaGrupoComparticipado
        {
            get
            {
                return (this.BusZonaGrupo != null) ? this.BusZonaGrupo.PrecoComparticipado : 0;
            }
        }
        /// <summary>
        /// The group's PrecoEscola, or 0 when no group can be loaded.
        /// </summary>
        public decimal BusZonaGrupoAbsoluto
        {
            get
            {
                return (this.BusZonaGrupo != null) ? this.BusZonaGrupo.PrecoEscola : 0;
            }
        }
        
        public override long refGrupoZona
        {
            get => base.refGrupoZona;
            set
            {
                // Clearing the cache keeps BusZonaGrupo in step with the stored ID.
                base.refGrupoZona = value;
                _BusZonaGrupo = null;
            }
        }

        private BusZona _BusZona;
        public BusZona BusZona
        {
            get
            {
                // Loads on first read and keeps the result until refZona changes.
                if (_BusZona == null) _BusZona = BusZona.GetByID(base.Database, refZona);
                return _BusZona;
            }
            set
            {
                if (value == null) refZona = 0;
                else
                    refZona = value.ID;
            }
        }
        public string BusZonaNome
        {
            get
            {
                return (this.BusZona != null) ? this.BusZona.Designacao : "";
            }
        }
        
        public override long refZona
        {
            get => base.refZona;
            set
            {
                base.refZona = value;
                _BusZona = null;
            }
        }


        public new BusProdutoZona Clone()
        {
            return (BusProdutoZona)this.MemberwiseClone();
        }

        public bool Equals(BusProdutoZona BusProdutoZona)
        {
            if (BusProdutoZona == null) return false;
            return (BusProdutoZona.ID == ID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.ZonaRepetida:
                    return Strings.MioResources.Já_existe_esta_zona;
            }
            return "";
        }
        public override bool NoError
        {
            get { return (Error == BusProdutoZona.Errors.none); }
        }
        public override bool CanUpdate()
        {
            Error = BusProdutoZona.Errors.none;
            if (NoError && ExisteZona()) Error = BusProdutoZona.Errors.ZonaRepetida;
            return NoError;
        }

        /// <summary>
        /// Loads the product's links and returns true when another link (different ID) shares a
        /// nonzero group or a nonzero zone. Zero IDs never match, so several links may leave the
        /// group or the zone empty. Example: link 4 has zone 9; link 6 with zone 9 on the same
        /// product gives true, whatever its group.
        /// </summary>
        private bool ExisteZona()
        {
            BusProdutoZonaList l = new BusProdutoZonaList(Database);
            l.SelectByProdutoID(refProduto);
            if(l.Count == 0) return false;
            for (int i = 0; i < l.Count; i++)
            {
                if (refGrupoZona != 0 && l[i].refGrupoZona == refGrupoZona && l[i].ID != ID) return true;
                if (refZona != 0 && l[i].refZona == refZona && l[i].ID != ID) return true;
            }
            return false;
        }

        public override bool CanDelete()
        {
            Error = BusProdutoZona.Errors.none;
            return NoError;
        }
        
        /// <summary>
        /// Returns null when no row with that ID is found.
        /// </summary>
        public static BusProdutoZona GetByID(Sige3Database db, long ID)
        {
            BusProdutoZona Item = new BusProdutoZona(db);
            if (!Item.Select(ID)) return null;
            return Item;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BusProdutoZonaList(this.Database);
        }
        

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
}
}
