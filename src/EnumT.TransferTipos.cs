/*
 * Holds two internal overloads, callable only within this assembly, for the TransferTipos and
 * BioTransferStatus enums from the Biometria namespaces. Both switch to a MioResources string and
 * use a default arm that returns an empty string for anything unlisted.
 */
using QuabeLor.Strings;
using QuabeLor.Business.Biometria;
using QuabeLor.Business.Biometria.enums;


namespace QuabeLor
{
    public static partial class EnumT
    {
        /// <summary>
        /// Fourteen TransferTipos members have cases, and several resource keys do not match the
        /// member names: ScanTemplate reads LerTemplate, CheckLigacao reads VerificaLigacao and
        /// ClearTodosUtilizadores reads EliminarTodosUtilizadores.
        /// </summary>
        internal static string ToString(TransferTipos transferTipos)
        {
            switch (transferTipos)
            {
                case TransferTipos.Normal:
                    return MioResources.Normal;
                case TransferTipos.ClearTodosUtilizadores:
                    return MioResources.EliminarTodosUtilizadores;
                case TransferTipos.ResetTerminal:
                    return MioResources.ResetTerminal;
                case TransferTipos.CheckLigacao:
                    return MioResources.VerificaLigacao;
                // SetData reads the DefenirData key, and StopLigacao and StartLigacao further down
                // read PararLigacao and IniciarLigacao.
                case TransferTipos.SetData:
                    return MioResources.DefenirData;
                case TransferTipos.SendDia:
                    return MioResources.EnviarDia;
                case TransferTipos.ApagarUtilizador:
                    return MioResources.ApagarUtilizador;
                case TransferTipos.CriaUtilizador:
                    return MioResources.CriaUtilizador;
                case TransferTipos.ImportaUtilizador:
                    return MioResources.ImportaUtilizador;
                case TransferTipos.ImportarSeNovo:
                    return MioResources.ImportarSeNovo;
                case TransferTipos.ScanTemplate:
                    return MioResources.LerTemplate;
                case TransferTipos.AbrirPorta:
                    return MioResources.AbrirPorta;
                case TransferTipos.StopLigacao:
                    return MioResources.PararLigacao;
                case TransferTipos.StartLigacao:
                    return MioResources.IniciarLigacao;
                default:
                    return "";
            }
        }


        internal static string ToString(BioTransferStatus bioTransferStatus)
        {
            switch (bioTransferStatus)
            {
                case BioTransferStatus.NaoTransferido:
                    return MioResources.NaoTransferido;
                case BioTransferStatus.Transferido:
                    return MioResources.Transferido;
                case BioTransferStatus.TransferenciaAnulada:
                    return MioResources.TransferenciaAnulada;
                // A status value outside the three listed ones, such as a number cast to
                // BioTransferStatus, gives an empty string.
                default:
                    return "";
            }
        }
    }
}
