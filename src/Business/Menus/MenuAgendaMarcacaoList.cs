using System;
using System.Collections.Generic;

using QuabeLor.Data;


using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Menus
{
 /// <summary>
 /// Typed list of menu bookings; items are built by CreateItem and matched by ID rather than by
 /// reference.
 /// </summary>
 public class MenuAgendaMarcacaoList : tblMenuAgendaMarcacaoList<MenuAgendaMarcacao>
 {
  public MenuAgendaMarcacaoList(Sige3Database db) :base(db)
  {
  }


  protected override MenuAgendaMarcacao CreateItem(Sige3Database database)
  {
    return new MenuAgendaMarcacao(database);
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
    // Builds a new list each call, so callers get a snapshot that later changes to this collection
    // do not reach.
    List<object> Asgeneric = new List<object>();
    for (int i = 0; i < Count; i++)
      Asgeneric.Add(this[i]);
    return Asgeneric;
  }


  /// <summary>
  /// MemberwiseClone copies only this object; the clone shares referenced fields with the original.
  /// </summary>
  public new MenuAgendaMarcacaoList Clone()
  {
    return ((MenuAgendaMarcacaoList)this.MemberwiseClone());
  }
  /// <summary>
  /// Verifica se o objecto existe na colecção
  /// </summary>
  /// <param name="item">Objecto referência na colecção</param>
  public bool Contains(MenuAgendaMarcacao item)
  {
    // Delegates to IndexOf, so a null item yields false.
    return (!(IndexOf(item) == -1));
  }

  /// <summary>
  /// Retorna o index do item na colecção.
  /// </summary>
  /// <param name="ID">ID do item da colecção</param>
  public int IndexOfID(Int64 ID)
  {
    int result = -1;
    // Stops at the first match, so with duplicate IDs the lowest index wins; an empty list returns
    // -1.
    for (int i = 0; ((i < Count) && (result == -1)); i++)
      if (this[i].ID == ID)
        result = i;
    return result;
  }

  public int IndexOf(MenuAgendaMarcacao item)
  {
    // A null item counts as absent instead of throwing.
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
      return typeof(MenuAgendaMarcacao);
    }
  }
 }
}
