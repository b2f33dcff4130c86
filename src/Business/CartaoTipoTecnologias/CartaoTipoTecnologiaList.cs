/*
 * Typed list of card-technology records. CreateItem lets the base list build a
 * CartaoTipoTecnologia for each row it loads, and GetAll fills a fresh list from the shared
 * application database.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Data;

using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.CartaoTipoTecnologias
{
    public class CartaoTipoTecnologiaList : enumCartaoTipoTecnologiaList<CartaoTipoTecnologia>
    {
        #region / .ctor /
        /// <summary>
        /// Creates a new instance of this class
        /// </summary>
        /// <param name="db">QuabeLor.Data.Sige3.Sige3Database</param>
        public CartaoTipoTecnologiaList(Sige3Database db)
            : base(db)
        {
        }
        #endregion / .ctor /

        #region Template methods /

        protected override CartaoTipoTecnologia CreateItem(Sige3Database database)
        {
            return new CartaoTipoTecnologia(database);
        }
        #endregion Template methods /

        #region / Select methods /

        /// <summary>
        /// Returns a new list on each call. Nothing is cached, so every call goes back to the
        /// database through SelectAll.
        /// </summary>
        public static CartaoTipoTecnologiaList GetAll()
        {
            CartaoTipoTecnologiaList cl = new CartaoTipoTecnologiaList(Sige3AppBase.Database);
            cl.SelectAll();
            return cl;
        }

        #endregion / Select methods /
    }
}
