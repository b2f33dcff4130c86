/*
 * Two licence-based switches. Each is true unless the licence is foreign, and a foreign licence
 * still counts when its region equals 3. Both properties read the licence on every access.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;
using QuabeLor.Business.Documentos.Tipos;
using  QuabeLor.Business.Licences;

namespace QuabeLor.Business.Documentos
{
	public class ConfigDocs
	{
        public static bool IsCertificado
        {
            get
            {
                return (!Licenca.IsEstrangeiro || Licenca.Regiao == 3);
            }
        }
        public static bool TemIva 
        {
            get
            {
                return (!Licenca.IsEstrangeiro || Licenca.Regiao == 3);
            }
        }
		
	}
}
