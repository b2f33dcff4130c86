/*
 * Models a school year (the Ano record) on top of the generated tblAno data class, adding
 * validation, lookups and cascade behaviour. CanUpdate and CanDelete reset and then set the public
 * Error field, and ErrorMsg turns that field into a resource message, so callers check NoError or
 * ErrorMsg after each validation call. Turmas loads the classes of this year lazily, and CanDelete
 * depends on it. GetFromNome finds or creates a year by name and keeps a process-wide static list
 * of names already saved, so each name is persisted at most once per run.
 */
#region Referências

using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;

using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Forms;
using QuabeLor.Business;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.Utilizadores;

#endregion

namespace QuabeLor.Business.NotasFaltas
{
    public partial class Ano : QuabeLor.Data.Sige3.tblAno, QuabeLor.IExternalEntity
    {
        /// <summary>
        /// Trimmed year names that GetFromNome has already passed to UpdateOrInsert during this
        /// process; it is static, so every Ano instance shares it, and it is only ever added to.
        /// </summary>
        private static List<string> Anos = new List<string>();
        public enum Errors : int { none, NomeNull, TemTurmas }
        // Última msg de erro
        public Errors Error;
        /// <summary>
        /// New records start as not deleted, stamped with the current time, and with user and
        /// workstation IDs of zero.
        /// </summary>
        public Ano(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = (long)0;
            PC = (long)0;
        }

        #region Métodos

        public Ano Clone()
        {
            return (Ano)this.MemberwiseClone();
        }
        /// <summary>
        /// Identity is by ID alone, so two instances loaded separately for the same row are equal,
        /// and a null argument gives false.
        /// </summary>
        public bool Equals(Ano Ano)
        {
            if (Ano == null)
                return false;
            else
                return Ano.ID == this.ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }


        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull: return QuabeLor.Strings.MioResources.É_necessário_preencher_o_nome;
                case Errors.TemTurmas: return QuabeLor.Strings.MioResources.O_ano_contem_turmas;
                default:
                    return "";
            }
        }
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }
        public override bool CanUpdate()
        {
            Error = Errors.none;
            // Error is reset first, so a previous failure never carries over into this check; an
            // empty or null Nome is the only rule.
            if (NoError && string.IsNullOrEmpty(this.Nome)) Error = Errors.NomeNull;
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            // Deletion is refused while any class refers to this year; this reads the lazily
            // cached Turmas list, so it reflects the classes as they were on first access.
            if (NoError && Turmas.Count > 0) Error = Errors.TemTurmas;
            return NoError;
        }

        #endregion

        #region Static

        public static Ano GetByID(QuabeLor.Data.Sige3.Sige3Database db, long ID)
        {
            Ano Ano = new Ano(db);
            if (!Ano.Select(ID))
                return null;
            else
                return Ano;
        }
        /// <summary>
        /// Loads every year, sorts them by Nome with MioCompare.String and returns the ID of the
        /// entry that sorts right after this one. It returns 0 when there are no years, when this
        /// year is not in the list, or when it sorts last.
        /// </summary>
        internal long GetNextAno()
        {
            QuabeLor.Business.NotasFaltas.AnoList lista = new QuabeLor.Business.NotasFaltas.AnoList(Sige3AppBase.Database);
            lista.SelectAll();
            if (lista.Count == 0)
                return 0;

            lista.Sort(ComparaAnos);
            int i = lista.IndexOf(this);
            if (i == -1)
                return 0;
            else if ((lista.Count - 1) == i)
                return 0;
            else
                return lista[i + 1].ID;
        }
        private static int ComparaAnos(Ano a1, Ano a2)
        {
            return QuabeLor.MioCompare.String(a1.Nome, a2.Nome);
        }

        #endregion

        #region Metodos estaticos

        /// <summary>
        /// The lookup uses the name as given, while the stored name is trimmed. The record is saved
        /// only the first time its trimmed name is seen, and the returned object is the same
        /// whether or not it was written this time.
        /// </summary>
        public static Ano GetFromNome(string p)
        {
            Ano ano = AnoList.GetByNome(p);
            if (ano == null)
            {
                ano = new Ano(Sige3AppBase.Database);
            }
            ano.Nome = Trim(p);
            if (!Anos.Contains(p.Trim()))
            {
                ano.UpdateOrInsert();
                Anos.Add(p.Trim());
            }
            return ano;
        }

        private static string Trim(string p)
        {
            if (string.IsNullOrEmpty(p)) return "";
            return p.Trim();
        }

        #endregion

        #region IDBUserEntity Members

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new AnoList(Database);
        }

        #endregion

        #region IUniqueEntity Members

        public override string DisplayName
        {
            get { return Nome; }
        }

        #endregion

        #region Delete

        /// <summary>
        /// User-set links that point to this year are removed only after the base delete succeeds;
        /// if the base delete fails, nothing else is touched and false is returned.
        /// </summary>
        public override bool Delete()
        {
            bool d = base.Delete();
            if (d)
            {
                UtilizadoresConjuntos.UtilizadoresConjuntoList lst = new UtilizadoresConjuntos.UtilizadoresConjuntoList(Sige3AppBase.Database);
                lst.SelectByrefAno(this.ID);
                foreach (var item in lst)
                    item.Delete();
            }
            return d;
        }

        #endregion

        #region Turmas

        /// <summary>
        /// Loaded from the database on first access and then reused for the life of the instance. A
        /// Clone made with MemberwiseClone shares the same list object.
        /// </summary>
        public Business.Turmas.TurmaList Turmas
        {
            get
            {
                if (_Turmas != null)
                    return _Turmas;

                _Turmas = new Business.Turmas.TurmaList(Database);
                _Turmas.SelectByAno(this);
                return _Turmas;
            }
        }

        #endregion

        /// <summary>
        /// Returns the first year whose external ID matches, or null when none does.
        /// </summary>
        public static Ano GetByExternalID(string ExternalID)
        {
            Ano u = null;
            AnoList list = new AnoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectByExternalID(ExternalID);
            u = list.FirstOrDefault();
            return u;
        }
    }
}
