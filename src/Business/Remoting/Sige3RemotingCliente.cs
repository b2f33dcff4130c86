/*
 * .NET Remoting client for balance values held on a remote server, with a local fallback. One
 * static proxy is built on first use from the configured host and port, and IsConnected tracks
 * whether the server is reachable. The first failed call sets IsConnected false, which drops the
 * proxy and starts a background thread that retries CheckConnection once a second until it
 * succeeds. GetSaldo falls back to a locally computed balance. SetSaldo stores a SaldoplanoLocal
 * row when the remote write fails or there is no connection, and those rows are later pushed
 * through TransferirSaldo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.Remoting
{
    public class Sige3RemotingCliente : MarshalByRefObject
    {

        /// <summary>
        /// Registers a TCP client channel with the binary formatter and a 5000 ms timeout, which
        /// the proxies that Activator.GetObject returns for tcp URLs use.
        /// </summary>
        public Sige3RemotingCliente()
        {
            BinaryClientFormatterSinkProvider formatter = new BinaryClientFormatterSinkProvider();

            IDictionary tcpProps = new Hashtable();
            tcpProps["name"] = "ClientC";
            tcpProps["useIpAddress"] = false;
            tcpProps["timeout"] = 5000;
           
            TcpClientChannel ch = new TcpClientChannel(tcpProps, formatter);
            ChannelServices.RegisterChannel(ch);
        }

        /// <summary>
        /// Shared proxy; null means it is rebuilt on the next read of Ligacao.
        /// </summary>
        private static ISige3Remoting _Ligacao;
           
        private static ISige3Remoting Ligacao
        {
            get
            {
                if (_Ligacao != null) return _Ligacao;
                _Ligacao = GetLigacao();
                return _Ligacao;
            }
            set { _Ligacao = value; }
        }

        /// <summary>
        /// Starts true, so the first call goes straight to the server without a check.
        /// </summary>
        private static bool _IsConnected = true;
        public static bool IsConnected
        {
            get { return _IsConnected; }
            set
            {
                // Only a change from true to false clears the proxy and starts a reconnect thread,
                // so repeated failures do not start more threads.
                if (!value && (_IsConnected != value))
                {
                    _Ligacao = null;
                    StartConnecting();
                }
                _IsConnected = value;
            }
        }

        private static void StartConnecting()
        {
            var connectingThread = new Thread(ConnectingRemotingServer) { IsBackground = true };
            connectingThread.Start();
        }

        /// <summary>
        /// Runs on a background thread. Ligacao is rebuilt when null; a null proxy or a failed
        /// CheckConnection throws, the exception is caught and the loop waits one second. Setting
        /// IsConnected true ends the loop.
        /// </summary>
        private static void ConnectingRemotingServer(object obj)
        {
            do
            {
                try
                {
                    Ligacao.CheckConnection();
                    IsConnected = true;
                }
                catch
                {
                    Thread.Sleep(1000);
                }
            } while (!IsConnected);
        }

        private static ISige3Remoting GetLigacao()
        {
            try
            {
                IPAddress[] addr = Dns.GetHostAddresses(MioApplication.Params.RemotingConnection);
                String url = string.Format("tcp://{0}:{1}/Sige3Remoting", addr[0], MioApplication.Params.RemotingPorto.ToString());
                var ligacao = (ISige3Remoting)Activator.GetObject(typeof(ISige3Remoting), url);
                return ligacao;
            }
            catch (System.Exception exception)
            {
                System.Console.Write(exception.Message);
                return null;
            }
        }

        /// <summary>
        /// While connected, the remote value is returned unchanged. Otherwise, or when the remote
        /// call throws, the result is the local plan balance minus Utilizador.GetSaldoLocalDefault,
        /// e.g. 50 minus 20 gives 30; a throw also marks the client disconnected.
        /// </summary>
        public static decimal GetSaldo(long contaid)
        {
            Decimal rvalor = 0;
            if (IsConnected)
            {
                try
                {
                    rvalor = Ligacao.GetSaldo(contaid);

                }
                catch
                {
                    IsConnected = false;
                    decimal localvalor = GetPlanoLocalSaldo(contaid);
                    return localvalor - Utilizador.GetSaldoLocalDefault(contaid);
                }
            }
            else
            {
                decimal localvalor = GetPlanoLocalSaldo(contaid);
                return localvalor - Utilizador.GetSaldoLocalDefault(contaid);
            }
            return rvalor;
        }

        public static decimal GetPlanoLocalSaldo(long contaid)
        {
            // DBNull from the provider means no local balance and yields 0.
            object valor = Sige3AppBase.Database.PropertiesProvider.Plano_Saldo(contaid);

            if (valor.GetType() == typeof(System.DBNull)) { return 0; }
            else { return (decimal)valor; }
        }

        /// <summary>
        /// Always returns true. The value is either written remotely or kept as a SaldoplanoLocal
        /// row whose motivo records why: a remote false, the exception message, or no connection.
        /// </summary>
        public static bool SetSaldo(long contaid, decimal valor)
        {
            if (IsConnected)
            {
                //Faz para reposteiro
                try
                {
                    if (!Ligacao.SetSaldo(contaid, valor))
                        SetSaldoLocal(contaid, valor, MioResources.Nao_foi_possivel_introduzir_na_BD);

                    return true;
                }
                catch (System.Exception exception)
                {
                    SetSaldoLocal(contaid, valor, exception.Message);
                    IsConnected = false;
                    return true;
                }
            }
            SetSaldoLocal(contaid, valor, MioResources.Nao_existe_ligacao_ao_servidor);
            return true;
        }

        private static void SetSaldoLocal(long contaid, decimal valor, string mensagem)
        {
            var saldolocal = new QuabeLor.Business.Remoting.Saldos.SaldoplanoLocal(Sige3AppBase.Database) { refplano = (contaid), valor = valor, motivo = mensagem };
            saldolocal.Insert();
        }

        /// <summary>
        /// Used to push stored rows. Unlike SetSaldo it keeps nothing locally: it returns false
        /// while disconnected or on failure, and an exception also marks the client disconnected.
        /// </summary>
        internal static bool TransferirSaldo(long contaid, decimal valor)
        {
            if (IsConnected)
            {
                try
                {
                    return Ligacao.SetSaldo(contaid, valor);
                }
                catch (System.Exception exception)
                {
                    System.Console.Write(exception);
                    IsConnected = false;
                    return false;
                }
            }
            return false;
        }
    }
}
