using QuabeLor.Business.Biometria;
using QuabeLor.Strings;
using Xunit;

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
            Assert.Equal(MioResources.Seleccionar, EnumT.ToString((BiometriaModoTipos)999));
            Assert.Equal("Seleccionar", MioResources.Seleccionar);
        }

        [Fact]
        public void Resource_KeyUnderscoresReadAsSpaces()
        {
            Assert.Equal("Valor do fundo de caixa", MioResources.Valor_do_fundo_de_caixa);
            Assert.Null(MioResources.GetString("NoSuchKey"));
        }
    }
}
