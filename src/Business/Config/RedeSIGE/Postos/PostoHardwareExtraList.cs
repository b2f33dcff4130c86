
/*
 * Typed list of PostoHardwareExtra rows. The base list calls CreateItem to build the entity for
 * each row. GetByPostoHardware builds a list on the application's shared database and filters it
 * by the posto hardware's ID.
 */
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Business.Refeicoes;

using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Config.RedeSIGE;
using MioData = QuabeLor.Data;
using QuabeLor.Business.Documentos.Tipos;
using System.Windows.Forms;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Strings;

namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    public class PostoHardwareExtraList : corPostoHardwareExtraList<PostoHardwareExtra>
    {
        public PostoHardwareExtraList(Sige3Database db)
            : base(db)
        {
            //Initializer
        }

        protected override PostoHardwareExtra CreateItem(Sige3Database database)
        {
            return new PostoHardwareExtra(database);
        }

        /// <summary>
        /// postoHardware must not be null, because its ID is read without a check. The result may
        /// be empty, and PostoHardwareExtra.GetByPostoHardware turns an empty result into null.
        /// </summary>
        public static PostoHardwareExtraList GetByPostoHardware(PostoHardware postoHardware)
        {
            PostoHardwareExtraList l = new PostoHardwareExtraList(Sige3AppBase.Database);
            l.SelectByrefPostoHardware(postoHardware.ID);
            return l;

        }
    }
}
