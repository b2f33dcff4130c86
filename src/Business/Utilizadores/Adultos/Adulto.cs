using System.Windows.Forms;
using QuabeLor.Data;
using QuabeLor.Controls;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business.Controls;
using QuabeLor.Applications;
using QuabeLor.Business.Sistema;

namespace QuabeLor.Business.Utilizadores.Adultos
{
    //----------------------------------------
    //--  Classe Adulto
    //----------------------------------------
    public class Adulto : tblAdulto1
    {
        #region "Construtor"

        /// <summary>
        /// An adult record. It adds no behaviour to its base table class.
        /// </summary>
        public Adulto(Sige3Database db)
            : base(db)
        {
        }
        #endregion

    }
}
