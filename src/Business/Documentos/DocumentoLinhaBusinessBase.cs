using QuabeLor.Business.Documentos.Linhas.Refeitorios;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Refeicoes;

namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// Line logic shared by the applications: the line's product. The application's subclass
    /// makes the product, the line's canteens and its booking.
    /// </summary>
    public abstract class DocumentoLinhaBusinessBase : DocumentoLinhaBaseBusinessBase
    {
        protected ItblDocumentoLinha _parent;

        protected DocumentoLinhaBusinessBase(ItblDocumentoLinha parent)
        {
            _parent = parent;
        }

        public abstract ItblProduto NewProduto();

        public abstract ItblDocumentoLinhaRefeitorioList GetRefeitorios();

        public abstract DocumentoLinhaMarcacaoBase NewDocumentoLinhaMarcacao();

        /// <summary>
        /// True when the line's meals can be taken at the canteen: it is the line's own canteen
        /// or one of its extra canteens.
        /// </summary>
        public bool IsValid(ItblRefeitorio refeitorio)
        {
            DocumentoLinha l = _parent as DocumentoLinha;
            if (l == null || refeitorio == null) return false;
            if (l.refRefeitorio == refeitorio.ID) return true;
            QuabeLor.Business.Documentos.Refeitorios.DocumentoLinhaRefeitorioList extra = GetRefeitorios() as QuabeLor.Business.Documentos.Refeitorios.DocumentoLinhaRefeitorioList;
            return extra != null && extra.Exists(r => r.refRefeitorio == refeitorio.ID);
        }

        /// <summary>
        /// The line's product (null when the line has none).
        /// </summary>
        public Produto GetProduto()
        {
            DocumentoLinha l = _parent as DocumentoLinha;
            return l == null ? null : l.Produto;
        }
    }
}
