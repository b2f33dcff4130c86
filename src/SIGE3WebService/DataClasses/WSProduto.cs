/*
 * Exposes a product entity to web service callers as WSProduto, whose properties read and write
 * the Produto held in Entity, with some members reshaped on the way: the name comes from
 * Descricao, the profile from PlanoProfile's Nome, and a VAT rate is resolved to an Iva record.
 * Implicit operators convert between Produto and WSProduto in both directions and map null to
 * null, which lets members such as Familia return entity values directly. Static finders wrap the
 * results of ProdutoList queries through Convert, and GetByID loads one product through the base
 * Select.
 */
using QuabeLor;
using QuabeLor.Business.Familias;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Compostos;
using QuabeLor.Business.Produtos.Grupos;
using QuabeLor.Business.Produtos.IRS;
using QuabeLor.Business.Taxes;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Sige3.Business;
using SIGEWebService;
using System;
using System.Collections.Generic;

namespace SIGE3WebService.DataClasses
{
    /// <summary>
    /// Classe para suporte de chamadas Webservices
    /// </summary>
    public class WSProduto : UpdatableEntity<Produto>, IExternalEntity
    {
        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        public WSProduto()
        {
            // A new wrapper starts on a fresh Produto bound to the shared application database,
            // ready for Select or the property setters.
            Entity=new Produto(Sige3AppBase.Database);
        }

        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        /// <param name="iten">Objecto ProdutoDTO a converter.</param>
        public WSProduto(Produto iten)
            : base(iten)
        {
        }

        /// <summary>
        /// Converte uma lista de objectos ProdutoDTO para uma lista de objectos WSProduto
        /// </summary>
        /// <param name="lista">Lista de objectos da classe ProdutoDTO</param>
        /// <returns>Lista de objectos WSProduto </returns>
        public static List<WSProduto> Convert(List<Produto> lista)
        {
            return Convert<WSProduto>(lista);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto ProdutoDTO para um objecto WSProduto
        /// </summary>
        /// <param name="item">ProdutoDTO a converter</param>
        public static implicit operator WSProduto(Produto item)
        {
            if (item == null) return null;
            else return new WSProduto(item);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto WSProduto para um objecto de ProdutoDTO
        /// </summary>
        /// <param name="item">WSProduto a converter</param>
        public static implicit operator Produto(WSProduto item)
        {
            // Unwrapping returns the wrapper's own Entity, so changes made through the wrapper's
            // setters show on that Produto.
            if (item == null) return null;
            else return item.Entity;
        }

        public static WSProduto GetByID(long ID)
        {
            // Loads row ID into a wrapper built on a fresh Produto through the base Select, then
            // returns that wrapper.
            WSProduto ent = new WSProduto();
            ent.Select(ID);
            return ent;
        }

        public string Nome { get {
            System.Diagnostics.Debug.WriteLine("Produto: " + Entity.ID.ToString());
            return Entity.Descricao; } set { Entity.Descricao = value; } }
        public ProdutoTipos Tipo { get { return Entity.Tipo; } set { Entity.Tipo = value; } }
        /// <summary>
        /// Goes through the WSFamilia implicit operators both ways, so a product without a family
        /// reads as null.
        /// </summary>
        public WSFamilia Familia { get { return Entity.Familia; } set { Entity.Familia = value; } }
        /// <summary>
        /// A product without a plano profile reads as an empty string; this setter ignores the
        /// value, as do the setters of PrecoComIva, Grupos, Componentes and Stock.
        /// </summary>
        public string PlanoProfile { get { if (Entity.PlanoProfile == null) return ""; else return Entity.PlanoProfile.Nome; } set { } }
        public bool ContaParaIRS { get { return Entity.IRS; } set { Entity.IRS = value; } }
        public bool PodeVender { get { return Entity.PodeVender; } set { Entity.PodeVender = value; } }
        public bool PrecoVariavel { get { return Entity.PrecoVariavel; } set { Entity.PrecoVariavel = value; } }
        public decimal PrecoComIva { get { return Entity.PrecoBaseComIva; } set { } }
        /// <summary>
        /// The getter returns the rate stored on the product. The setter selects the Iva records
        /// with that tax and takes the first one. When none matches, it throws with the resource
        /// message and the rate, and Entity.Iva keeps its old value.
        /// </summary>
        public double IvaTaxa { get { return Entity.IvaTaxa; } set
            {
                IvaList lst = new IvaList(Sige3AppBase.Database);
                lst.SelectByTax(value);
                Iva iva = lst.FirstOrDefault();
                if (iva == null) throw new Exception(QuabeLor.Strings.MioResources.TaxaIvaNaoEncontrada + ": " + value.ToString());
                Entity.Iva = iva;
            } }

        public string ExternalID
        {
            get { return Entity.ExternalID; }
            set { Entity.ExternalID = value; }
        }


        public string Codigo
        {
            get { return Entity.Codigo; }
            set { Entity.Codigo = value; }
        }

        /// <summary>
        /// Reads PrecoBase but writes PrecoBaseSemAlteracao, so the getter and the setter use
        /// different entity members.
        /// </summary>
        public decimal Preco
        {
            get { return Entity.PrecoBase; }
            set { Entity.PrecoBaseSemAlteracao = value; }
        }

        public bool IvaIncluido
        {
            get { return Entity.IvaIncluido; }
            set { Entity.IvaIncluido = value; }
        }

        public bool ControlaStock
        {
            get { return Entity.ControlaStock; }
            set { Entity.ControlaStock = value; }
        }

        public bool IsComposto
        {
            get { return Entity.IsComposto; }
            set { Entity.IsComposto = value; }
        }

        public List<WSProdutoGrupo> Grupos
        {
            get { return WSProdutoGrupo.Convert(Entity.Grupos); }
            set { }
        }

        public List<WSProduto> Componentes
        {
            get { 
                // A non-composite product gives a new empty list; for a composite, each component
                // entry is reduced to its Componente product before wrapping.
                return Entity.IsComposto ? Convert(Entity.Componentes.ConvertAll<Produto>(p => p.Componente)) :
                new List<WSProduto>();
            }
            set { }
        }

        public double Stock
        {
            get { return Entity.Stock;  }
            set { }
        }

        public static List<WSProduto> GetAll()
        {
            // GetWithExternalID and GetWithoutExternalID below follow the same load-then-Convert
            // pattern, each with its own ProdutoList query.
            ProdutoList produtos = ProdutoList.SelectAll(Sige3AppBase.Database);
            return Convert(produtos);
        }
        public static List<WSProduto> GetWithExternalID()
        {
            ProdutoList produtos = ProdutoList.GetWithExternalID();
            return Convert(produtos);
        }

        public static List<WSProduto> GetWithoutExternalID()
        {
            ProdutoList produtos = ProdutoList.GetWithoutExternalID();
            return Convert(produtos);
        }
    }
}
