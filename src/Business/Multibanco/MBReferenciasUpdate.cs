/*
 * Pulls every reference the web service lists for the entity identified by sysid and mirrors each
 * one locally. Active references are updated and inactive ones deactivated, each passed along with
 * its own Processo value.
 */
using QuabeLor.Sige3.Business;
using QuabeLor.MB;

namespace QuabeLor.Business.Multibanco
{
    public class MBReferenciasUpdate
    {
        public MBReferenciasUpdate()
        { }

        static public void ActualizaReferencias(string sysid)
        {
            WSReferenciaDetalhes[] v = GlobalMB.WebServer.webservice.GetReferenciaListByEntidade(sysid);
            for (int i = 0; i < v.Length; i++)
            {
                if (v[i].Activa)
                    GlobalMB.WebServer.UpdateReferenciaDetalhe(v[i], v[i].Processo);
                else
                    GlobalMB.WebServer.DisactivarReferenciaDetalhe(v[i], v[i].Processo);
            }
        }
    }
}
