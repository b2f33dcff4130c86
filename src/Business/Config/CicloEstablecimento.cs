using QuabeLor.Business.Entidades;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Turmas.Ciclos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using System.Collections.Generic;
using System;
using NLog;
namespace QuabeLor.Business.Config
{
    public class CicloEstablecimento : tblCicloEstablecimento
    {
        public enum Errors
        {
            none, CAEError
        }
        Errors Error;

        public CicloEstablecimento(Sige3Database db)
            : base(db) { }

        public static CicloEstablecimento GetByID(long id)
        {
            var at = new CicloEstablecimento(Sige3AppBase.Database);
            at.Select(id);
            return at;
        }

        private Establecimento _establecimento;
        public Establecimento Establecimento
        {
            get
            {
                if (_establecimento != null) return _establecimento;
                // Only a non-null result is kept, so a failed lookup is repeated on the next read.
                _establecimento = Establecimento.GetByID(refEstablecimento);
                return _establecimento;
            }
        }
        public string EstablecimentoNome
        {
            get
            {
                if (refEstablecimento == 0) return MioResources.Todos;
                if (Establecimento == null) return "";
                return Establecimento.Nome;
            }
        }
        private QuabeLor.Business.Turmas.Ciclos.TurmaCiclo _TurmaCiclo;
        public QuabeLor.Business.Turmas.Ciclos.TurmaCiclo TurmaCiclo
        {
            get
            {
                if (_TurmaCiclo != null) return _TurmaCiclo;
                // Loaded through the shared application database, not this record's own Database.
                _TurmaCiclo = QuabeLor.Business.Turmas.Ciclos.TurmaCiclo.GetByID(Sige3AppBase.Database, refTurmaCiclo);
                return _TurmaCiclo;
            }
        }
        public string TurmaCicloNome
        {
            get
            {
                // As with the establishment, zero means the row applies to every cycle.
                if (refTurmaCiclo == 0) return MioResources.Todos;
                if (TurmaCiclo == null) return "";
                return TurmaCiclo.Nome;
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
                case Business.Config.CicloEstablecimento.Errors.CAEError:
                    return MioResources.É_necessário_introduzir_um_cae;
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
            // CAE is the only required field; an empty string counts as missing.
            if (NoError && String.IsNullOrEmpty(CAE)) Error = Errors.CAEError;
            return NoError;
        }
        public override bool CanDelete()
        {
            // Deletion is always allowed; Error is only reset.
            Error = Errors.none;
            return NoError;
        }

        public override Data.IDBEntityListBase GetListInstance()
        {
            return new CicloEstablecimentoList(Database);
        }

        public override string DisplayName
        {
            get { return CAE; }
        }
    }

    public class CicloEstablecimentoList : tblCicloEstablecimentoList<CicloEstablecimento>
    {
        public CicloEstablecimentoList(Sige3Database db)
            : base(db) { }

        protected override CicloEstablecimento CreateItem(Sige3Database database)
        {
            return new CicloEstablecimento(database);
        }

        public static CicloEstablecimentoList GetAll()
        {
            CicloEstablecimentoList items = new CicloEstablecimentoList(Sige3AppBase.Database);
            items.SelectAll();
            return items;
        }

        /// <summary>
        /// Returns each CAE once, in the order first met across all rows; the IndexOf check makes
        /// this a linear scan per row, so with rows A, B, A the result is A, B.
        /// </summary>
        public static List<string> GetCAES()
        {
            List<String> ls = new List<string>();
            CicloEstablecimentoList cc = new CicloEstablecimentoList(Sige3AppBase.Database);
            cc.SelectAll();
            foreach (var c in cc)
            {
                if (ls.IndexOf(c.CAE) == -1) ls.Add(c.CAE);
            }
            return ls;
        }
    }
}
