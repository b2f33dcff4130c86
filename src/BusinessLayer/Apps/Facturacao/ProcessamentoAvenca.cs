using QuabeLor.Business.Documentos.Processamentos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Avencas;

namespace QuabeLor.BusinessLayer.Apps.Facturacao
{
    /// <summary>
    /// One fee of a user in a billing run, as charged to one of the user's guardians: the
    /// guardian (a client), the share of the fee they pay (1 = all of it), whether the fee is
    /// shared among guardians and whether it is marked to bill.
    /// </summary>
    public class ProcessamentoAvenca
    {
        public Utilizador Utilizador { get; set; }
        public UtilizadorAvenca UtilizadorAvenca { get; set; }
        public Terceiro Terceiro { get; set; }
        public ProcessamentoUtilizador Processamento { get; set; }
        public double Percentagem { get; set; }
        public bool Partilha { get; set; }
        public bool Marca { get; set; }
    }
}
