/*
 * Links a PICarta to a school year (Ano) through the refPICarta and refAno keys, loading each
 * related object lazily and caching it. Both key setters are overridden to clear the matching
 * cache, so the object properties and the raw keys stay in step whichever one is set. CanUpdate
 * refuses a row with no year, or a row whose year is already linked to the same carta by another
 * row.
 */
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.PreInscricoes
{
    public class PICartaAno : tblPICartaAno
    {
        public PICartaAno(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }

        private Business.NotasFaltas.Ano _Ano;
        public Business.NotasFaltas.Ano Ano
        {
            get
            {
                // Loaded on first access and kept until refAno changes; it is null if no year has
                // that ID.
                if (_Ano == null)
                    _Ano = Business.NotasFaltas.Ano.GetByID(Database, refAno);
                return _Ano;
            }
            set
            {
                // Writes only the key. The override below drops the cache, so the next get reloads
                // from the database rather than keeping the object passed in.
                if (value == null) refAno = 0; else refAno = value.ID;
            }
        }

        public override long refAno
        {
            get
            {
                return base.refAno;
            }
            set
            {
                base.refAno = value;
                // Clearing the cache here keeps Ano consistent with any direct key change.
                _Ano = null;
            }

        }

        public string AnoNome
        {
            get
            {
                if (Ano == null) return "";
                else
                    return Ano.Nome;
            }
        }

        private PICarta _PICarta;
        public PICarta PICarta
        {
            get
            {
                if (_PICarta == null)
                    _PICarta = PICarta.GetByID(Database, refPICarta);

                return _PICarta;
            }
            set
            {
                if (value == null)
                    refPICarta = 0;
                else
                    refPICarta = value.ID;
            }
        }

        public override long refPICarta
        {
            get
            {
                return base.refPICarta;
            }
            set
            {
                base.refPICarta = value;
                // Same cache reset as for refAno, so PICarta and CartaNome follow the new key.
                _PICarta = null;
            }
        }

        public string CartaNome
        {
            get
            {
                if (PICarta == null) return "";
                else
                    return PICarta.Nome;
            }
        }

        public PICartaAno Clone()
        {
            return (PICartaAno)MemberwiseClone();
        }

        public bool Equals(PICartaAno PICartaAno)
        {
            if (PICartaAno == null) return false;
            return (PICartaAno.ID == this.ID);
        }

        public PICartaAno.Errors Error;
        public enum Errors
        {
            none
           ,AnoError
           ,AnoNull
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.AnoError:
                    return QuabeLor.Strings.MioResources.Já_existe_este_ano_configurado;
                case Errors.AnoNull:
                    return QuabeLor.Strings.MioResources.Selecione_o_ano;
             }
            return "";
        }

        public override bool NoError
        {
            get
            {
                return (this.Error == Errors.none);
            }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;

            // The checks run in order and each runs only if no error was found yet, so a missing
            // year is reported before a duplicate.
            if (NoError && refAno == 0) Error = Errors.AnoNull;
            if (NoError && ExisteAno()) Error = Errors.AnoError;
            return NoError;
        }

        /// <summary>
        /// Loads all rows for this row's carta from the application-wide database and looks for
        /// another row (different ID) with the same year. For example, if carta 7 has row 3 for
        /// year 2, saving a new row for year 2 in carta 7 fails, while re-saving row 3 passes.
        /// </summary>
        private bool ExisteAno()
        {
            PICartaAnoList p = new PICartaAnoList(Sige3.Business.Sige3AppBase.Database);
            p.SelectByCarta(refPICarta);
            for (int i = 0; i < p.Count; i++)
            {
                if (p[i].refAno == refAno)
                    if (p[i].ID != ID)
                        return true;
            }
            return false;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public static PICartaAno GetByID(Sige3Database db, long ID)
        {
            PICartaAno PICartaAno = new PICartaAno(db);
            // Returns null when no record matches the ID.
            if (!PICartaAno.Select(ID)) return null;
            return PICartaAno;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new PICartaAnoList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }
    }
}
