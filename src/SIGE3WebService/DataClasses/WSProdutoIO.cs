/*
 * Exposes stock movement records (ProdutoIO) to web service callers and adds stock queries and
 * corrections on top of them. The properties pass through to the entity, with product and
 * warehouse given as IDs and Quant able to be negative. The date-range finders load movements by
 * product, group, IRS sector or family and drop CorreccaoStock entries before wrapping. As a
 * result, the corrections that SetStock and SetStockDataArmazem insert never appear in those
 * lists. GetStock reads stock figures directly from the database's PropertiesProvider and reports
 * a missing value as 0.
 */
using QuabeLor.Business.Produtos.IOs;
using QuabeLor.BusinessLayer.IOs;
using QuabeLor.Sige3.Business;
using SIGEWebService;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SIGE3WebService.DataClasses
{
    /// <summary>
    /// Classe para suporte de chamadas Webservices
    /// </summary>
    public class WSProdutoIO : EntityWrapper<ProdutoIO>
    {
        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        public WSProdutoIO()
        {
            Entity = new ProdutoIO(Sige3AppBase.Database);
        }

        /// <summary>
        /// Cria uma nova instancia da Classe
        /// </summary>
        /// <param name="iten">Objecto ProdutoIODTO a converter.</param>
        public WSProdutoIO(ProdutoIO iten) : base(iten) { }

        /// <summary>
        /// Converte uma lista de objectos ProdutoIODTO para uma lista de objectos WSProdutoIO
        /// </summary>
        /// <param name="lista">Lista de objectos da classe ProdutoIODTO</param>
        /// <returns>Lista de objectos WSProdutoIO </returns>
        public static List<WSProdutoIO> Convert(List<ProdutoIO> lista)
        {
            return Convert<WSProdutoIO>(lista);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto ProdutoIODTO para um objecto WSProdutoIO
        /// </summary>
        /// <param name="item">ProdutoIODTO a converter</param>
        public static implicit operator WSProdutoIO(ProdutoIO item)
        {
            if (item == null) return null;
            else return new WSProdutoIO(item);
        }

        /// <summary>
        /// Operador IMPLÍCITO que converte um objecto WSProdutoIO para um objecto de ProdutoIODTO
        /// </summary>
        /// <param name="item">WSProdutoIO a converter</param>
        public static implicit operator ProdutoIO(WSProdutoIO item)
        {
            if (item == null) return null;
            else return item.Entity;
        }

        /// <summary>
        /// Unlike WSProduto.GetByID, this loads into a bare ProdutoIO, and the implicit operator
        /// wraps it on return.
        /// </summary>
        public static WSProdutoIO GetByID(long ID)
        {
            ProdutoIO ent = new ProdutoIO(Sige3AppBase.Database);
            ent.Select(ID);
            return ent;
        }

        public double Quant { get { return Entity.Quant; } set { Entity.Quant = value; } }
        public ProdutoIOTipo Tipo { get { return Entity.Tipo; } set { Entity.Tipo = value; } }
        public string Descricao { get { return Entity.Descricao; } set { Entity.Descricao = value; } }
        public DateTime Data { get { return Entity.Data; } set { Entity.Data = value; } }
        public Int64 ProdutoID { get { return Entity.refProduto; } set { Entity.refProduto = value; } }
        public decimal PrecoUnitario { get { return Entity.PrecoUnitario; } set { Entity.PrecoUnitario = value; } }
        public Int64 ArmazemID { get { return Entity.refArmazem; } set { Entity.refArmazem = value; } }

        /// <summary>
        /// Reports the linked product's IsComposto, or false when the movement has no Produto;
        /// assigned values are ignored.
        /// </summary>
        public bool IsComposto
        {
            get { if (Entity.Produto != null) return Entity.Produto.IsComposto;
                return false; }
            set { }
        }

        public static List<WSProdutoIO> GetByProdutoDatas(WSProduto produto, DateTime dataInicio, DateTime dataFim)
        {
            // Selects the movements of the product's ID between the two dates and then removes the
            // stock corrections. A null produto throws on the ID access. The group, sector and
            // family variants below do the same with their own select.
            var lst = new ProdutoIOList(Sige3AppBase.Database);
            lst.SelectRowByProdutoDatas(produto.ID, dataInicio, dataFim);
            lst.RemoveAll(p => p.Tipo == ProdutoIOTipo.CorreccaoStock);
            return Convert(lst);
        }

        public static List<WSProdutoIO> GetByGrupoDatas(WSProdutoGrupo grupo, DateTime dataInicio, DateTime dataFim)
        {
            ProdutoIOList lst = new ProdutoIOList(Sige3AppBase.Database);
            lst.SelectRowByGrupoDatas(grupo.ID, dataInicio, dataFim);
            lst.RemoveAll(p => p.Tipo == ProdutoIOTipo.CorreccaoStock);
            return Convert(lst);
        }

        public static List<WSProdutoIO> GetBySectorDatas(WSSectorIRS sector, DateTime dataInicio, DateTime dataFim)
        {
            ProdutoIOList lst = new ProdutoIOList(Sige3AppBase.Database);
            lst.SelectRowBySectorIRSDatas(sector.ID, dataInicio, dataFim);
            lst.RemoveAll(p => p.Tipo == ProdutoIOTipo.CorreccaoStock);
            return Convert(lst);
        }

        public static List<WSProdutoIO> GetByFamiliaDatas(WSFamilia familia, DateTime dataInicio, DateTime dataFim)
        {
            ProdutoIOList lst = new ProdutoIOList(Sige3AppBase.Database);
            lst.SelectRowByFamiliaDatas(familia.ID, dataInicio, dataFim);
            lst.RemoveAll(p => p.Tipo == ProdutoIOTipo.CorreccaoStock);
            return Convert(lst);
        }

        /// <summary>
        /// Asks the provider for the product's stock in one warehouse at the given date. Null or
        /// DBNull becomes 0, and any other result must be a boxed double for the cast to succeed.
        /// </summary>
        public static double GetStock(WSProduto produto, Int64 refArmazem, DateTime data)
        {
            object stock = Sige3AppBase.Database.PropertiesProvider.Produto_StockADataArmazem(produto.ID, data, refArmazem);
            if (stock == null || stock == DBNull.Value) return 0;
            return (double)stock;
        }

        /// <summary>
        /// Same as the overload above, but it calls Produto_StockAData, which takes no warehouse
        /// argument.
        /// </summary>
        public static double GetStock(WSProduto produto, DateTime data)
        {
            object stock = Sige3AppBase.Database.PropertiesProvider.Produto_StockAData(produto.ID, data);
            if (stock == null || stock == DBNull.Value) return 0;
            return (double)stock;
        }


        /// <summary>
        /// Sets a product's stock in a warehouse to valor by inserting a CorreccaoStock movement
        /// for the difference from the current figure. For example, a current stock of 12 and a
        /// valor of 10 give stockCorrigir -2, so a movement with Quant -2 is inserted. A zero
        /// difference returns true without inserting. Otherwise, the result is true when Insert
        /// returns a positive value.
        /// </summary>
        public static bool SetStock(Int64 produtoID, Int64 armazemid, string descricao, double valor, DateTime data)
        {
            object stock = Sige3AppBase.Database.PropertiesProvider.Produto_Stock(produtoID, armazemid, data);
            // With no current stock value the stock is taken as 0, so the first stock of a
            // product can be set this way.
            if (stock == null || stock == DBNull.Value) stock = 0.0;
            double stockOld = (double)stock;
            double stockCorrigir = valor - stockOld;
            if (stockCorrigir == 0) return true;
            ProdutoIO io = new ProdutoIO(Sige3AppBase.Database);
            io.refProduto = produtoID;
            io.refArmazem = armazemid;
            io.Tipo = ProdutoIOTipo.CorreccaoStock;
            io.Descricao = descricao;
            io.Data = data;
            io.Quant = stockCorrigir;
            return io.Insert() > 0;
        }

        /// <summary>
        /// Works like SetStock, but it takes the current figure from Produto_StockADataArmazem, the
        /// query GetStock uses for one warehouse, which takes the date before the warehouse ID.
        /// </summary>
        public static bool SetStockDataArmazem(Int64 produtoID, Int64 armazemid, string descricao, double valor, DateTime data)
        {
            object stock = Sige3AppBase.Database.PropertiesProvider.Produto_StockADataArmazem(produtoID, data, armazemid);
            if (stock == null || stock == DBNull.Value) stock = 0.0;
            double stockOld = (double)stock;
            double stockCorrigir = valor - stockOld;
            if (stockCorrigir == 0) return true;
            ProdutoIO io = new ProdutoIO(Sige3AppBase.Database);
            io.refProduto = produtoID;
            io.refArmazem = armazemid;
            io.Tipo = ProdutoIOTipo.CorreccaoStock;
            io.Descricao = descricao;
            io.Data = data;
            io.Quant = stockCorrigir;
            return io.Insert() > 0;
        }
    }
}
