/*
 * Builds product-info lists scoped to the warehouse of the current workstation. Every getter
 * creates a list on the application database and passes MioApplication.PostoPC.refArmazem to the
 * inherited select. GetAll passes 0 as the group argument where GetByGrupo passes the given group,
 * and GetAllInactivos uses the separate inactive-product select.
 */
using System;
using QuabeLor.Strings;using System.Text;
using QuabeLor.Data.Sige3;using QuabeLor.Forms;using System.IO;using System.Windows.Forms;using System.Diagnostics;
using QuabeLor.Business;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Cartoes;

namespace QuabeLor.Business.UtilizadorInfos
{
    public class ProdutoInfoList : tblProdutoInfoList<ProdutoInfo>,IListWithID
    {
        public ProdutoInfoList(Sige3Database db) : base(db) { }
        /// <summary>
        /// Factory the base list calls for each loaded row, so the rows are ProdutoInfo objects.
        /// </summary>
        protected override ProdutoInfo CreateItem(Sige3Database database)
        {
            return new ProdutoInfo(database);
        }

        public static ProdutoInfoList GetAll()
        {
            ProdutoInfoList ul = new ProdutoInfoList(MioApplication.Database);
            ul.Select(0, MioApplication.PostoPC.refArmazem);
            return ul;
        }

        public static ProdutoInfoList GetAllInactivos()
        {
            ProdutoInfoList ul = new ProdutoInfoList(MioApplication.Database);
            ul.SelectInactivos(MioApplication.PostoPC.refArmazem);
            return ul;
        }

        public static ProdutoInfoList GetByGrupo(long GrupoID)
        {
            ProdutoInfoList ul = new ProdutoInfoList(MioApplication.Database);
            ul.Select(GrupoID,MioApplication.PostoPC.refArmazem);
            return ul;
        }
    }
}
