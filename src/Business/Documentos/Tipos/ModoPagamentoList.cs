/*
 * Loads payment modes from the application database in three ways. GetAll takes every mode except
 * SemPagamento. GetAllFilterPosto takes the current sales point's modes, falls back to all modes
 * when that point has none, and keeps SemPagamento. GetAllPOS uses the same fallback and then
 * strips further types.
 */
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Types.Enums;
using QuabeLor.Sige3.Business;
using QuabeLor.Business;

namespace QuabeLor.Business.Documentos.Tipos
{
   public class ModoPagamentoList : tblModoPagamentoList<Documentos.ModoPagamento>
   {
      public ModoPagamentoList( Sige3Database db)
         :  base( db )
      {
      }

      protected override Documentos.ModoPagamento CreateItem(Sige3Database database)
      {
         return new Documentos.ModoPagamento(database);
      }

      public static ModoPagamentoList GetAll()
      {
          ModoPagamentoList l = new ModoPagamentoList(Sige3AppBase.Database);
          l.SelectAll();
          l.RemoveAll(p => p.TipoEnum == ModoPagamentoTipos.SemPagamento);
         return l;
      }

      public static ModoPagamentoList GetAllFilterPosto()
      {
          ModoPagamentoList l = new ModoPagamentoList(Sige3AppBase.Database);
          l.SelectByPosto(MioApplication.PostoID);
          if (l.Count == 0)
              l.SelectAll();
          return l;
      }

      /// <summary>
      /// Returns the sales point's methods (or all methods if none are configured), removing
      /// types 5, 6, 7 and 9 and SemPagamento.
      /// </summary>
      public static ModoPagamentoList GetAllPOS()
      {
          ModoPagamentoList l = new ModoPagamentoList(Sige3AppBase.Database);
          l.SelectByPosto(MioApplication.PostoID);
          if (l.Count == 0)
              l.SelectAll();
          for (int i = 0; i < l.Count; i++)
          {
              // The negated conjunction is true when the type is 7, 6, 5 or 9; the final test adds
              // SemPagamento.
              if(!(l[i].TipoEnum != (ModoPagamentoTipos)7 && l[i].TipoEnum != (ModoPagamentoTipos)6 && l[i].TipoEnum != (ModoPagamentoTipos)5 && l[i].TipoEnum != (ModoPagamentoTipos)9) || l[i].TipoEnum == ModoPagamentoTipos.SemPagamento)
              {
               l.Remove(l[i]);
               // Stepping back after Remove makes the loop re-check the item that slid into
               // position i. Without it, the element after each removed one would be skipped.
               i--;
              }
          }
          return l;
      }
   }
}
