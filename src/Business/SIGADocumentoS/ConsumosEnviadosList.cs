using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.SIGADocumentoS
{
    /// <summary>
    /// Typed list of the records of consumptions sent to the partner platform.
    /// </summary>
    public class ConsumosEnviadosList : tblConsumosEnviadosList<ConsumosEnviados>
    {
        public ConsumosEnviadosList(Sige3Database db)
            : base(db)
        {
        }

        protected override ConsumosEnviados CreateItem(Sige3Database database)
        {
            return new ConsumosEnviados(database);
        }
    }
}
