/*
 * Holds one process-wide multibanco web service client and converts a local user into the WSUser
 * shape the service expects. The client is created on the first read of WebServer and reused after
 * that, so every caller shares the same instance and the same server address.
 */
using QuabeLor.MB;

using QuabeLor.Business.Licences;
using QuabeLor.Applications;
using QuabeLor.Business.Multibanco;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores.MB;
using QuabeLor.MB;

namespace QuabeLor.Sige3.Business
{
    public static class GlobalMB
    {
        private static string _serverAddress;              
        private static MBServiceClient _webserver;

        /// <summary>
        /// Builds and starts the client with the configured ServidorMB address on first use. The
        /// client is cached even when Start could not reach the server, because Init catches its
        /// own errors, so a failed first connection is not tried again here.
        /// </summary>
        public static MBServiceClient WebServer
        {
            get
            {
                if (_webserver == null)
                {
                    _webserver = new MBServiceClient();
                    _webserver.Start(QuabeLor.Business.MioApplication.SIGE.Params.ServidorMB);
                }
                return _webserver;
            }
        }

        /// <summary>
        /// True once WebServer has been read, whatever happened while connecting; it does not check
        /// that the service answers.
        /// </summary>
        public static bool IsConected()
        {
            return _webserver != null;
        }

        public static WSUser ConvertUser(Utilizador Item)
        {
            WSUser Conv = new WSUser();
            Conv.BI = Item.BI;
            Conv.BIArquivo = Item.BIArquivo;
            Conv.BIDataEmissao = Item.BIDataEmissao;
            Conv.BIValidade = Item.BIValidade;
            Conv.Codigo = Item.Codigo;
            Conv.CodigoPostal = Item.CodigoPostal;
            Conv.CodigoPostalDesignacao = Item.CodigoPostalDesignacao;
            Conv.CodigoPostalExtencao = Item.CodigoPostalExtencao;
            Conv.DataIncricao = Item.DataIncricao;
            Conv.DataNascimento = Item.DataNascimento;
            Conv.Localidade = Item.Localidade;
            Conv.Morada = Item.Morada;
            Conv.Nacionalidade = Item.Nacionalidade;
            Conv.Naturalidade = Item.Naturalidade;
            Conv.Nome = Item.Nome;
            Conv.NomeCompleto = Item.NomeCompleto;
            Conv.Processo = Item.ID;
            // Sexo becomes a boolean: true only for Masculino, false for any other value.
            Conv.Sexo = (Item.Sexo == QuabeLor.Types.Enums2.Sexos.Masculino);
            // SysID comes from the licence, not from the user.
            Conv.SysID = Licenca.SYSID;
            Conv.TelCasa = Item.TelCasa;
            Conv.Telemovel = Item.Telemovel;
            return Conv;           
        }

    }
}
