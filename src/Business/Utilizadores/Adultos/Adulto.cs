/*
 * Binds tblAdulto1 row behaviour to a given Sige3Database through the base constructor and adds no
 * members of its own.
 */
using System.Windows.Forms;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Applications;

namespace QuabeLor.Business.Utilizadores.Adultos
{
    //----------------------------------------
    //--  Classe Adulto
    //----------------------------------------
    public class Adulto : tblAdulto1
    {
        #region "Construtor"

        public Adulto(Sige3Database db)
            : base(db)
        {
        }
        #endregion

    }
}
