/*
 * Plain data holder that groups a product ID, a canteen list and a period ID, with no behaviour.
 */
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;


namespace QuabeLor.Business.Menus
{
    public class MenuConsumir
    {
        public long Produto { get; set; }
        public RefeitorioList Refeitorio { get; set; }
        public long Periodo { get; set; }

     
    }
}
