namespace QuabeLor.Business.Cartoes
{
    /// <summary>
    /// CartaoTipo: the card kinds as Cartao.TipoAsInt holds them (0 = none chosen; see
    /// Cartao.IsNormal, IsSubstituicao, IsVisitante).
    /// </summary>
    public partial class CartaoTipo
    {
        public enum eCartaoTipo
        {
            Normal = 1,
            Substituicao = 2,
            Visitante = 3
        }
    }
}
