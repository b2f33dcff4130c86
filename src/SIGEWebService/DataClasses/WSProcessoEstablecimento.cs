/*
 * Carries a process number and an establishment ID as a plain pair with no database access.
 */
namespace SIGEWebService.DataClasses
{
    public class WSProcessoEstablecimento
    {
        public WSProcessoEstablecimento()
        {
        }

        public long Processo
        {
            get;
            set;
        }

        public long EstablecimentoID
        {
            get;
            set;
        }
    }
}
