/*
 * Models a grading period (NotasPeriodo) that belongs to a period profile through
 * refNotasPerfilPeriodo. The profile object is cached in _perfil and loaded on demand by
 * GetPerfil. Overridden setters for ID and refNotasPerfilPeriodo drop that cache, so the next read
 * reloads the matching profile. Validation only requires a name, deletion is never refused, and
 * GetOrCreateByName finds a period by exact name or creates it together with a default profile.
 */
#region Referências

using Microsoft.VisualBasic;
using System;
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
    public class NotasPeriodo : QuabeLor.Data.Sige3.tblNotasPeriodo
    {
        /// <summary>
        /// Cached profile for refNotasPerfilPeriodo; null means "not loaded yet" or "not found",
        /// and either case makes the next GetPerfil query again.
        /// </summary>
        private NotasPerfilPeriodo _perfil;

        public enum Errors : int { none, NomeNull }
        // Última msg de erro
        public Errors Error;
        public NotasPeriodo(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = (long)0;
            PC = (long)0;
        }

        public NotasPerfilPeriodo Perfil
        {
            get { return GetPerfil(); }
            set { SetPerfil(value); }
        }

        #region Metodos reflection

        /// <summary>
        /// Reuses the cached profile when present; otherwise it selects by refNotasPerfilPeriodo
        /// and keeps the object only if the select finds a row.
        /// </summary>
        public NotasPerfilPeriodo GetPerfil()
        {
            if (_perfil != null)
                return _perfil;
            _perfil = new NotasPerfilPeriodo(base.Database);
            if (!_perfil.Select(refNotasPerfilPeriodo))
                _perfil = null;
            return _perfil;
        }
        /// <summary>
        /// Only the ID is stored; assigning the property clears the cache through the override
        /// below, so the next Perfil read loads a fresh object from the database rather than
        /// returning value.
        /// </summary>
        public void SetPerfil(NotasPerfilPeriodo value)
        {
            if (value == null)
                refNotasPerfilPeriodo = 0;
            else
                refNotasPerfilPeriodo = value.ID;
        }

        #endregion

        public string PerfilNome
        {
            get { return Perfil == null ? "" : Perfil.Nome; }
        }

        /// <summary>
        /// Changing the ID clears the cached profile, since the cache must follow the record.
        /// </summary>
        public override long ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
                _perfil = null;
            }
        }
        public override long refNotasPerfilPeriodo
        {
            get
            {
                return base.refNotasPerfilPeriodo;
            }
            set
            {
                base.refNotasPerfilPeriodo = value;
                _perfil = null;
            }
        }


        #region Métodos

        public NotasPeriodo Clone()
        {
            return (NotasPeriodo)this.MemberwiseClone();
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
            if (NoError && string.IsNullOrEmpty(Nome)) Error = Errors.NomeNull;
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        #endregion

        #region IDBUserEntity Members

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new NotasPeriodoList(Database);
        }

        #endregion

        #region IUniqueEntity Members

        public override string DisplayName
        {
            get { return Nome; }
        }

        #endregion

        #region Static

        /// <summary>
        /// Matching is exact and case-sensitive on the name as given. When there is no match, the
        /// first profile is used, or one named Geral is inserted; the method returns null if that
        /// insert gives 0 or less. The new period returns null only when its Insert gives a
        /// negative value.
        /// </summary>
        public static NotasPeriodo GetOrCreateByName(string p)
        {
            QuabeLor.Business.NotasFaltas.NotasPeriodoList lista = new NotasPeriodoList(Sige3AppBase.Database);
            lista.SelectAll();
            for (int i = 0; i < lista.Count; i++)
            {
                if (lista[i].Nome == p)
                {
                    return lista[i];
                }
            }
            var perfil = NotasPerfilPeriodoList.GetFirstOrDefault();
            if (perfil == null)
            {
                perfil = new NotasPerfilPeriodo(Sige3AppBase.Database);
                perfil.Nome = "Geral";
                if (perfil.Insert() <= 0)
                    return null;
            }

            NotasPeriodo NP = new NotasPeriodo(Sige3AppBase.Database);
            NP.Nome = p;
            NP.refNotasPerfilPeriodo = perfil.ID;
            if (NP.Insert() < 0)
                return null;

            return NP;
        }

        #endregion
    }
}
