using System;
using System.Collections.Generic;
using QuabeLor.Data;


using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Menus
{
 /// <summary>
 /// Typed list of menu sale restrictions; membership and lookup go by ID, not by reference.
 /// </summary>
 public class MenuRestricoesList : tblMenuRestricoesList<MenuRestricoes>
 {
  public MenuRestricoesList(Sige3Database db) :base(db)
  {
  }


  protected override MenuRestricoes CreateItem(Sige3Database database)
  {
    return new MenuRestricoes(database);
  }

  /// <summary>
  /// Retorna a lista com os objectos implementados como object class
  /// </summary>
  /// <value>The as generic.</value>
  public List<object> AsGeneric
  {
    get
    {
      return GetAsGeneric();
    }
  }

  /// <summary>
  /// Gets as generic.
  /// </summary>
  private List<object> GetAsGeneric()
  {
    // A fresh copy on every access; adding to it does not change this collection.
    List<object> Asgeneric = new List<object>();
    for (int i = 0; i < Count; i++)
      Asgeneric.Add(this[i]);
    return Asgeneric;
  }


  public new MenuRestricoesList Clone()
  {
    // Shallow copy: the clone shares referenced fields with this list.
    return ((MenuRestricoesList)this.MemberwiseClone());
  }
  /// <summary>
  /// Verifica se o objecto existe na colecção
  /// </summary>
  /// <param name="item">Objecto referência na colecção</param>
  public bool Contains(MenuRestricoes item)
  {
    return (!(IndexOf(item) == -1));
  }

  /// <summary>
  /// Retorna o index do item na colecção.
  /// </summary>
  /// <param name="ID">ID do item da colecção</param>
  public int IndexOfID(Int64 ID)
  {
    int result = -1;
    // Returns the first index whose ID matches; -1 when the list is empty or nothing matches.
    for (int i = 0; ((i < Count) && (result == -1)); i++)
      if (this[i].ID == ID)
        result = i;
    return result;
  }

  public int IndexOf(MenuRestricoes item)
  {
    // Null is treated as not found, so Contains(null) is false.
    if (item == null)
      return -1;
    else
      return IndexOfID(item.ID);
  }

  public bool Contains(Int64 ID)
  {
    return IndexOfID(ID) >= 0;
  }

  /// <summary>
  /// Devolve o tipo dos objectos da lista (como string)
  /// </summary>
  public string ItemTypeName
  {
    get
    {
      return ItemType.Name;
    }
  }
  /// <summary>
  /// Devolve o tipo dos objectos da lista
  /// </summary>
  public Type ItemType
  {
    get
    {
      return typeof(MenuRestricoes);
    }
  }

  /// <summary>
  /// Vai buscar as restrições a base de dados por Menu
  /// </summary>
  /// <param name="ID">A chave do menu</param>
  /// <returns>Uma lista carregada com restricoes</returns>
  public static MenuRestricoesList GetByMenu(Int64 ID)
  {
    // The static loaders always use the application-wide database, not one passed by the caller.
    MenuRestricoesList lst = new MenuRestricoesList(Sige3AppBase.Database);
    lst.SelectByMenu(ID);

    return lst;
  }

  /// <summary>
  /// PodeVenderRestricao treats any row returned here as permission to sell, so only the count
  /// matters.
  /// </summary>
  public static MenuRestricoesList GetByMenuEscalaoGrupoClasse(Int64 ID, Int64 UserID)
  {
    MenuRestricoesList lst = new MenuRestricoesList(Sige3AppBase.Database);
    lst.SelectByMenuEscalaoGrupoClasse(ID, UserID);

    return lst;
  }

  /// <summary>
  /// Same pattern as GetByMenu but filtered by class.
  /// </summary>
  public static MenuRestricoesList GetByMenuClasse(Int64 ID, Int64 ClasseID)
  {
    MenuRestricoesList lst = new MenuRestricoesList(Sige3AppBase.Database);
    lst.SelectByMenuClasse(ID, ClasseID);

    return lst;
  }
 }

}
