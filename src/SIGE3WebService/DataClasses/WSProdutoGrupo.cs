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
    public class WSProdutoGrupo : EntityWrapper<ProdutoGrupo>
    {
        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        public WSProdutoGrupo()
        {
            // New groups start from an empty ProdutoGrupo bound to the shared database.
            Entity = new ProdutoGrupo(Sige3AppBase.Database);
        }

        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        /// <param name="iten">Objecto ProdutoGrupoDTO a converter.</param>
        public WSProdutoGrupo(ProdutoGrupo iten) : base(iten) { }

        /// <summary>
        /// Converte uma lista de objectos ProdutoGrupoDTO para uma lista de objectos WSProdutoGrupo
        /// </summary>
        /// <param name="lista">Lista de objectos da classe ProdutoGrupoDTO</param>
        /// <returns>Lista de objectos WSProdutoGrupo </returns>
        public static List<WSProdutoGrupo> Convert(List<ProdutoGrupo> lista)
        {
            // The generic helper of EntityWrapper<ProdutoGrupo> is called explicitly, because the
            // one-argument Convert in this class would match first.
            return EntityWrapper<ProdutoGrupo>.Convert<WSProdutoGrupo>(lista);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto ProdutoGrupoDTO para um objecto WSProdutoGrupo
        /// </summary>
        /// <param name="item">ProdutoGrupoDTO a converter</param>
        public static implicit operator WSProdutoGrupo(ProdutoGrupo item)
        {
            // A null group converts to null, so WSProduto.Grupos can map entity lists without
            // wrapping empty values.
            if (item == null) return null;
            else return new WSProdutoGrupo(item);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto WSProdutoGrupo para um objecto de ProdutoGrupoDTO
        /// </summary>
        /// <param name="item">WSProdutoGrupo a converter</param>
        public static implicit operator ProdutoGrupo(WSProdutoGrupo item)
        {
            if (item == null) return null;
            else return item.Entity;
        }

        /// <summary>
        /// The result is not null-checked; the wrapper always exists, even when no group has the
        /// given ID.
        /// </summary>
        public static WSProdutoGrupo GetByID(long ID)
        {
            ProdutoGrupo ent = new ProdutoGrupo(Sige3AppBase.Database);
            ent.Select(ID);
            // The ProdutoGrupo to WSProdutoGrupo conversion does the wrapping here.
            return ent;
        }

        public string Nome { get { return Entity.Nome; } set { Entity.Nome = value; } }
        /// <summary>
        /// ID can be set, and WSProdutoIO.GetByGrupoDatas filters by this value.
        /// </summary>
        public Int64 ID { get { return Entity.ID; } set { Entity.ID = value; } }
    }
}
