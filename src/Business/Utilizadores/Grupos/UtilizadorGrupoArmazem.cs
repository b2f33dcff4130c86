/*
 * Record that associates a user group (refUtilizadorGrupo) with a warehouse (refArmazem). The
 * Armazem object is fetched lazily through Armazem.GetByID and cached in _armazem. Insert and
 * Update also push the row into TableCache after the database call. CanUpdate reloads the group's
 * rows through UtilizadorGrupoArmazemList and sets JaExiste when one of them already points at the
 * same warehouse.
 */
using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Attributes;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Armazems;

namespace QuabeLor.Business.Utilizadores.Grupos
{
    public class UtilizadorGrupoArmazem : tblUtilizadorGrupoArmazem
    {
        /// <summary>
        /// New records start not deleted, with the current time and zero USR and PC. refArmazem and
        /// refUtilizadorGrupo are left as the base sets them.
        /// </summary>
        public UtilizadorGrupoArmazem(Sige3Database db)
            :base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        private Armazem _armazem = null;
        /// <summary>
        /// Read-only property. A null result from GetByID is not cached, so the lookup repeats on
        /// each read until a warehouse is found.
        /// </summary>
        public Armazem Armazem
        {
            get 
            {
                if (_armazem != null)
                    return _armazem;

                _armazem = Armazem.GetByID(refArmazem);

                return _armazem; 
            }
        }

        public string ArmazemNome
        {
            get
            {
                // ArmazemNome returns an empty string instead of null when there is no warehouse.
                if (Armazem == null)
                    return "";
                else
                    return Armazem.Nome;
            }
        }


        #region IClone Members

        /// <summary>
        /// Shallow copy: the clone shares the cached Armazem with the original.
        /// </summary>
        public UtilizadorGrupoArmazem Clone()
        {
            return (UtilizadorGrupoArmazem)this.MemberwiseClone();
        }
        #endregion

        public bool Equals(UtilizadorGrupoArmazem grupo)
        {
            if (grupo == null)
                return false;
            else
                return grupo.ID == ID;
        }

        #region Overrides

        /// <summary>
        /// TableCache is refreshed after the database insert, and the insert's return value is
        /// passed through unchanged.
        /// </summary>
        public override long Insert()
        {
            long result = base.Insert();
            TableCache.Insert(this);
            return result;
        }

        public override bool Update()
        {
            // The cache is refreshed whatever base.Update returns, including false.
            bool result = base.Update();
            TableCache.Insert(this);
            return result;
        }

        public override bool Delete()
        {
            return base.Delete();
        }

        #endregion

        #region Errors
        public enum Errors
        {
            none = 0,
            JaExiste = 1,
        }

        public Errors Error;

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.JaExiste: return MioResources.EstaConfiguracaoJaExiste;
                default:
                    break;
            }

            return "";
        }

        public override bool NoError
        {
            get { return Error==Errors.none; }
        }
        #endregion

        /// <summary>
        /// Loads every row of this record's group from Sige3AppBase.Database, which is not
        /// necessarily this record's Database. The save is refused if any of those rows has the
        /// same refArmazem. Example: if group 5 already has warehouse 3, saving another 5/3 row
        /// sets JaExiste.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            UtilizadorGrupoArmazemList ugl = new UtilizadorGrupoArmazemList(Sige3AppBase.Database);
            ugl.SelectRowByGrupo(refUtilizadorGrupo);
            if (ugl.Find(p => p.refArmazem == refArmazem) != null)
                Error = Errors.JaExiste;

            return NoError;
        }


        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        /// <summary>
        /// Returns null when no row has that ID, unlike GetByID below.
        /// </summary>
        public static UtilizadorGrupoArmazem Select(Sige3Database db, long ID)
        {
            UtilizadorGrupoArmazem result = new UtilizadorGrupoArmazem(db);
            if(!result.Select(ID))
                return null;
            else 
                return result;
        }

        /// <summary>
        /// Returns the instance whatever Select reported, so callers cannot detect a missing row by
        /// a null check.
        /// </summary>
        public static UtilizadorGrupoArmazem GetByID(Sige3Database dB, long ID)
        {
            UtilizadorGrupoArmazem result = new UtilizadorGrupoArmazem(dB);
            result.Select(ID);
            return result;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadorGrupoArmazemList(base.Database);
        }


        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
