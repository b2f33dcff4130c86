/*
 * Checks how enum values and resource keys become display text. EnumT.ToString gives a value's
 * resource text, or the Seleccionar text when the value has no case. MioResources reads keys whose
 * underscores stand for spaces and returns null for an unknown key. EnumList's static lists are
 * read by reflection.
 */
using System.Collections;
using QuabeLor.Business.Biometria;
using QuabeLor.BusinessLayer.Enums;
using QuabeLor.Strings;

namespace QuabeLor.Tests
{
    public class EnumLabelTests
    {
        [Fact]
        public void EnumT_GivesTheResourceTextOfAValue()
        {
            Assert.Equal("UsaApenasFingerprint", EnumT.ToString(BiometriaModoTipos.UsaApenasBiometria));
        }

        [Fact]
        public void EnumT_GivesSeleccionarForAValueNoCaseLists()
        {
            // 999 is cast to stand for a value that is outside the enum's cases.
            Assert.Equal(MioResources.Seleccionar, EnumT.ToString((BiometriaModoTipos)999));
            Assert.Equal("Seleccionar", MioResources.Seleccionar);
        }

        [Fact]
        public void Resource_KeyUnderscoresReadAsSpaces()
        {
            Assert.Equal("Valor do fundo de caixa", MioResources.Valor_do_fundo_de_caixa);
            Assert.Null(MioResources.GetString("NoSuchKey"));
        }

        [Fact]
        public void EnumList_OffersEachValueOnceAndNoEmptyListButOfEnumsNothingNames()
        {
            var lists = typeof(EnumList).GetProperties().Where(p => p.GetGetMethod().IsStatic)
                .Select(p => new { p.Name, Items = ((IEnumerable)p.GetValue(null)).Cast<IEnumItem>().ToList() }).ToList();
            // The property name is the failure message, so a list with repeated values or an
            // unnamed item is identified.
            Assert.All(lists, l => Assert.True(l.Items.Select(i => i.Value).Distinct().Count() == l.Items.Count && l.Items.All(i => i.Nome != null), l.Name));
            // The enums whose members neither EnumT nor any code names (their files say so).
            Assert.Equal("GridUtilizadorTipos CartaoPedidoTipos PorteiroParamsVisitante LoginAcessoTipos TipoDeRetencao EnumUniflowKeyTipos "
                + "MoneyFormats MultaMaximoTipos AutenticacaoADCampoParaPesquisarNoSigeList BusOpcoes BusDescontoTipos BusQuantidadeTipos "
                + "BusBilheteTipos CabecalhoPaginaTipos CabecalhoReportTipos RelatorioTipos RodapeTipos GrupoTipos TotaisTipos TipoLocais "
                + "FiltroTipos FiltroTiposDatas BusTipoRegras", string.Join(" ", lists.Where(l => l.Items.Count == 0).Select(l => l.Name)));
        }
    }
}
