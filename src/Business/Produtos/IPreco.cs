using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// A unit price that can be put on a document line: a product price (two parts, the second
    /// paid by a subsidy or plan) or a meal price (with an optional late fine). Callers read its
    /// totals and let it fill the line's price columns.
    /// </summary>
    public abstract class IPreco
    {
        /// <summary>
        /// Whole price (both parts).
        /// </summary>
        public abstract decimal Total { get; }

        /// <summary>
        /// Whole price with VAT (both parts).
        /// </summary>
        public abstract decimal TotalComIVa { get; }

        /// <summary>
        /// First part with VAT.
        /// </summary>
        public abstract decimal Total1ComIva { get; }

        /// <summary>
        /// Second part with VAT.
        /// </summary>
        public abstract decimal Total2ComIva { get; }

        /// <summary>
        /// Writes this price into the line's unit price columns.
        /// </summary>
        public abstract void FillDocumentoLinha(DocumentoLinha linha);

        /// <summary>
        /// Clears the line's unit price columns (both parts).
        /// </summary>
        public static void ClearDocumentoLinha(DocumentoLinha linha)
        {
            linha.PrecoUnitario = 0;
            linha.PrecoUnitario2 = 0;
        }
    }
}
