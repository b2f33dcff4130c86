/*
 * Describes one message placeholder: a name, a description and a function that turns a Utilizador
 * and an Operador into text. The four constructors take getters that need both, one or neither of
 * these arguments and wrap each into the two-argument form, so GetValue has only one delegate
 * shape to call.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Config.Operadores;

namespace QuabeLor.Business.SMSs
{
    public class MessageFlag
    {
        #region Properties

        private string _Nome = "";
        public string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }
        private string _Descricao = "";
        public string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }

        Func<Utilizador, Operador, string> _Getter;
        public Func<Utilizador, Operador, string> Getter
        {
            get { return _Getter; }
            set { _Getter = value; }
        }

        public MessageFlag(String nome, string descricao, Func<Utilizador, Operador, string> getter)
        {
            Nome = nome;
            Descricao = descricao;
            Getter = getter;
        }

        public MessageFlag(String nome, string descricao, Func<Utilizador, string> getter)
        {
            Nome = nome;
            Descricao = descricao;
            // The wrapper drops the Operador argument and passes the Utilizador given to GetValue
            // straight to the one-argument getter.
            Getter = (ut, op) => getter(ut);
        }

        public MessageFlag(String nome, string descricao, Func<Operador, string> getter)
        {
            Nome = nome;
            Descricao = descricao;
            Getter = (ut, op) => getter(op);
        }

        public MessageFlag(String nome, string descricao, Func<string> getter)
        {
            Nome = nome;
            Descricao = descricao;
            Getter = (ut, op) => getter();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Passes both arguments to the stored getter; a getter built from a Func&lt;string&gt;
        /// ignores them, so they may be null in that case.
        /// </summary>
        public String GetValue(Utilizador utilizador, Operador operador)
        {
            return _Getter(utilizador, operador);
        }

        #endregion
    }
}
