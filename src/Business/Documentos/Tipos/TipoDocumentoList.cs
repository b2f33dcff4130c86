/*
 * Wraps a list of document types loaded from the database and adds lookups by ID and filters that
 * cut it down to the types each screen or module needs. The Select methods reload the whole table
 * and then remove items in place, walking backwards so that removals do not skip items. The Filter
 * methods only work on whatever the list already holds, so a caller loads it first, for example
 * through GetAll. Item identity is TipoDocumentoID throughout, not object reference.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using QuabeLor;
using System.Linq.Expressions;

namespace QuabeLor.Business.Documentos.Tipos
{
    public class TipoDocumentoList : tblTipoDocumentoList<TipoDocumento>
    {

        public TipoDocumentoList(Sige3Database db) : base(db) { }

        protected override TipoDocumento CreateItem(Sige3Database database)
        {
            return new TipoDocumento(database);
        }

        /// <summary>
        /// Builds a new object list on every read, holding the same item references in the same
        /// order.
        /// </summary>
        public List<Object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }

        private List<Object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (int i = 0; i < this.Count; i++)
                lst.Add(this[i]);
            return lst;
        }

        /// <summary>
        /// MemberwiseClone copies only field references, so any collection held by a base-class
        /// field is shared with the original rather than duplicated.
        /// </summary>
        public new TipoDocumentoList Clone()
        {
            return (TipoDocumentoList)this.MemberwiseClone();
        }

        /// <summary>
        /// Matches on TipoDocumentoID through IndexOf, so a different instance loaded for the same
        /// row counts as contained.
        /// </summary>
        public bool Contains(TipoDocumento tipo)
        {
            return IndexOf(tipo) >= 0;
        }

        public void SelectByCodigo(string codigo)
        {
            this.SelectRowByCodigo(codigo);
        }

        /// <summary>
        /// Reloads every row and then keeps only the types whose TerceiroTipo equals the argument;
        /// anything previously in the list is discarded.
        /// </summary>
        public void SelectByTerceiroTipo(TerceiroTipos tipo)
        {
            base.SelectAll();
            for (int i = this.Count - 1; i >= 0; i--)
                if (this[i].TerceiroTipo != tipo)
                    this.RemoveAt(i);
        }

        /// <summary>
        /// Walks backwards while removing, so RemoveAt does not shift the indices still to be
        /// visited and adjacent OperacoesDiversas rows are all removed.
        /// </summary>
        public void SelectAllSemOperacoesDiversas()
        {
            base.SelectAll();

            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].Tipo == TiposDocumento.OperacoesDiversas)
                    this.RemoveAt(i);
            }
        }

        public int IndexOf(TipoDocumento tipo)
        {
            if (tipo == null)
                return -1;
            else
                return IndexOfID(tipo.TipoDocumentoID);
        }

        /// <summary>
        /// Linear scan that stops at the first match; the loop condition ends it as soon as index
        /// is set, and it returns -1 when no item has that ID.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;

            for (int i = 0; i < this.Count && index == -1; i++)
                if (this[i].TipoDocumentoID == ID)
                    index = i;
            return index;
        }

        /// <summary>
        /// Returns null rather than throwing when the ID is absent from the currently loaded items.
        /// </summary>
        public TipoDocumento GetByID(long ID)
        {
            int index = IndexOfID(ID);
            if (index == -1)
                return null;
            else
                return this[index];
        }

        /// <summary>
        /// Remove os tipos de documento não associados ao programa de facturação 
        /// </summary>
        public void FilterNotFacturacao()
        {
            // Backward walk, so RemoveAt never shifts an index still to be visited; because the
            // switch sits in the else branch, this[i] is only read there when nothing was removed
            // in that iteration.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                // Removes blocked types first (TipoAsInt found in the billing parameters), and in
                // certified mode also removes Encomenda once the current application year passes
                // the threshold in the condition.
                if ((MioApplication.SIGE.Facturacao.Params.TiposDocumentosBloqueados.IndexOf(this[i].TipoAsInt) != -1)  //quando está nos bloqueados
                    || (ConfigDocs.IsCertificado //nao existente em facturacao na certificacao
                        && ((Sige3AppBase.Now.Year > 2012) && (this[i].Tipo == TiposDocumento.Encomenda))))
                    this.RemoveAt(i);
                else
                    switch (this[i].Tipo)
                    {
                        // These types are the only ones kept for billing; every other type
                        // reaching the switch falls to the default branch and is removed.
                        case TiposDocumento.ReciboVenda:
                        case TiposDocumento.DevolucaoVenda:
                        case TiposDocumento.NotaCreditoVenda:
                        case TiposDocumento.NotaDebitoVenda:
                        case TiposDocumento.FacturaSimplificada:
                        case TiposDocumento.OperacoesDiversas:
                        case TiposDocumento.VendaaDinheiro:
                        case TiposDocumento.FacturaRecibo:
                        case TiposDocumento.NotaEncomenda:
                        case TiposDocumento.FacturaVenda:
                        case TiposDocumento.NotyView:
                        case TiposDocumento.TransporteVendas:
                            break;
                        default:
                            this.RemoveAt(i);
                            break;
                    }
            }
        }
        /// <summary>
        /// Retorna uma lista com todos os tipos de documento(mesmo os não activos) ordenando por nome
        /// </summary>
        /// <returns></returns>
        public static TipoDocumentoList GetAll()
        {
            // Always uses the application-wide database, not a database passed in by the caller.
            TipoDocumentoList lstDocumentos = new TipoDocumentoList(Sige3AppBase.Database);
            lstDocumentos.SelectAll();
            return lstDocumentos;
        }

        public void FilterNotClientePublico()
        {
            // Removes each listed type and keeps every type not named in the switch, since there
            // is no default branch.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                switch (this[i].Tipo)
                {
                    case TiposDocumento.OrcamentoCompra:
                    case TiposDocumento.OrcamentoVenda:
                    case TiposDocumento.NotaCreditoCompra:
                    case TiposDocumento.NotaCreditoVenda:
                    case TiposDocumento.NotaDebitoCompra:
                    case TiposDocumento.NotaDebitoVenda:
                    case TiposDocumento.RetomaVenda:
                    case TiposDocumento.TransporteCompras:
                    case TiposDocumento.FacturaRetencaoCompra:
                    case TiposDocumento.FacturaRetencaoVenda:
                    case TiposDocumento.ValesSaida:
                    case TiposDocumento.ConsignacaoCompras:
                    case TiposDocumento.ConsignacaoVenda:
                    case TiposDocumento.FacturaCompra:
                    case TiposDocumento.NotaEncomendaCompra:
                    case TiposDocumento.ReciboCompra:
                    case TiposDocumento.ConsultaMesa:
                    case TiposDocumento.ProdutoPreencomenda:
                        this.RemoveAt(i);
                        break;
                }
            }
        }

        /// <summary>
        /// Retorna uma lista com todos os tipos de documento(mesmo os não activos) com pelo menos um modo de pagamento configurado
        /// </summary>
        /// <returns></returns>
        public static TipoDocumentoList GetComModoPagamento()
        {
            TipoDocumentoList lst = GetAll();
            // The predicate is true for any type outside the nine listed, so only those nine types
            // remain in the returned list.
            lst.RemoveAll(p =>
                p.Tipo != TiposDocumento.VendaaDinheiro &&
                p.Tipo != TiposDocumento.OperacoesDiversas &&
                p.Tipo != TiposDocumento.ValesSaida &&
                p.Tipo != TiposDocumento.FacturaVenda &&
                p.Tipo != TiposDocumento.FacturaRecibo &&
                p.Tipo != TiposDocumento.ReciboVenda &&
                p.Tipo != TiposDocumento.NotaEncomenda &&
                p.Tipo != TiposDocumento.FacturaCompra &&
                p.Tipo != TiposDocumento.NotaEncomendaCompra);

            return lst;
        }
    }
}
