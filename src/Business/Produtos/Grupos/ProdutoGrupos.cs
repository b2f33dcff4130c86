/*
 * Maps one product-to-group link row and loads its group through a Lazy holder on first use. The
 * row records no error: CanUpdate and CanDelete reset Error to none and so return true, and
 * ErrorMsg is empty.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Produtos.Grupos
{
    /// <summary>
    /// Links one product (refProduto) to one product group (refProdutoGrupo).
    /// </summary>
    public class ProdutoGrupos : tblProdutoGrupos
    {
        public enum Errors
        {
            none
        }
        private Errors Error;

        public ProdutoGrupos(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// The holder's group object is built with the application's shared database when the row
        /// is constructed, not with the db given to this row.
        /// </summary>
        private QuabeLor.Data.Lazy<ProdutoGrupo> _ProdutoGrupo = new QuabeLor.Data.Lazy<ProdutoGrupo>(new ProdutoGrupo(Sige3AppBase.Database));
        /// <summary>
        /// The group named by refProdutoGrupo, loaded on first use; null when there is none.
        /// </summary>
        public ProdutoGrupo ProdutoGrupo
        {
            get { return _ProdutoGrupo.GetValue(refProdutoGrupo); }
        }

        public override string ErrorMsg() { return ""; }
        public override bool NoError { get { return Error == Errors.none; } }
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
        public override IDBEntityListBase GetListInstance() { return new ProdutoGruposList(Database); }
        public override string DisplayName
        {
            // Gives an empty string instead of null when no group loads, so display code needs no
            // null check.
            get { return ProdutoGrupo == null ? "" : ProdutoGrupo.Nome; }
        }
    }
}
