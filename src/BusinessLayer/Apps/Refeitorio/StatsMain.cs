/*
 * Builds per-product meal totals for one period and date. ActualizaTotais loads the meals, and
 * AddRow folds each one into the row for its product, matched by ProdutoID, creating rows in the
 * order products are first seen.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;


namespace QuabeLor.BusinessLayer.Apps.Refeitorio
{
    public class StatsMain : List<StatsMain_Row>
    {
        Sige3Database _database;

        public StatsMain(Sige3Database database)
        {
            _database = database;
        }

        public Sige3Database Database
        {
            get { return _database; }
        }

        /// <summary>
        /// Linear scan by ProdutoID, so two distinct Produto instances with the same ID share a
        /// row; returns -1 for null or no match.
        /// </summary>
        private int IndexOfProduto(Produto produto)
        {
            if (produto == null) return -1;
            for (int i = 0; i < this.Count; i++)
                if (this[i].Produto.ProdutoID == produto.ProdutoID) return i;
            return -1;
        }

        private void AddRow(Refeicao rm)
        {
            if (rm == null || rm.Produto == null) return;
            StatsMain_Row row;
            int i = IndexOfProduto(rm.Produto);
            if (i > -1)
                row = this[i];
            else
            {
                row = new StatsMain_Row(rm.Produto);
                Add(row);
            }

            // Example: two meals for one product with 10 and 5 marked and 8 and 5 consumed give
            // Total 15 and Servidas 13; the ComMulta counters are not touched here.
            row.Total += rm.RefeicoesMarcadas;
            row.Servidas += rm.RefeicoesConsumidas;
        }

        public static StatsMain ActualizaTotais(Periodo periodo, DateTime data)
        {
            Sige3Database db = Sige3.Business.Sige3AppBase.Database;
            StatsMain ret = new StatsMain(db);
            // A null period yields an empty list rather than an error.
            if (periodo == null) return ret;

            RefeicaoList list = new RefeicaoList(db);
            list.SelectByPeriodoData(periodo, data);

            for (int i = 0; i < list.Count; i++)
                ret.AddRow(list[i]);

            return ret;

        }


    }
}
