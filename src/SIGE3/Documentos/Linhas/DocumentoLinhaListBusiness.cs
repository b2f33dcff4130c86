/*
 * Business adapter for a document-line list whose only added behaviour is creating new
 * DocumentoLinha items on the list's database.
 */
using QuabeLor.Business.Documentos.Linhas;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Sige3.Documentos.Linhas
{
    public class DocumentoLinhaListBusiness : DocumentoLinhaListBusinessBase
    {
        public DocumentoLinhaListBusiness(DocumentoLinhaList parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Typed view of the base parent; the cast throws if the parent is not a
        /// DocumentoLinhaList.
        /// </summary>
        public new DocumentoLinhaList _parent
        {
            get
            {
                return (DocumentoLinhaList)base._parent;
            }
        }

        public override ItblDocumentoLinha NewDocumentoLinha()
        {
            return new DocumentoLinha(_parent.Database);
        }
    }
}
