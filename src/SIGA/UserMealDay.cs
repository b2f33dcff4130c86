using QuabeLor.Partners.SIGA;

namespace QuabeLor.SIGA
{
    /// <summary>
    /// One booking, cancellation or presence of a user for one day.
    /// </summary>
    public class UserMealDay
    {
        public PickDayType PickDayType { get; set; }
        /// <summary>
        /// The day, as text DateTime.Parse reads.
        /// </summary>
        public string PickDay { get; set; }
        public int Quantity { get; set; }
        public long IdProduct { get; set; }
        public string Product { get; set; }
        /// <summary>
        /// The platform's id of this meal, for users with several meals a day; 0 when none.
        /// </summary>
        public long IdProductQuantity { get; set; }
        public int IdEchelon { get; set; }
        public string Echelon { get; set; }
        public int MisiCode { get; set; }
        public string FoodRestrictions { get; set; }
    }
}
