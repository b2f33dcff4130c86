/*
 * Business helper for a document line that builds or fetches related objects on the line's own
 * database. It supplies new products and bookings, the line's refectories, its bus period and
 * pass-period, and a pending bus sales list. Every call creates or queries afresh, and nothing is
 * cached between calls.
 */
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Linhas.Refeitorios;
using QuabeLor.Business.Documentos.Refeitorios;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business.Pendentes.Vendas;
using QuabeLor.Business;

namespace QuabeLor.Sige3.Documentos.Linhas
{
    public class DocumentoLinhaBusiness : DocumentoLinhaBusinessBase
    {
        public DocumentoLinhaBusiness(DocumentoLinha parent)
            : base(parent)
        { 
            
        }

        /// <summary>
        /// Uses as, so a parent of another type yields null here instead of a cast exception.
        /// </summary>
        private new DocumentoLinha _parent
        {
            get
            {
                return base._parent as DocumentoLinha;
            }
        }

        public override QuabeLor.Business.ItblProduto NewProduto()
        {
            return new QuabeLor.Business.Produtos.Produto(_parent.Database);
        }

        public override QuabeLor.Business.Documentos.Linhas.Refeitorios.ItblDocumentoLinhaRefeitorioList GetRefeitorios()
        {
            // Selects the refectory rows linked to this line.
            return DocumentoLinhaRefeitorioList.SelectByDocumentoLinha(_parent.Database, _parent);
        }

        public override QuabeLor.Business.Documentos.DocumentoLinhaMarcacaoBase NewDocumentoLinhaMarcacao()
        {
            return new DocumentoLinhaMarcacao(_parent);
        }
        
        public BusPeriodo GetBusPeriodo()
        {
            // Looks the period up by the line's refBusPeriodo key.
            return BusPeriodo.GetByID(_parent.Database, _parent.refBusPeriodo);
        }

        public BusPeriodoPasse GetBusPeriodoPasse()
        {
            // The pass key and the period key are matched together.
            return BusPeriodoPasseList.Select(_parent.Database, _parent.refBusPasse, _parent.refBusPeriodo);
        }

        internal QuabeLor.Business.Pendentes.Vendas.VendaPendenteBUSList GetVendaPendenteBusList()
        {
            // Returns a new list bound to the line's database on each call.
            return new QuabeLor.Business.Pendentes.Vendas.VendaPendenteBUSList(_parent.Database);
        }
    }
}
