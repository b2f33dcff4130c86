/*
 * Typed list of restaurants; the CreateItem override makes each new item a Restaurante on the
 * database it is given.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Restaurantes
{
    /// <summary>
    /// Typed list of restaurants.
    /// </summary>
    public class RestauranteList : tblRestauranteList<Restaurante>
    {
        public RestauranteList(Sige3Database db)
            : base(db)
        {
        }

        protected override Restaurante CreateItem(Sige3Database database)
        {
            return new Restaurante(database);
        }
    }
}
