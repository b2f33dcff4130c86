/*
 * Labels a ProdutoAgendaTipos value with a MioResources string. Keys do not always follow member
 * names: EntreDatas reads Entre_datas and DiaSemana reads DiaDaSemana.
 */
using QuabeLor.Business.Produtos.Agendas;
using QuabeLor.Strings;


namespace QuabeLor
{
    public static partial class EnumT
    {
        public static string ToString(ProdutoAgendaTipos t)
        {
            switch (t)
            {
                case ProdutoAgendaTipos.Dia:
                    return MioResources.Dia;
                case ProdutoAgendaTipos.EntreDatas:
                    return MioResources.Entre_datas;
                case ProdutoAgendaTipos.DiaSemana:
                    return MioResources.DiaDaSemana ;
                case ProdutoAgendaTipos.EntreHoras:
                    return MioResources.EntreHoras;
            }

            // Anything unlisted returns an empty string.
            return "";
        }
    }
}
