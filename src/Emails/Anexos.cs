namespace QuabeLor.Emails {
    /// <summary>
    /// One attachment of a mail: the file path (Nome) and its content type (Tipo), as
    /// System.Net.Mail.Attachment takes them.
    /// </summary>
    public class Anexos {
        public string Nome { get; set; }
        public string Tipo { get; set; }

        /// <summary>
        /// Wraps a file path and a content type such as "image/png".
        /// </summary>
        public static Anexos SetAnexo(string nome, string tipo) {
            Anexos anexo = new Anexos();
            anexo.Nome = nome;
            anexo.Tipo = tipo;
            return anexo;
        }
    }
}
