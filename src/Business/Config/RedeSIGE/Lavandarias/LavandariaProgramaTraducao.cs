/*
 * Represents a translation of a laundry program, linked by refPrograma and displayed through its
 * Traducao text. The linked program is loaded on demand and cached until refPrograma changes.
 * Validation has no rules: CanUpdate and CanDelete reset Error and return true. The list class
 * adds ID lookup, an object-typed copy of its items and two ways to select the translations of one
 * program.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using System.Linq;
using QuabeLor.Strings;
using QuabeLor.Copyright;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Logs;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.Config.RedeSIGE.Lavandarias
{
    /// <summary>
    /// Classe genérica.
    /// Covering:      tblLavandariaProgramaTraducao
    /// Used in table: tblLavandariaProgramaTraducao
    /// </summary>
    [Serializable]
    public class LavandariaProgramaTraducao : tblLavandariaProgramaTraducao
    {

        #region fields

        /// <summary>
        /// Cached program for refPrograma; cleared by the refPrograma setter.
        /// </summary>
        private LavandariaPrograma _LavandariaPrograma;
        /// <summary>
        /// Set by CanUpdate and CanDelete, which only ever leave it at none.
        /// </summary>
        public Errors Error;

        #endregion fields

        #region constructors

// ReSharper disable InconsistentNaming
        public LavandariaProgramaTraducao(QuabeLor.Data.Sige3.Sige3Database db)
// ReSharper restore InconsistentNaming
            : base(db)
        {
            // New records start not deleted; refPrograma is not set here.
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;

        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Propriedade pública e auxiliar do .refPrograma.
        /// </summary>
        public LavandariaPrograma LavandariaPrograma
        {
            get
            {
                return GetLavandariaPrograma();
            }
            set
            {
                SetLavandariaPrograma(value);
            }
        }
        /// <summary>
        /// Método auxiliar da propriedade .LavandariaPrograma.
        /// </summary>
        private LavandariaPrograma GetLavandariaPrograma()
        {
            if (_LavandariaPrograma != null)
                return _LavandariaPrograma;

            // Loads through the application database, not this record's Database; a missing
            // program leaves the cache null, so the next read queries again.
            _LavandariaPrograma = LavandariaPrograma.GetByID(Sige3AppBase.Database, refPrograma);
            return _LavandariaPrograma;
        }
        /// <summary>
        /// Método auxiliar da propriedade .LavandariaPrograma.
        /// </summary>
        private void SetLavandariaPrograma(LavandariaPrograma value)
        {
            // Stores only the ID; the object passed in is not cached, so the next read loads it
            // from the database.
            if (value == null)
                refPrograma = 0;
            else
                refPrograma = value.ID;
        }

        public override long refPrograma
        {
            get
            {
                return base.refPrograma;
            }
            set
            {
                base.refPrograma = value;
                // Keeps the cached program in step with the ID, so LavandariaPrograma never
                // returns the program of an earlier refPrograma.
                _LavandariaPrograma = null;
            }
        }
        #endregion properties

        #region methods

        /// <summary>
        /// Clone da própria instância.
        /// </summary>
        public LavandariaProgramaTraducao Clone()
        {
            // Shallow copy: the cached program is shared with the original.
            return (LavandariaProgramaTraducao)MemberwiseClone();
        }

        /// <summary>
        /// Compara com outra instância pelo ID.
        /// </summary>
        public bool Equals(LavandariaProgramaTraducao LavandariaProgramaTraducao)
        {
            // Equality is by ID only.
            if (ReferenceEquals(LavandariaProgramaTraducao, null)) return false;
            return (LavandariaProgramaTraducao.ID == ID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            // No error has a message here, so every value, NoNome included, gives an empty string.
            switch (error)
            {
                default:
                    return "";

            }
        }

        public override bool NoError { get { return Error == Errors.none; } }

        public override bool CanUpdate()
        {
            // No validation rule: Error is reset and every record passes.
            Error = Errors.none;

            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        /// <summary>
        /// Faz o select na base de dados.
        /// </summary>
        public static LavandariaProgramaTraducao GetByID(Sige3Database db, long ID)
        {
            var item = new LavandariaProgramaTraducao(db);
            // Returns null when no row has that ID.
            if (!item.Select(ID))
                return null;

            return item;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new LavandariaProgramaTraducaoList(this.Database);
        }

        public override string DisplayName
        {
            // Shown by its translation text.
            get { return Traducao; }
        }
        #endregion

        public enum Errors
        {
            none,
            NoNome,
        }
    }

    /// <summary>
    /// Classe genérica.
    /// Covering:      tblLavandariaProgramaTraducao
    /// Used in table: tblLavandariaProgramaTraducao
    /// </summary>
    [Serializable]
    public class LavandariaProgramaTraducaoList : tblLavandariaProgramaTraducaoList<LavandariaProgramaTraducao>
    {
        #region constructors

        public LavandariaProgramaTraducaoList(Sige3Database db)
            : base(db)
        {
        }
        #endregion constructors

        #region properties

        /// <summary>
        /// Cria um novo item da lista.
        /// </summary>
        protected override LavandariaProgramaTraducao CreateItem(Sige3Database database)
        {
            return new LavandariaProgramaTraducao(database);
        }

        /// <summary>
        /// Propriedade pública e auxiliar do 'this'.
        /// </summary>
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        /// <summary>
        /// Método auxiliar da propriedade .AsGeneric.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            // Builds a new List<object> on every read, a snapshot of the current items.
            var list = new List<object>();
            for (int i = 0; i < this.Count; i++)
            {
                list.Add(this[i]);
            }
            return list;
        }
        #endregion properties

        #region methods

        /// <summary>
        /// Clone da própria instância.
        /// </summary>
        public LavandariaProgramaTraducaoList Clone()
        {
            // Shallow copy; reference-typed fields are shared with the original.
            return (LavandariaProgramaTraducaoList)MemberwiseClone();
        }

        /// <summary>
        /// Verifica se contém.
        /// </summary>
        public bool Contains(LavandariaProgramaTraducao item)
        {
            // Membership is decided by ID, not by reference.
            return (this.IndexOf(item) != -1);
        }

        /// <summary>
        /// Faz o select na base de dados.
        /// </summary>
        public static LavandariaProgramaTraducaoList SelectAll(Sige3Database db)
        {
            var list = new LavandariaProgramaTraducaoList(db);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// Devolve o índice.
        /// </summary>
        public int IndexOfID(long ID)
        {
            // Linear scan to the first matching ID; -1 when none matches.
            int foundIndex = -1;
            for (int i = 0; i < this.Count && foundIndex == -1; i++)
                if (this[i].ID == ID)
                    foundIndex = i;

            return foundIndex;
        }

        /// <summary>
        /// Devolve o índice.
        /// </summary>
        public int IndexOf(LavandariaProgramaTraducao item)
        {
            // A null item counts as not found.
            if (item == null) return -1;

            return IndexOfID(item.ID);
        }
        /// <summary>
        /// Uses the application database; a null program returns an empty list without running a
        /// query.
        /// </summary>
        public static LavandariaProgramaTraducaoList GetByPrograma(LavandariaPrograma p)
        {
            var list = new LavandariaProgramaTraducaoList(Sige3AppBase.Database);
            if (p == null)
                return list;
            list.SelectRowByPrograma(p.ID);
            return list;
        }

        /// <summary>
        /// Variant for callers holding only a program ID and their own database; the query always
        /// runs.
        /// </summary>
        internal static LavandariaProgramaTraducaoList GetByPrograma(Sige3Database db, long p)
        {
            var list = new LavandariaProgramaTraducaoList(db);
            list.SelectRowByPrograma(p);
            return list;
        }
        #endregion
    }
}
