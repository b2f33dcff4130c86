using System.Collections.Generic;

namespace QuabeLor.SIGA
{
    /// <summary>
    /// Body of SIGA/SendMovement: one consumption or document of a user, with its lines. Null members are left out of the JSON.
    /// </summary>
    public class Movimento
    {
        public Movimento()
        {
            Products = new List<MovimentoLinha>();
        }

        public int IdUserSIGA { get; set; }
        public int? IdProjectSIGA { get; set; }
        public int SchoolMISI { get; set; }
        /// <summary>
        /// Date as "yyyy-MM-ddTHH:mm:ss.fffZ".
        /// </summary>
        public string TransactionDay { get; set; }
        public long DocumentId { get; set; }
        /// <summary>
        /// For a reversal, the document it reverses.
        /// </summary>
        public long CancelDocumentId { get; set; }
        /// <summary>
        /// Meals: 3 consumption, 4 cancelled consumption.
        /// </summary>
        public int? MovementPickType { get; set; }
        /// <summary>
        /// Documents: 1 invoice, 2 simplified invoice or delivery note, 3 reversal, 4 cancelled receipt, 5 counter receipt, 0 other.
        /// </summary>
        public int? MovementType { get; set; }
        public decimal DocumentValue { get; set; }
        public List<MovimentoLinha> Products { get; set; }
    }
}
