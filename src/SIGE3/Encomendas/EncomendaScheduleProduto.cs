/*
 * A product placed in an order schedule, stored through tblEncomendaScheduleProduto. Its Produto
 * and its EncomendaSchedule load lazily by reference ID and are cached. The ref setter overrides
 * clear that cache. The object setters write only the ID, so the next read reloads from the
 * database. Inicio and Fim come from the parent schedule. CanUpdate requires a product before
 * saving, and ErrorMsg maps the stored Error to a resource string.
 */
using System;
using QuabeLor;
using QuabeLor.Business.Produtos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Sige3.Encomendas
{
    public class EncomendaScheduleProduto : QuabeLor.Data.Sige3.tblEncomendaScheduleProduto
    {
        private Produto _Produto;
        private EncomendaSchedule _EncomendaSchedule;

        public enum Errors
        {
            none = 0,
            ProdutoNull = 1
        }

        public Errors Error;

        public EncomendaScheduleProduto(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = default(QuabeLor.Data.Deleteds);
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public EncomendaScheduleProduto()
            : this(Sige3AppBase.Database)
        {
        }

        public Produto Produto
        {
            get
            {
                // Loaded through Produto.Select on first read. A null result is not cached and is
                // looked up again on the next read.
                if (_Produto == null) _Produto = Produto.Select(Database, refProduto);
                return _Produto;
            }
            set
            {
                if(value == null) refProduto = 0;
                else refProduto = value.ProdutoID;
            }
        }

        public String ProdutoNome { get { return (Produto == null) ? "" : Produto.Descricao; } }

        public override long refProduto
        {
            get
            {
                return base.refProduto;
            }
            set
            {
                base.refProduto = value;
                _Produto = null;
            }
        }

        public EncomendaSchedule EncomendaSchedule
        {
            get
            {
                // The schedule is fetched by ID on first use and reused until refEncomendaSchedule
                // changes.
                if (_EncomendaSchedule == null) _EncomendaSchedule = QuabeLor.Sige3.Encomendas.EncomendaSchedule.GetByID(Database, refEncomendaSchedule);
                return _EncomendaSchedule;
            }
            set
            {
                if (value == null) refEncomendaSchedule = 0;
                else refEncomendaSchedule = value.ID;
            }
        }

        public String EncomendaScheduleNome { get { return (this.EncomendaSchedule == null) ? "" : this.EncomendaSchedule.Nome; } }
        public override long refEncomendaSchedule
        {
            get
            {
                return base.refEncomendaSchedule;
            }
            set
            {
                base.refEncomendaSchedule = value;
                _EncomendaSchedule = null;
            }
        }

        /// <summary>
        /// Without a loadable parent schedule, both Inicio and Fim fall back to the current local
        /// time instead of failing.
        /// </summary>
        public DateTime Inicio { get { return (this.EncomendaSchedule == null) ? DateTime.Now : EncomendaSchedule.Inicio; } }
        public DateTime Fim { get { return (this.EncomendaSchedule == null) ? DateTime.Now : EncomendaSchedule.Fim; } }

        public EncomendaScheduleProduto Clone()
        {
            return (EncomendaScheduleProduto)MemberwiseClone();
        }

        public Boolean Equals(EncomendaScheduleProduto exemplo)
        {
            if (exemplo == null) return false;
            // Compares IDs only, so other fields may differ between two equal objects.
            return exemplo.ID == ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.ProdutoNull:
                    return Strings.MioResources.ENecessarioEscolherUmProduto;
            }
            return "";
        }

        public override Boolean NoError
        {
            get { return Error == Errors.none; }
        }

        public override Boolean CanUpdate()
        {
            Error = Errors.none;
            // A product reference of 0 counts as no product.
            if (NoError && refProduto == 0) Error = Errors.ProdutoNull;
            return NoError;
        }

        public override Boolean CanDelete()
        {
            Error = Errors.none;
            // Deletion is never blocked here.
            return NoError;
        }

        public static EncomendaScheduleProduto GetByID(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            EncomendaScheduleProduto e = new EncomendaScheduleProduto(db);
            // Null means no row was found with that ID.
            if (!e.Select(ID)) return null;
            return e;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new EncomendaScheduleProdutoList(Database);
        }

        public override string DisplayName
        {
            get
            {
                // No display name is given for this entity.
                return "";
            }
        }
    }
}
