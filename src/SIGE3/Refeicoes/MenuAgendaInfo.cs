/*
 * Binds the menu-agenda table classes to the application-wide Sige3AppBase database, so every row
 * object and list built here works against that shared connection.
 */
using QuabeLor.Business.Produtos;
using QuabeLor.Business;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.SIGE3.Refeitorio;
using QuabeLor.BusinessLayer;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Refeicoes;

namespace QuabeLor.Sige3.Refeicoes {
  public class MenuAgendaInfo : QuabeLor.Data.Sige3.tblMenuAgendaInfo {
    public MenuAgendaInfo() : base(QuabeLor.Sige3.Business.Sige3AppBase.Database) { }


  }

  public class MenuAgendaInfoList : QuabeLor.Data.Sige3.tblMenuAgendaInfoList<MenuAgendaInfo> {

    public MenuAgendaInfoList() : base(QuabeLor.Sige3.Business.Sige3AppBase.Database) { }

    /// <summary>
    /// Ignores the database argument; each item uses the parameterless constructor and therefore
    /// the app-wide database.
    /// </summary>
    protected override MenuAgendaInfo CreateItem(QuabeLor.Data.Sige3.Sige3Database database) {
      return new MenuAgendaInfo();
    }
  }
}
