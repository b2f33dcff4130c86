using QuabeLor.Business.Produtos.Grupos;
using QuabeLor.Sige3.Business;
using SIGEWebService;
using System;
using System.Collections.Generic;

namespace SIGE3WebService.DataClasses
{
    /// <summary>
    /// Classe para suporte de chamadas Webservices
    /// </summary>
    public class WSProdutoGrupos : EntityWrapper<ProdutoGrupos>
    {
        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        public WSProdutoGrupos()
        {
            // New links start from an empty ProdutoGrupos bound to the shared database.
            Entity = new ProdutoGrupos(Sige3AppBase.Database);
        }

        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        /// <param name="iten">Objecto ProdutoGruposDTO a converter.</param>
        public WSProdutoGrupos(ProdutoGrupos iten)
            : base(iten)
        {
        }

        /// <summary>
        /// Converte uma lista de objectos ProdutoGruposDTO para uma lista de objectos WSProdutoGrupos
        /// </summary>
        /// <param name="lista">Lista de objectos da classe ProdutoGruposDTO</param>
        /// <returns>Lista de objectos WSProdutoGrupos </returns>
        public static List<WSProdutoGrupos> Convert(List<ProdutoGrupos> lista)
        {
            // Each link is wrapped without copying, so the wrapper and the list share the same
            // ProdutoGrupos objects.
            return Convert<WSProdutoGrupos>(lista);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto ProdutoGruposDTO para um objecto WSProdutoGrupos
        /// </summary>
        /// <param name="item">ProdutoGruposDTO a converter</param>
        public static implicit operator WSProdutoGrupos(ProdutoGrupos item)
        {
            // A null link converts to null instead of an empty wrapper.
            if (item == null) return null;
            else return new WSProdutoGrupos(item);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto WSProdutoGrupos para um objecto de ProdutoGruposDTO
        /// </summary>
        /// <param name="item">WSProdutoGrupos a converter</param>
        public static implicit operator ProdutoGrupos(WSProdutoGrupos item)
        {
            if (item == null) return null;
            else return item.Entity;
        }

        /// <summary>
        /// The returned wrapper always exists, even when no link has the given ID.
        /// </summary>
        public static WSProdutoGrupos GetByID(long ID)
        {
            var ent = new ProdutoGrupos(Sige3AppBase.Database);
            ent.Select(ID);
            // The implicit conversion wraps the entity on return.
            return ent;
        }

        /// <summary>
        /// The product and group are held only by ID here, with no navigation objects, so the pair
        /// defines the link.
        /// </summary>
        public Int64 refProduto { get { return Entity.refProduto; } set { Entity.refProduto = value; } }
        public Int64 refProdutoGrupo { get { return Entity.refProdutoGrupo; } set { Entity.refProdutoGrupo = value; } }
    }
}
