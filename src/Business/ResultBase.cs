using System;
using System.Text;

namespace QuabeLor.Business
{
    /// <summary>
    /// Base of the business results that carry a code of their own enum type and, for some
    /// codes, a detail text. By default the code named Ok is success; a code that wraps another
    /// error (ErrorMessage, or a name ending in Error) stands for that error's text; any other
    /// code reads as the phrase its name spells ("Linha_ProdutoNull" gives "Linha produto
    /// null"), followed by the detail.
    /// </summary>
    [Serializable]
    public abstract class ResultBase<T> where T : struct
    {
        protected T _result;
        protected string _detalhe;

        protected ResultBase(T result)
        {
            _result = result;
        }

        protected ResultBase(T result, string detalhe)
        {
            _result = result;
            _detalhe = detalhe;
        }

        public T Result
        {
            get { return _result; }
        }

        public virtual bool IsOk()
        {
            return _result.ToString() == "Ok";
        }

        public bool NotOk
        {
            get { return !IsOk(); }
        }

        public virtual string GetErrorMsg()
        {
            if (IsOk()) return "";
            string nome = _result.ToString();
            if ((nome == "ErrorMessage" || nome.EndsWith("Error")) && !string.IsNullOrEmpty(_detalhe))
                return _detalhe;
            string msg = Frase(nome);
            return string.IsNullOrEmpty(_detalhe) ? msg : msg + ": " + _detalhe;
        }

        public string ErrorMsg
        {
            get { return GetErrorMsg(); }
        }

        public override string ToString()
        {
            return GetErrorMsg();
        }

        /// <summary>
        /// The words of a code name: underscores and capitals start a new word, in lower case
        /// after the first.
        /// </summary>
        protected static string Frase(string nome)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in nome)
            {
                if (c == '_')
                {
                    if (sb.Length > 0 && sb[sb.Length - 1] != ' ') sb.Append(' ');
                }
                else if (char.IsUpper(c) && sb.Length > 0)
                {
                    if (sb[sb.Length - 1] != ' ') sb.Append(' ');
                    sb.Append(char.ToLower(c));
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
