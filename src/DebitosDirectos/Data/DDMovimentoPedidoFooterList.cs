using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using QuabeLor.Sige3.Business;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Copyright;

namespace QuabeLor.DebitosDirectos.Data
{
  /// <summary>
  /// Summary description for DDMovimentoPedidoFooterList.
  /// </summary>
  public class DDMovimentoPedidoFooterList : tblDebitosDirectosMovimentoPedidoFooterList<DDMovimentoPedidoFooter>
  {
    /// <summary>
    /// Typed list of request footers; items are built through CreateItem.
    /// </summary>
    public DDMovimentoPedidoFooterList(Sige3Database db) : base(db)
    {
    }

    /// <summary>
    /// Devolve uma lista de métodos genéricos
    /// </summary>
    [Browsable(false)]
    public List<object> AsGeneric
    {
      get
      {
        return GetAsGeneric();
      }
    }

    /// <summary>
    /// Devolve uma lista de métodos genéricos
    /// </summary>
    private List<object> GetAsGeneric()
    {
      // Copies the items into an untyped list, in the same order, for callers that need plain
      // objects; later changes to this list are not reflected.
      List<object> list = new List<object>();

      for (int n = 0; n < this.Count; n++)
        list.Add(this[n]);

      return list;
    }

    /// <summary>
    /// Called by the base list to create one instance per row it loads.
    /// </summary>
    protected override DDMovimentoPedidoFooter CreateItem(Sige3Database database)
    {
      return new DDMovimentoPedidoFooter(database);
    }

    /// <summary>
    /// Clona a lista
    /// </summary>
    /// <returns></returns>
    public new DDMovimentoPedidoFooterList Clone()
    {
      // Shallow copy: the clone shares its items and internal storage with this list.
      return ((DDMovimentoPedidoFooterList)this.MemberwiseClone());
    }
    /// <summary>
    /// Verifica se a lista contém
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public new bool Contains(DDMovimentoPedidoFooter item)
    {
      // Matches by ID, not by reference, so a different instance with the same ID counts as
      // contained.
      return (IndexOf(item) != -1);
    }
    /// <summary>
    /// Procura (pelo index do id)
    /// </summary>
    /// <param name="ID"></param>
    /// <returns></returns>
    public new int IndexOfID(Int64 ID)
    {
      // Stops at the first match, so with duplicate IDs the lowest index is returned; -1 when
      // absent.
      int index = -1;
      for (int n = 0; n < this.Count && index == -1; n++)
        if (this[n].ID == ID)
          index = n;
      return (index);
    }
    /// <summary>
    /// Procura (pelo objecto)
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public new int IndexOf(DDMovimentoPedidoFooter item)
    {
      // A null item is treated as not found instead of throwing.
      if (item == null)
        return -1;
      return (IndexOfID(item.ID));
    }

    public new void SelectAll()
    {
      base.SelectAll();
    }
    /// <summary>
    /// Cria instância 
    /// </summary>
    /// <param name="db"></param>
    /// <returns></returns>
    public static DDMovimentoPedidoFooterList SelectAll(Sige3Database db)
    {
      // Builds a new list and fills it with every row in one call.
      DDMovimentoPedidoFooterList list = new DDMovimentoPedidoFooterList(db);

      list.SelectAll();

      return (list);
    }
  }
}
