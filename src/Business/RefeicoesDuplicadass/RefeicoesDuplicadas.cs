/*
 * Exposes duplicated-meal records through a list type whose two static loaders each fill a new
 * list on the shared application database, one with GetAll and one with GetAllConsumos.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Applications;
using QuabeLor.Business.Relatorios;
using QuabeLor.Types;
using QuabeLor.Types.Enums;

using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.RefeicoesDuplicadass
{
   public partial class RefeicoesDuplicadas: tblRefeicoesDuplicadas
   {
      public RefeicoesDuplicadas(Sige3Database db): base(db)
      {
      }
   }

   public partial class RefeicoesDuplicadasList: tblRefeicoesDuplicadasList<RefeicoesDuplicadas>
   {
      public RefeicoesDuplicadasList(Sige3Database db): base(db)
      {
      }

      /// <summary>
      /// The base list calls this once per loaded row, so each item shares the list's database.
      /// </summary>
      protected override RefeicoesDuplicadas CreateItem(Sige3Database database)
      {
          return new RefeicoesDuplicadas(database);
      }

      public static RefeicoesDuplicadasList All()
      {
          RefeicoesDuplicadasList ul = new RefeicoesDuplicadasList(Sige3AppBase.Database);
          ul.GetAll();
          return ul;
      }

      public static RefeicoesDuplicadasList AllConsumos()
      {
          RefeicoesDuplicadasList ul = new RefeicoesDuplicadasList(Sige3AppBase.Database);
          ul.GetAllConsumos();
          return ul;
      }
   }
}
