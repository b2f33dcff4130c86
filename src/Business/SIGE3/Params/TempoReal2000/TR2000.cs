/*
 * Exposes TR2000 settings as read-only properties that read the shared ConfigParam store on every
 * access. They cover database paths, two flags, two key-type enums and a company code.
 */
using QuabeLor.Business.Imports;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.SIGE3.Params.TempoReal2000
{
    public class TR2000
    {
        public string PathBDAcessos
        {
            get { return BusinessLayer.Config.ConfigParam.TR2000PathBDAcessos.AsString; }
        }

        public string PathBDUtilizadores
        {
            get { return BusinessLayer.Config.ConfigParam.TR2000PathBDUtilizadores.AsString; }
        }

        public bool TRusasql
        {
            get { return BusinessLayer.Config.ConfigParam.TRusasql.AsBool; }
        }

        public bool TREportAutomatico
        {
            get { return BusinessLayer.Config.ConfigParam.TREportAutomatico.AsBool; }
        }

        public Tr2000SigeTipos TRUsaChaveLoguti
        {
            // The int is cast without validation, so an undefined stored number is returned as
            // that raw Tr2000SigeTipos value. The same applies to TRUChaveCodUti.
            get { return (Tr2000SigeTipos)BusinessLayer.Config.ConfigParam.TRUsaChaveLoguti.AsInt; }
        }

        public Tr2000SigeTipos TRUChaveCodUti
        {
            get { return (Tr2000SigeTipos)BusinessLayer.Config.ConfigParam.TRUChaveCodUti.AsInt; }
        }

        public int CodEmpresa
        {
            get { return BusinessLayer.Config.ConfigParam.CodEmpresa.AsInt; }
        }
    }
}
