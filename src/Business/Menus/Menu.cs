/*
 * Represents a menu record and lazily loads the data linked to it: its product and one component
 * list for each type code (1 to 5). Each of these is queried once, on first read, and then cached
 * on the instance. The Forced* properties drop one cached list and query it again. Setting
 * refProduto clears the cached product, whether it is set directly or through the Produto setter.
 * PodeVenderRestricao caches its answer for the last user it was asked about. DeleteAll deletes
 * every agenda entry of the menu first, then the menu itself.
 */
using System;

using QuabeLor.Data;
using QuabeLor.Business.Produtos;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
namespace QuabeLor.Business.Menus
{
 public class Menu : tblMenu
 {
  #region Class Life Cycle (Creation, Finalization)

  /// <summary>
  /// New records start as not deleted, stamped with the current time, with USR and PC set to 0.
  /// </summary>
  public Menu(QuabeLor.Data.Sige3.Sige3Database db) : base(db)
  {
    // Defaults:
    deleted = Deleteds.NotDeleted;
    UPD = QuabeLor.Types.MioTime.Now;
    USR = 0;
    PC = 0;
  }
 #endregion

  #region Class Properties

  public Menu.Errors Error;

  public Int64 grupoid { get; set; }
  private Produto _produto;
  public Produto Produto
  {
    get { return GetProduto(); }
    set { SetProduto(value); }
  }

  /// <summary>
  /// Caches the loaded product. If Select fails, the cache stays null, so the next read queries the
  /// database again.
  /// </summary>
  private Produto GetProduto()
  {
    if (_produto != null)
      return _produto;
    _produto = new Produto(Database);
    if (!_produto.Select(refProduto))
      _produto = null;
    return _produto;
  }

  /// <summary>
  /// Clearing the cache is left to the refProduto override. A null product stores reference 0.
  /// </summary>
  private void SetProduto(Produto value)
  {
    if (value == null)
      refProduto = 0;
    else
      refProduto = value.ProdutoID;
  }

  /// <summary>
  /// The setter resets _produto so the next Produto read loads the newly referenced product instead
  /// of returning the stale one.
  /// </summary>
  public override Int64 refProduto
  {
    get
    {
      return base.refProduto;
    }
    set
    {
      base.refProduto = value;
      _produto = null;
    }
  }

  public string ProdutoNome { get { return GetProdutoNome(); } }

  /// <summary>
  /// Returns an empty string when the product cannot be loaded.
  /// </summary>
  private string GetProdutoNome()
  {
    if (Produto == null)
      return "";
    return Produto.Descricao;
  }

  private MenuComponenteList _Pratos;
  /// <summary>
  /// The query uses the ID at first read. A later change of ID is not picked up until ForcedPratos
  /// is read.
  /// </summary>
  public MenuComponenteList Pratos
  {
    get
    {
      if (_Pratos != null)
        return _Pratos;
      _Pratos = new MenuComponenteList(Database);
      _Pratos.SelectRowByTipo(ID, 1); // Apenas prato principal
      return _Pratos;
    }
  }

  private MenuComponenteList _Sopas;
  public MenuComponenteList Sopas
  {
    get
    {
      if (_Sopas != null)
        return _Sopas;
      _Sopas = new MenuComponenteList(Database);
      _Sopas.SelectRowByTipo(ID, 2);
      return _Sopas;
    }
  }


  private MenuComponenteList _Sobremesas;
  public MenuComponenteList Sobremesas
  {
    get
    {
      if (_Sobremesas != null)
        return _Sobremesas;
      _Sobremesas = new MenuComponenteList(Database);
      _Sobremesas.SelectRowByTipo(ID, 4);
      return _Sobremesas;
    }
  }

  private MenuComponenteList _Bebidas;
  public MenuComponenteList Bebidas
  {
    get
    {
      if (_Bebidas != null)
        return _Bebidas;
      _Bebidas = new MenuComponenteList(Database);
      _Bebidas.SelectRowByTipo(ID, 3);
      return _Bebidas;
    }
  }
  private MenuComponenteList _Outros;
  public MenuComponenteList Outros
  {
    get
    {
      if (_Outros != null)
        return _Outros;
      _Outros = new MenuComponenteList(Database);
      _Outros.SelectRowByTipo(ID, 5);
      return _Outros;
    }
  }

  /// <summary>
  /// Holds the result of the last PodeVenderRestricao check, which is valid for LastUser.
  /// </summary>
  private bool _PodeVenderRestricao = false;
  /// <summary>
  /// Discards the cached list so that Outros runs a fresh query.
  /// </summary>
  public MenuComponenteList ForcedOutros
  {
    get
    {
      _Outros = null;
      return Outros;
    }
  }

  public MenuComponenteList ForcedPratos
  {
    get
    {
      _Pratos = null;
      return Pratos;
    }
  }

  public MenuComponenteList ForcedSobremesas
  {
    get
    {
      _Sobremesas = null;
      return Sobremesas;
    }
  }

  public MenuComponenteList ForcedBebidas
  {
    get
    {
      _Bebidas = null;
      return Bebidas;
    }
  }

  public MenuComponenteList ForcedSopas
  {
    get
    {
      _Sopas = null;
      return Sopas;
    }
  }
 #endregion

  #region Class Functions

  /// <summary>
  /// The copy is shallow, so it shares the cached product and component lists with the original.
  /// </summary>
  public new Menu Clone()
  {
    return ((Menu)this.MemberwiseClone());
  }

  /// <summary>
  /// Compares by ID only, so two instances loaded from the same row are equal.
  /// </summary>
  public bool Equals(Menu Menu)
  {
    if (Menu == null)
      return false;
    return (Menu.ID == ID);
  }

  public override string ErrorMsg()
  {
    return ErrorMsg(Error);
  }

  public string ErrorMsg(Menu.Errors error)
  {
    switch (error)
    {
      default:
        return "";
    }
  }

  public override bool NoError
  {
    get
    {
      return Error == Menu.Errors.none;
    }
  }


  /// <summary>
  /// Resets Error to none and so always returns true. CanDelete does the same.
  /// </summary>
  public override bool CanUpdate()
  {
    Error = Menu.Errors.none;

    return NoError;
  }

  public override bool CanDelete()
  {
    Error = Menu.Errors.none;
    return NoError;
  }



  public override QuabeLor.Data.IDBEntityListBase GetListInstance()
  {
    return new MenuList(Database);
  }

  public override string DisplayName
  {
    get { return this.ProdutoNome; }
  }

  public override bool Select(Int64 ID)
  {

    return base.Select(ID);
  }



 #endregion

  public enum Errors
  {
    none
  }
  /// <summary>
  /// Queries only when the user differs from the previous call. For example, calls with 7, 7 and 9
  /// query, reuse the result, then query again. Because LastUser starts at -1, the first call
  /// queries unless the user is -1. The cache is not reset when ID changes.
  /// </summary>
  public bool PodeVenderRestricao(Int64 utilizadorID)
  {
    if (utilizadorID != LastUser)
      _PodeVenderRestricao = MenuRestricoesList.GetByMenuEscalaoGrupoClasse(ID, utilizadorID).Count > 0;
    LastUser = utilizadorID;
    return _PodeVenderRestricao;
  }

  private long LastUser = -1;

  /// <summary>
  /// Returns null when no row with that ID is selected.
  /// </summary>
  internal static Menu GetByID(Sige3Database db, long id)
  {
    Menu m = new Menu(db);
    if (m.Select(id))
      return m;
    else
      return null;
  }

  /// <summary>
  /// Returns the same cached lists as the typed properties. Any value not matched by a case returns
  /// null.
  /// </summary>
  public MenuComponenteList GetByTipo(MenuComponenteTipos _tipo)
  {
    switch (_tipo)
    {
      case MenuComponenteTipos.Prato:
        return Pratos;
      case MenuComponenteTipos.Sopa:
        return Sopas;
      case MenuComponenteTipos.Bebida:
        return Bebidas;
      case MenuComponenteTipos.Sobremesa:
        return Sobremesas;
      case MenuComponenteTipos.Outro:
        return Outros;
    }
    return null;
  }

  /// <summary>
  /// Loads the agenda entries through the application-wide database. Each entry is deleted with its
  /// own DeleteAll(true) before this menu's Delete runs.
  /// </summary>
  internal void DeleteAll()
  {
    MenuAgendaList al = new MenuAgendaList(Sige3AppBase.Database);
    al.SelectByrefMenu(this.ID);
    foreach (var item in al)
    {
      item.DeleteAll(true);
    }
    this.Delete();
  }
 }
}
