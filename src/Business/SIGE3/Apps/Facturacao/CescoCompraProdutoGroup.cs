using System.Collections.Generic;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.SIGE3.Apps.Facturacao
{
    /// <summary>
    /// Basket items of one product at one unit price, billed as a single line.
    /// </summary>
    public class CescoCompraProdutoGroup
    {
        private readonly List<CestoCompraProdutos> _lista = new List<CestoCompraProdutos>();

        public CescoCompraProdutoGroup(CestoCompraProdutos item)
        {
            Produto = item.Produto;
            Valor = item.Valor;
            Add(item);
        }

        public Produto Produto { get; private set; }

        /// <summary>
        /// Unit price of the group's items.
        /// </summary>
        public decimal Valor { get; private set; }

        /// <summary>
        /// Sum of the items' quantities.
        /// </summary>
        public int Quantidade { get; private set; }

        public List<CestoCompraProdutos> Lista { get { return _lista; } }

        /// <summary>
        /// The first item's note followed by the dates of all items, e.g. "Consumo - Refeicao:
        /// 02-03-2020, 05-03-2020".
        /// </summary>
        public string Descricao
        {
            get
            {
                List<string> datas = new List<string>();
                foreach (CestoCompraProdutos item in _lista) datas.Add(MioConv.DateToStr(item.Data));
                string obs = _lista.Count > 0 ? _lista[0].Obs : "";
                string dias = string.Join(", ", datas.ToArray());
                return string.IsNullOrEmpty(obs) ? dias : obs + ": " + dias;
            }
        }

        /// <summary>
        /// True when the item is of this group's product and unit price.
        /// </summary>
        public bool Accepts(CestoCompraProdutos item)
        {
            return item.refProduto == (Produto == null ? 0 : Produto.ID) && item.Valor == Valor;
        }

        public void Add(CestoCompraProdutos item)
        {
            _lista.Add(item);
            Quantidade += item.Quantidade;
        }
    }
}
