using MioStructs = QuabeLor.Sige3.Config.RedeSIGE.Structs;
using QuabeLor.MioFunctions;

using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Business.Refeicoes;

using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Config;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Config.RedeSIGE;
using MioStruct = QuabeLor.Sige3.Config.RedeSIGE.Structs;
using MioData = QuabeLor.Data;
using QuabeLor.Sige3.Fiscal.Explorer;
using QuabeLor.Sige3.Business.Reports;
using QuabeLor.Sige3.Business.Reports.Charts;
using QuabeLor.Business.Config.Explorer;
using QuabeLor.Sige3.Business.Reports.GeralExplorer;
using QuabeLor.Sige3.Business.Reports.Explorer;
using QuabeLor.Sige3.Business.Reports.Explorer.Faturacao;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Stocks.Explorer;
using QuabeLor.Sige3.Controlo.Presenca.Asiduidade;
using QuabeLor.Business.Config.RedeSIGE.Avisos;
using QuabeLor.Business.Config.RedeSIGE.Footers;
using QuabeLor.Sige3.Business.Services;
using System.Windows.Forms;
using QuabeLor.Business.Produtos;
using Entidades = QuabeLor.Sige3.Entidades;
using QuabeLor.Sige3.Restauracao;
using QuabeLor.Business.Config.RedeSIGE.Serie;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business.Fiscal;
using QuabeLor.Strings;
using MioMySql = QuabeLor.Data.MySql.Unites;
using MioTypes = QuabeLor.Enumerations;

namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    /// <summary>
    /// List of extra hardware settings for stations.
    /// </summary>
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
        /// Always uses the application database. A null postoHardware throws when its ID is read.
        /// </summary>
        public static PostoHardwareExtraList GetByPostoHardware(PostoHardware postoHardware)
        {
            PostoHardwareExtraList l = new PostoHardwareExtraList(Sige3AppBase.Database);
            l.SelectByrefPostoHardware(postoHardware.ID);
            return l;

        }
    }
}
