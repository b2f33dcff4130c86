/*
 * Sends an XML notification about an accompanying visitor and the children they accompany to a
 * configured server. The public Post checks the user and reads the address from the access
 * parameters. It then starts a background thread, passing the address and user together in an Info
 * object. On that thread, GetFromUtilizador builds the message and PostAsync serializes it with
 * XmlSerializer into an HTTP POST body. Nothing is sent when the user has no linked children.
 * Errors in either step are only logged, so callers learn only whether the thread started.
 */
#region Importações

using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using QuabeLor.Applications;
using System.Threading;
using QuabeLor.Business.Utilizadores;
using System.Collections.Generic;
using QuabeLor.Business.Acessos.Acompanhados;
using QuabeLor.Sige3.Business;

#endregion

namespace QuabeLor.Business.Utilizadores.Acessos
{
    /// <summary>
    /// XmlSerializer writes the public properties ID, Nome, Foto and Criancas. Foto is a byte
    /// array, so it is written as base64 text. Both this class and Crianca need a public
    /// parameterless constructor for that.
    /// </summary>
    [Serializable]
    public class NotificacaoVisitantes
    {

        #region Class

        private long _ID;
        private string _Nome;
        private byte[] _Foto;
        private List<Crianca> _Criancas;

        #endregion

        #region Public

        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }


        public byte[] Foto
        {
            get { return _Foto; }
            set { _Foto = value; }
        }

        public List<Crianca> Criancas
        {
            get { return _Criancas; }
            set { _Criancas = value; }
        }



        #endregion

        #region Static

   
        /// <summary>
        /// Returns true as soon as the thread starts, before any request is made; a later failure
        /// of the POST does not change this result.
        /// </summary>
        static bool Post(Utilizador utilizador, string ServerAddress)
        {
            

            try
            {
                // A thread start method takes a single object, which is why the URL and user are
                // packed into an Info.
                Thread t = new Thread(PostAsync);
                t.Start(Info.New (ServerAddress, utilizador ));

                return true ;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log(ex);
                return false;
            }
        }
         
        static void PostAsync(object o)
        {
            try
            {
                Info i = o as Info;
                Utilizador  u = i.Utilizador;
                string serverURL = i.ServerURL;
                // This check repeats the one in the public Post, since this method can receive any
                // Info.
                if (string.IsNullOrEmpty(serverURL)) return;

                NotificacaoVisitantes nv = GetFromUtilizador(u);
                // A null here means the user accompanies no children, so no request is made.
                if (nv == null) return;

                HttpWebRequest request = WebRequest.Create(serverURL) as HttpWebRequest;
                // Timeout is in milliseconds, so 10000 is ten seconds.
                request.Timeout = 10000;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";

                Stream newStream = request.GetRequestStream();

                XmlSerializer x = new XmlSerializer(typeof(NotificacaoVisitantes));
                x.Serialize(newStream, nv);
                newStream.Close();
                // The response body is never read; the request is treated as done once a response
                // arrives and is closed.
                WebResponse response = request.GetResponse();
                response.Close();
                return ;
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log(ex);
            }
        }

        public static bool Post(Utilizador utilizador)
        {
            if (utilizador == null) return false;

            string serverAddress = MioApplication.SIGE.Params.Acessos.EnderecoNotificacaoAcompanhantes;
            if (string.IsNullOrEmpty(serverAddress)) return false;

            return Post(utilizador, serverAddress);
        }
        #endregion

        /// <summary>
        /// The children are loaded last, and the whole message is discarded as null when the list
        /// is null or empty.
        /// </summary>
        static  NotificacaoVisitantes GetFromUtilizador(Utilizador utilizador)
        {
            NotificacaoVisitantes r = new NotificacaoVisitantes();
            r._ID = utilizador.UtilizadorID;
            r.Nome = utilizador.Nome ;
            if (utilizador.Imagem != null)
            if (utilizador.Imagem .Foto  != null)
               r.SetFoto( utilizador.Imagem.Foto.Foto );
            r.Criancas = Crianca.GetFromUtilizador(utilizador);
            if (r.Criancas == null || r.Criancas.Count == 0) return null;

             
            return r;
        }

        private void SetFoto(byte []p)
        {
            Foto = p;
        }

    }

    /// <summary>
    /// Carries the thread argument for PostAsync.
    /// </summary>
    public class Info
    {
        public string ServerURL;
        public Utilizador Utilizador;

        public static Info New(string serverUrl, Utilizador  ut)
        {
            Info i= new Info ();
            i.Utilizador = ut;
            i.ServerURL = serverUrl;
            return i;

        }
    }
}
