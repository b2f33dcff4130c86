/*
 * Holds a response code and its description, both as plain strings.
 */
namespace QuabeLor.DebitosDirectos.Data {
    class DDResponseCode {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
