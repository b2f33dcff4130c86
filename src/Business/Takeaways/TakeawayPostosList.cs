/*
 * CreateItem gives the generated base list a TakeawayPostos built on the list's own database for
 * each row it reads.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Takeaways
{
    /// <summary>
    /// Typed list of take-away pick-up posts.
    /// </summary>
    public class TakeawayPostosList : tblTakeawayPostosList<TakeawayPostos>
    {
        public TakeawayPostosList(Sige3Database db)
            : base(db)
        {
        }

        protected override TakeawayPostos CreateItem(Sige3Database database)
        {
            return new TakeawayPostos(database);
        }
    }
}
