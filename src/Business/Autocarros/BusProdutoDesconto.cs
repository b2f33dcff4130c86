/*
 * Represents a BusProdutoDesconto row of a product, keyed by a Concelho and a TurmaCiclo. It loads
 * both related records lazily and checks for a repeat before saving. The Concelho and Ciclo
 * properties cache the loaded object. The overridden ref setters clear that cache, so a changed ID
 * is reloaded on the next read. CanUpdate rejects a row when another row of the same product
 * already uses the same Concelho and Ciclo.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business.Turmas.Ciclos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Turmas;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Autocarros
{
    /// <summary>
    /// Exposes a row's Concelho and Ciclo as objects, together with their display names.
    /// </summary>
    public interface ItblBusProdutoDesconto
    {

        Business.Concelho Concelho { get; set; }
        string ConcelhoNome { get; }

        Business.Turmas.Ciclos.TurmaCiclo Ciclo { get; set; }
        string CicloNome { get; }

    }

    public class BusProdutoDesconto : tblBusProdutoDesconto, ItblBusProdutoDesconto
    {

        public enum Errors
        {
            none,
            Duplicado
        }

        /// <summary>
        /// Holds the result of the last CanUpdate or CanDelete until the next check runs.
        /// </summary>
        public Errors Error;

        public BusProdutoDesconto(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;            
        }

        private Concelho _Concelho;
        public Concelho Concelho
        {
            get
            {
                // Loads on first read from this row's own database and keeps the result until
                // refConcelho changes.
                if (_Concelho == null) _Concelho = Concelho.Select(Database, refConcelho);
                return _Concelho;
            }
            // Stores only the ID, and null stores 0. The object passed is not cached, so the next
            // read loads it again.
            set
            {
                if (value == null) refConcelho = 0;
                else
                    refConcelho = value.ConcelhoID;
            }
        }
        public string ConcelhoNome
        {
            get
            {
                // Empty string when no Concelho could be loaded.
                return (this.Concelho != null) ? this.Concelho.Descricao : "";
            }
        }

        public override long refConcelho
        {
            get => base.refConcelho;
            set
            {
                // Clearing the cache keeps the Concelho property in step with the stored ID.
                base.refConcelho = value;
                _Concelho = null;
            }
        }

        private TurmaCiclo _Ciclo;
        public TurmaCiclo Ciclo
        {
            get
            {
                // Loads on first read and keeps the result until refCiclo changes.
                if (_Ciclo == null) _Ciclo = TurmaCiclo.GetByID(Database, refCiclo);
                return _Ciclo;
            }
            // Stores only the ID, and null stores 0; the refCiclo setter then clears the cached
            // object.
            set
            {
                if (value == null) refCiclo = 0;
                else
                    refCiclo = value.ID;
            }
        }
        public string CicloNome
        {
            get
            {
                return (Ciclo != null) ? Ciclo.Nome : "";
            }
        }
        
        public override long refCiclo
        {
            get => base.refCiclo;
            set
            {
                base.refCiclo = value;
                _Ciclo = null;
            }
        }


        /// <summary>
        /// Shallow copy: the clone shares the cached Concelho and Ciclo objects.
        /// </summary>
        public new BusProdutoDesconto Clone()
        {
            return (BusProdutoDesconto)this.MemberwiseClone();
        }

        public bool Equals(BusProdutoDesconto BusProdutoDesconto)
        {
            if (BusProdutoDesconto == null) return false;
            return (BusProdutoDesconto.ID == ID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.Duplicado:
                    return Strings.MioResources.Já_existe_um_desconto_com_estas_caracteristicas;
            }
            return "";
        }
        public override bool NoError
        {
            get { return (Error == BusProdutoDesconto.Errors.none); }
        }
        public override bool CanUpdate()
        {
            Error = BusProdutoDesconto.Errors.none;
            // The only rule checked, so Duplicado is the only error this can report.
            if (NoError && ExisteDuplicado()) Error = BusProdutoDesconto.Errors.Duplicado;
            return NoError;
        }

        /// <summary>
        /// Loads every row of the same product and looks for another ID with equal refCiclo and
        /// refConcelho. Example: row 3 has Ciclo 2 and Concelho 5. Saving row 8 with Ciclo 2 and
        /// Concelho 5 returns true; saving row 3 itself returns false.
        /// </summary>
        private bool ExisteDuplicado()
        {
            BusProdutoDescontoList l = new BusProdutoDescontoList(Database);
            l.SelectByProdutoID(refProduto);

            for (int i = 0; i < l.Count; i++)
            {
                if (l[i].refCiclo == refCiclo && l[i].refConcelho == refConcelho && l[i].ID != ID) return true;
            }
            return false;
        }

        public override bool CanDelete()
        {
            Error = BusProdutoDesconto.Errors.none;
            return NoError;
        }
        
        /// <summary>
        /// Returns null when no row with that ID is found.
        /// </summary>
        public static BusProdutoDesconto GetByID(Sige3Database db, long ID)
        {
            BusProdutoDesconto Item = new BusProdutoDesconto(db);
            if (!Item.Select(ID)) return null;
            return Item;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BusProdutoDescontoList(this.Database);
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
