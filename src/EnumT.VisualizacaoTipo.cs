/*
 * Names a VisualizacaoTipo value with the Porteiro or Refeitorio resource, the same strings
 * AplicacaoTipos uses for those members, and any other value with Seleccionar.
 */
using QuabeLor.Business.Config.RedeSIGE.Postos.Visualizacao;
using QuabeLor.Strings;

namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(VisualizacaoTipo t)
        {
            switch (t)
            {
                case VisualizacaoTipo.Porteiro:
                    return MioResources.Porteiro;
                case VisualizacaoTipo.Refeitorio:
                    return MioResources.Refeitorio;
     
            }
            return MioResources.Seleccionar;
        }
    }
}
