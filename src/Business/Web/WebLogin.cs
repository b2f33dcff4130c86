/*
 * Authenticates a web login by looking up an Operador with the given login and password, and
 * returns that operator or null.
 */
using System;


using QuabeLor;
using QuabeLor.Data;

using QuabeLor.Business;
using QuabeLor.Business.Profiles;
using QuabeLor.Business.Config.Operadores;
using QuabeLor.Business.Documentos;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;

using System.Runtime.Serialization.Json;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Web;

namespace QuabeLor.Business.Web
{
    [Serializable]
    public class WebLogin : IWebCustomObject, IWebObject
    {
        public WebLogin()
        {
        }
        /// <summary>
        /// Returns the operator GetByloginPass finds, or null when the credentials match none.
        /// </summary>
        public static Operador Login(string login, string password)
        {
            // Validar login e password!
            Operador op = Operador.GetByloginPass(login, password);
            if (op == null)
                return null;
            return op;
        }
        
        /// <summary>
        /// Always null, because no list type goes with this object.
        /// </summary>
        public object GetListInstance()
        {
            return null;
        }

        /// <summary>
        /// Reports the runtime type of the instance, so a subclass reports its own type.
        /// </summary>
        public Type GetMyType
        {
            get {return GetType();}
        }
    }
}
