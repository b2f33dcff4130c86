/*
 * Defines the warehouse entity and its list type on top of the generated table classes, using the
 * shared application database for lookups. Insert and Update fill in a default establishment when
 * none is set, and Entidade loads that establishment lazily from refEstablecimento. CanUpdate and
 * CanDelete record a single Errors value that NoError and ErrorMsg then read, so callers check a
 * Can method first and only then ask for the message. ArmazemList adds static loaders: by
 * establishment, all rows, the first row, and a variant with a leading "all" entry.
 */
using System;
using QuabeLor.Types;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Entidades;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
namespace QuabeLor.Business.Armazems
{
    public class Armazem :tblArmazem, IExternalEntity
    {
        public enum Errors
        {
            none,
            NomeError,
            Postoref,
            MovimentosError,
        }

        /// <summary>
        /// Built once on first read and reused for the process; it is never inserted, so it only
        /// stands for "no warehouse" in lists.
        /// </summary>
        private static Armazem semArmazem;
        public static Armazem SemArmazem
        {
            get { 
                if (semArmazem == null)
                {
                    semArmazem = new Armazem(Sige3AppBase.Database);
                    semArmazem.Nome = MioResources.Sem_armazem;
                }
                return semArmazem;
            }
        }
       
        /// <summary>
        /// Set only by CanUpdate and CanDelete; it keeps its last value until one of them runs
        /// again.
        /// </summary>
        Errors Error;

        public Armazem(Sige3Database db) :base(db){}

        public static Armazem GetByID(long id)
        {
            var at = new Armazem(Sige3AppBase.Database);
            at.Select(id);
            return at;
        }

        public static Armazem GetByExternalID(String externalID)
        {
            ArmazemList le = new ArmazemList(Sige3AppBase.Database);
            le.SelectByExternalID(externalID);
            return le.FirstOrDefault();
        }

      public override long Insert()
      {
          // A zero reference means no establishment was chosen, so the default one is stored
          // before the row is written.
          if(refEstablecimento == 0) refEstablecimento = QuabeLor.Business.Entidades.Establecimento.GetDefaultEntidade();
         return base.Insert();
      }
      public override bool Update()
      {
          if (refEstablecimento == 0) refEstablecimento = QuabeLor.Business.Entidades.Establecimento.GetDefaultEntidade();
          return base.Update();
      }


        private Establecimento _Entidade;
      public Establecimento Entidade
      {
          get
          {
              // Only a successful load is cached; when Select fails the field is reset to null, so
              // the next read tries the database again.
              if (_Entidade != null) return _Entidade;
              _Entidade = new Establecimento(Sige3AppBase.Database);
              if (_Entidade.Select(refEstablecimento)) return _Entidade;
              _Entidade = null;
              return null;
          }
      }
      public string EntidadeNome
      {
          get
          {
              // Gives an empty name rather than null when the establishment cannot be loaded.
              if (Entidade == null) return "";
              return Entidade.Nome;
          }
      }

      public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

      public string ErrorMsg(Errors error)
      {
          switch (error)
          {
              case Errors.NomeError:
                  return MioResources.É_necessário_introduzir_um_nome;
              case Errors.Postoref:
                  return MioResources.Existe_um_posto_neste_armazem;
              case Errors.MovimentosError:
                  return MioResources.O_armazem_ja_tem_movimentos;
          }
          return "";
      }


        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            // Name is the only field required for saving; an empty string fails the same way as
            // null.
            if (NoError && String.IsNullOrEmpty(Nome)) Error =  Errors.NomeError;
            return NoError;
        }
        public override bool CanDelete()
        {

            Error = Errors.none;
            // Loads every Posto and scans it with px for one that points at this warehouse.
            PostoList posto = PostoList.GetAll();
            if (posto.Find(px) != null) Error = Errors.Postoref;
            object movimentos = Sige3AppBase.Database.PropertiesProvider.ExisteMovimentosArmazem(ID);
            // This check runs after the Posto check, so when both apply MovimentosError replaces
            // Postoref and only that message is shown.
            if (movimentos != null && (long)movimentos > 0) Error = Errors.MovimentosError;
            return NoError;
        }


        /// <summary>
        /// Match predicate for List.Find: true when the Posto's warehouse reference equals this
        /// record's ID.
        /// </summary>
        private bool px(Posto p)
        {
            return p.refArmazem == ID;
        }

        public override Data.IDBEntityListBase GetListInstance()
        {
            return new ArmazemList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
    }

    public class ArmazemList : tblArmazemList<Armazem>
    {
        public ArmazemList(Sige3Database db) : base(db) { }

        protected override Armazem CreateItem(Sige3Database database)
        {
            return new Armazem(database);
        }

        public static ArmazemList GetAll() {
            ArmazemList items = new ArmazemList(Sige3AppBase.Database);
            items.SelectAll();
            return items;
        }

        public static ArmazemList GetByEntidade(long entidadeid) {
            ArmazemList items = new ArmazemList(Sige3AppBase.Database);
            items.SelectByrefEstablecimento(entidadeid);
            return items;
        }

        public void OrderByNome()
        {
            this.Sort(SortNome);
        }
        int SortNome(Armazem p1, Armazem p2)
        {
            return MioCompare.String(p1.Nome, p2.Nome);
        }

        internal static Armazem GetDefault()
        {
            ArmazemList items = new ArmazemList(Sige3AppBase.Database);
            items.SelectAll();
            // Returns null when the table is empty.
            return items.FirstOrDefault();
        }
        public static ArmazemList SelectByEstablecimento(Establecimento entidade)
        {
            var items = new ArmazemList(Sige3AppBase.Database);
            // A null establishment gives an empty list without querying.
            if (entidade == null) return items;
            items.SelectByrefEstablecimento(entidade.ID);
            return items;
        }

        public static ArmazemList GetAllWithTodos()
        {
            Armazem td = new Armazem(Sige3AppBase.Database);
            td.Nome = MioResources.Todos;
            ArmazemList  pl = new ArmazemList(Sige3AppBase.Database);
            pl.SelectAll();
            pl.Insert(0, td);
            return pl;
        }
    }
}
