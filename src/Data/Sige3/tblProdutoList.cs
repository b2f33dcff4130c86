/*
 * Loads lists of product rows through named stored procedures. Each public method passes one
 * procedure name to LoadFromSP, inherited from DBEntityListBase, along with any filter arguments
 * in the order given, and the base list fills itself with entities of type T. The class is
 * abstract and generic, so a concrete subclass chooses the tblProduto-derived row type. The
 * methods share no state here beyond what the base list holds.
 */
using System;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// T is constrained to tblProduto, so every loaded row has the product entity's columns, and
    /// Sige3Database is the database type handed to the base list.
    /// </summary>
    [Serializable()]
    public abstract class tblProdutoList<T> : DBEntityListBase<T, Sige3Database> where T : tblProduto
    {

        /// <summary>
        /// The database object goes straight to the base list, and the LoadFromSP calls below rely
        /// on it.
        /// </summary>
        public tblProdutoList(Sige3Database Database) : base(Database) { }

        /// <summary>
        /// Each of these five loaders takes one foreign-key value and passes it as the procedure's
        /// only argument.
        /// </summary>
        public void SelectByrefVector(long refVector) { this.LoadFromSP("tblProduto_SelectByrefVector", refVector); }
        public void SelectByrefIva(long refIva) { this.LoadFromSP("tblProduto_SelectByrefIva", refIva); }
        public void SelectByrefImagem(long refImagem) { this.LoadFromSP("tblProduto_SelectByrefImagem", refImagem); }
        public void SelectByrefFamilia(long refFamilia) { this.LoadFromSP("tblProduto_SelectByrefFamilia", refFamilia); }
        public void SelectByrefEntidade(long refEntidade) { this.LoadFromSP("tblProduto_SelectByrefEntidade", refEntidade); }

        // SPs specials
        public void Bottom10Stock() { this.LoadFromSP("tblProduto_clist_Bottom10Stock"); }
        /// <summary>
        /// The procedures in the clist group take zero to four arguments. String filters such as
        /// Descricao are passed as given, with no trimming or null check in this class.
        /// </summary>
        public void SelectByDescricao(string Descricao) { this.LoadFromSP("tblProduto_clist_SelectByDescricao", Descricao); }
        public void SelectByPOSPagina(long POSPaginaID) { this.LoadFromSP("tblProduto_clist_SelectByPOSPagina", POSPaginaID); }
        public void SelectByPrecoBaseASC() { this.LoadFromSP("tblProduto_clist_SelectByPrecoBaseASC"); }
        public void SelectByPrecoBaseDESC() { this.LoadFromSP("tblProduto_clist_SelectByPrecoBaseDESC"); }
        public void SelectRowActivos() { this.LoadFromSP("tblProduto_clist_SelectRowActivos"); }
        public void SelectRowAll1() { this.LoadFromSP("tblProduto_clist_SelectRowAll1"); }
        public void SelectRowAllOrderCodigo() { this.LoadFromSP("tblProduto_clist_SelectRowAllOrderCodigo"); }
        public void SelectRowArmazem(long armazemid) { this.LoadFromSP("tblProduto_clist_SelectRowArmazem", armazemid); }
        public void SelectRowByBusActivo() { this.LoadFromSP("tblProduto_clist_SelectRowByBusActivo"); }
        /// <summary>
        /// The four arguments reach the procedure in this exact order: user id, the two flags, then
        /// the year value. Reordering them here changes which procedure parameter each value lands
        /// in.
        /// </summary>
        public void SelectRowByBusActivoUtilizador(long UtilizadorID, bool retira100, bool retirarestricoes, long anolectivo) { this.LoadFromSP("tblProduto_clist_SelectRowByBusActivoUtilizador", UtilizadorID, retira100, retirarestricoes, anolectivo); }
        public void SelectRowByCodigo(string Codigo) { this.LoadFromSP("tblProduto_clist_SelectRowByCodigo", Codigo); }
        public void SelectRowByComponentes(long ID) { this.LoadFromSP("tblProduto_clist_SelectRowByComponentes", ID); }
        public void SelectRowByEAN(string EAN) { this.LoadFromSP("tblProduto_clist_SelectRowByEAN", EAN); }
        public void SelectRowByEscalao(long ID) { this.LoadFromSP("tblProduto_clist_SelectRowByEscalao", ID); }
        public void SelectRowByExternalID(string ExternalID) { this.LoadFromSP("tblProduto_clist_SelectRowByExternalID", ExternalID); }
        public void SelectRowByFornecedor(long ID) { this.LoadFromSP("tblProduto_clist_SelectRowByFornecedor", ID); }
        public void SelectRowByGrupo(long GrupoID) { this.LoadFromSP("tblProduto_clist_SelectRowByGrupo", GrupoID); }
        public void SelectRowByGrupoOrderCodigo(long GrupoID) { this.LoadFromSP("tblProduto_clist_SelectRowByGrupoOrderCodigo", GrupoID); }
        /// <summary>
        /// Tipo is an int here, unlike the long id filters around it.
        /// </summary>
        public void SelectRowByGrupoTipo(int Tipo) { this.LoadFromSP("tblProduto_clist_SelectRowByGrupoTipo", Tipo); }
        public void SelectRowByIva(long ID) { this.LoadFromSP("tblProduto_clist_SelectRowByIva", ID); }
        public void SelectRowByTipo(int Tipo) { this.LoadFromSP("tblProduto_clist_SelectRowByTipo", Tipo); }
        public void SelectRowEscalao() { this.LoadFromSP("tblProduto_clist_SelectRowEscalao"); }
        public void SelectRowUnderStockMinimo(long Armazem) { this.LoadFromSP("tblProduto_clist_SelectRowUnderStockMinimo", Armazem); }
        public void SelectWithExternalID() { this.LoadFromSP("tblProduto_clist_SelectWithExternalID"); }
        public void SelectWithoutExternalID() { this.LoadFromSP("tblProduto_clist_SelectWithoutExternalID"); }
        public void Top10BestSeller() { this.LoadFromSP("tblProduto_clist_Top10BestSeller"); }
        public void Top10Stock() { this.LoadFromSP("tblProduto_clist_Top10Stock"); }
    }
}
