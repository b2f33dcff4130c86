/*
 * Row that links a location to a product group for bookings. The group is fetched by
 * refProdutoGrupo on first read and held for the row's lifetime. Validation never fails and the
 * display name is empty.
 */
using QuabeLor.Data;

namespace QuabeLor.Business.GestaoEspacos
{
    /// <summary>
    /// Links a location to a product group sold for its space bookings.
    /// </summary>
    public class GestaoEspacosProdutoLocal : QuabeLor.Data.Sige3.tblGestaoEspacoProdutoLocal
    {
        public enum Errors
        {
            none = 0,
        }
        public Errors Error;

        public GestaoEspacosProdutoLocal(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        /// <summary>
        /// Cache for ProdutoGrupo; it starts null and is filled by the getter.
        /// </summary>
        private QuabeLor.Business.Produtos.Grupos.ProdutoGrupo _ProdutoGrupo;

        /// <summary>
        /// The product group, loaded on first read.
        /// </summary>
        public QuabeLor.Business.Produtos.Grupos.ProdutoGrupo ProdutoGrupo
        {
            get
            {
                // The group loads only while the cache is null. If GetByID returns null, the next
                // read tries again. A change to refProdutoGrupo after the first read still returns
                // the group already held.
                if (_ProdutoGrupo == null)
                    _ProdutoGrupo = QuabeLor.Business.Produtos.Grupos.ProdutoGrupo.GetByID(refProdutoGrupo);
                return _ProdutoGrupo;
            }
        }

        public override string ErrorMsg()
        {
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Error is set to none before the check, so updates are always allowed.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new GestaoEspacosProdutoLocalList(this.Database);
        }

        public override string DisplayName
        {
            // No display text is given for the link.
            get { return ""; }
        }
    }
}
