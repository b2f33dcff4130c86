/*
 * Keeps a static table of message placeholders keyed by tag name and expands them inside message
 * text. The Lista getter creates the dictionary on first use and fills it through Init, which
 * registers every tag with its getter. GetMessage then replaces each "[tag]" in the text with the
 * result of that tag's getter for the given user and operator.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using System.Data;
using QuabeLor.Data;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Config.Operadores;

namespace QuabeLor.Business.SMSs
{
    public class MessageFlags
    {
        private static Dictionary<String, MessageFlag> _Lista;

        /// <summary>
        /// Writes to _Lista directly, so the dictionary must already exist, which happens when the
        /// Lista getter runs Init. Dictionary.Add throws if the same name is registered twice.
        /// </summary>
        public static void Add(String nome, String descricao, Func<Utilizador, string> getter)
        {
            _Lista.Add(nome, new MessageFlag(nome, descricao, getter));
        }

        public static void Add(String nome, String descricao, Func<Operador, string> getter)
        {
            _Lista.Add(nome, new MessageFlag(nome, descricao, getter));
        }


        public static void Add(String nome, String descricao, Func<string> getter)
        {
            _Lista.Add(nome, new MessageFlag(nome, descricao, getter));
        }

        private static void Init()
        {
            Add(MioResources.Tag_NOME, MioResources.NomeUtilizador, (Utilizador ut) => ut.Nome);
            Add(MioResources.NOMEENC, MioResources.NomeEncarregadoEducacao, (Utilizador ut) => ut.EncEducacao);
            // The entry time is formatted only when the user has entered today; otherwise the tag
            // shows the not-yet-entered text.
            Add(MioResources.Tag_HORAENTRADA, MioResources.HoraEntrada + ", " + MioResources.Hoje, (Utilizador ut) => ut.Acessos.JaEntrooHoje ? ut.Acessos.HoraEntrada.ToString("HH:mm:ss") : MioResources.AindanaoEntrouEscola);
            Add(MioResources.Tag_DATAENTRADA, MioResources.DataEntrada, (Utilizador ut) => ut.Acessos.LastAcesso != null && ut.Acessos.LastAcesso.Data != null ? ut.Acessos.LastAcesso.Data.ToString("dd-MM-yyyy") : MioResources.AindanaoEntrouEscola);
            Add(MioResources.Tag_HORAMENSAGEM, MioResources.HoraMensagem, () => Sige3AppBase.Now.ToString("HH:mm:ss"));
            Add(MioResources.Tag_DATAMESAGEM, MioResources.DataMensagem, () => Sige3AppBase.Now.ToString("dd-MM-yyyy"));
            Add(MioResources.Tag_TURMA, MioResources.Turma, (Utilizador ut) => ut.Turma != null? ut.Turma.NomeAno : MioResources.SemTurma);
            // Reads the operator from Sige3AppBase.Info, not from the Operador passed to
            // GetMessage.
            Add(MioResources.Tag_OPERADOR, MioResources.OperadorQueEnviouMensagem, () => { if (Sige3AppBase.Info.Operator == null) return MioResources.OperadorNaoIdentificado; var op = Sige3AppBase.Info.Operator; return (op == null ? MioResources.OperadorNaoIdentificado : op.Nome); });

        }

        public static Dictionary<String, MessageFlag> Lista
        {
            get
            {
                if (_Lista == null)
                {
                    _Lista = new Dictionary<string, MessageFlag>();
                    Init();
                }
                return _Lista;
            }
        }

        /// <summary>
        /// Returns null when no flag has that name.
        /// </summary>
        public static MessageFlag Get(String chave)
        {
            MessageFlag flag;
            Lista.TryGetValue(chave, out flag);
            return flag;
        }

        public static String GetMessage(String Texto, Utilizador utilizador, Operador op)
        {
            String returnvalue = Texto;
            // Every flag's getter runs on each call, even when its tag is not in the text, so
            // utilizador must not be null for the getters that read user fields. For example, with
            // a flag named X whose value is "10:05:00", the text "Entrada [X]" becomes "Entrada
            // 10:05:00".
            foreach (var flag in Lista.Values)
            {
                returnvalue = returnvalue.Replace("[" + flag.Nome + "]", flag.GetValue(utilizador, op));
            }
            return returnvalue;
        }
    }
}
