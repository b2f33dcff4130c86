/*
 * Represents a zone record with a parent zone, a name and the access locations inside it. The
 * parent is held as refAcessoZonaParent, with 0 meaning none, and is loaded lazily into _pai. The
 * overridden refAcessoZonaParent setter drops that cache, so the next Pai read reloads it.
 * CanUpdate and CanDelete set Error, which NoError and ErrorMsg then read, so ErrorMsg reflects
 * the last validation call.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Strings;
using System;
using System.Linq;

namespace QuabeLor.Business.ControloAcessos
{
    public class AcessoZona : tblAcessoZona
    {
        private AcessoZona _pai;
        private AcessoLocalList _locais;
        
        public AcessoZona(Sige3Database db)
            : base(db)
        {
            // New zones start with no parent (0), an empty name and the current time in UPD; the
            // empty name makes CanUpdate fail until a name is set.
            this.deleted = default(QuabeLor.Data.Deleteds);
            UPD = DateTime.Now;
            USR = 0;
            PC = 0;
            Nome = "";
            this.refAcessoZonaParent = 0;
        }

        public AcessoZona Pai
        {
            get { return GetPai(); }
            set { SetPai(value); }
        }

        private AcessoZona GetPai()
        {
            // Only a found parent is cached. When GetByID returns null, for no parent or a missing
            // row, _pai stays null and each read queries the database again.
            if (_pai == null) _pai = AcessoZona.GetByID(Database, this.refAcessoZonaParent);
            return _pai;
        }

        private void SetPai(AcessoZona value)
        {
            // A zone given as its own parent, compared by AcessoZonaID, is stored as having no
            // parent (0).
            if (value != null && value.AcessoZonaID == AcessoZonaID) value = null;
            if (value == null)
                refAcessoZonaParent = 0;
            else
                refAcessoZonaParent = value.AcessoZonaID;
        }

        public override long refAcessoZonaParent
        {
            get
            {
                return base.refAcessoZonaParent;
            }
            set
            {
                base.refAcessoZonaParent = value;
                // Dropping the cached parent here keeps Pai consistent whenever the reference
                // changes, whether the change comes through SetPai or a direct assignment.
                _pai = null;
            }
        }

        public enum Errors
        {
            none = 0,
            NomeNull,
            ZonaPaiError
        }

        public AcessoLocalList Locais
        {
            get
            {
                return GetLocais();
            }
        }

        public AcessoLocalList GetLocais()
        {
            // Locations are loaded once by this zone's ID and reused until ClearPointers sets
            // _locais back to null; ClearPointers does not clear the parent cache.
            if (_locais == null)
            {
                _locais = new AcessoLocalList(Database);
                _locais.SelectRowbyZona(this.ID);
            }
            return _locais;
        }

        /// <summary>
        /// This is a shallow copy, so the clone shares the cached parent and location list with the
        /// original.
        /// </summary>
        public AcessoZona Clone()
        {
            return (AcessoZona)MemberwiseClone();
        }

        public override string  DisplayName
        {
            get
            {
                return this.Nome;
            }
        }

        protected override void ClearPointers()
        {
            _locais = null;
        }
        
        public override Data.IDBEntityListBase GetListInstance()
        {
            return new AcessoZonaList(this.Database);
        }

        public Errors Error;

        public override string ErrorMsg()
        {
            return this.ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull:
                    return MioResources.Tem_de_introduzir_um_nome;
                case Errors.ZonaPaiError:
                    return MioResources.A_zona_pai_nao_pode_ser_igual_a_zona_filho;
                default:
                    return "";
                    
            }
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
            
        }

        public override bool CanUpdate()
        {
            // Checks run in order and each runs only while no error is set, so the first failure
            // wins. Example: an empty name together with refAcessoZonaParent equal to ID gives
            // NomeNull.
            Error = Errors.none;
            if (NoError && this.Nome.Length == 0) Error = Errors.NomeNull;
            if (NoError && this.refAcessoZonaParent == this.ID) Error = Errors.ZonaPaiError;

            return NoError;
        }

        public override bool CanDelete()
        {
            // Error is reset and nothing else is checked, so this returns true for every zone.
            Error = Errors.none;
            return NoError;
        }

        

        /// <summary>
        /// Returns null when Select finds no row for the ID.
        /// </summary>
        public static AcessoZona GetByID(Sige3Database db, long ID)
        {
            AcessoZona z = new AcessoZona(db);
            if (!z.Select(ID))
                return null;
            return z;
        }

    }
}
