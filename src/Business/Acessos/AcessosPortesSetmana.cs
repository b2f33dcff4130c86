/*
 * Provides lists and lookups for elevator rule profiles and for the translation rows that link
 * access-level and floor-level profiles to terminal IDs. AcessoRegraElevadorProfilesList loads by
 * access point through a named stored procedure, or by access rule profile.
 * AcessoRegraProfilesTranslation is a thin entity that puts no restriction on update or delete.
 * The static lookups on its list each build a list on Sige3AppBase.Database, run one selection and
 * return the first row, or null when nothing matches.
 */
using QuabeLor.Applications;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Biometria.ActivitySync;
using QuabeLor.Strings;

namespace QuabeLor.Business.Acessos
{
    #region AcessoRegraElevadorProfilesList
    public class AcessoRegraElevadorProfilesList
           : tblAcessoRegraElevadorProfilesList<AcessoRegraElevadorProfiles>
    {
        public AcessoRegraElevadorProfilesList(Sige3Database Database) : base(Database) { }

        public void SelectByAcessoPonto(long refAcessoPonto)
        {
            // Runs the stored procedure tblAcessoRegraElevadorProfiles_SelectByAcessoPonto with
            // the access point ID as its only argument and fills this list with the rows it
            // returns.
            LoadFromSP("tblAcessoRegraElevadorProfiles_SelectByAcessoPonto",
                refAcessoPonto);
        }

        
        /// <summary>
        /// A null p throws when p.ID is read.
        /// </summary>
        public static AcessoRegraElevadorProfilesList GetByPonto(AcessoPonto p)
        {
            AcessoRegraElevadorProfilesList list = new AcessoRegraElevadorProfilesList(Sige3AppBase.Database);
            list.SelectByAcessoPonto(p.ID);
            return list;
        }

        public static AcessoRegraElevadorProfilesList GetByAcessoRegraProfile(long AcessoRegraProfileID)
        {
            AcessoRegraElevadorProfilesList list = new AcessoRegraElevadorProfilesList(Sige3AppBase.Database);
            list.SelectByrefAcessoRegraProfiles(AcessoRegraProfileID);
            return list;
        }

        protected override AcessoRegraElevadorProfiles CreateItem(Sige3Database database)
        {
            return new AcessoRegraElevadorProfiles(database);
        }
    }
    #endregion
    #region AcessoRegraProfilesTranslation
    public class AcessoRegraProfilesTranslation :
        tblAcessoRegraProfilesTranslation
    {
        public enum Errors
        {
            None,
        }
        /// <summary>
        /// The only declared Errors value is None, so NoError stays true and CanUpdate succeeds.
        /// </summary>
        public Errors Error = Errors.None;

        public AcessoRegraProfilesTranslation(Sige3Database Database) : base(Database) { }

        #region ErrorMsg
        #region Interface
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            return "";
        }
        public override bool NoError
        {
            get { return Error == Errors.None; }
        }
        #endregion
        #endregion

        public override bool CanUpdate()
        {
            return NoError;
        }

        public override bool CanDelete()
        {
            return true;
        }

        public override IDBEntityListBase GetListInstance()
        {
            // Uses the object's own Database, while the other lookups here use
            // Sige3AppBase.Database.
            return new AcessoRegraProfilesTranslationList(Database);
        }

        /// <summary>
        /// Retorna el nom de l'objecte amb el que es podrà
        /// identificar a la resta de llenguatges
        /// </summary>
        public override string DisplayName
        {
            get { return ""; }
        }

        /// <summary>
        /// Delegates to the base insert and returns its result.
        /// </summary>
        public override long Insert()
        {
            return base.Insert();
        }
    }
    #endregion
    #region AcessoRegraProfilesTranslationList
    public class AcessoRegraProfilesTranslationList :
        tblAcessoRegraProfilesTranslationList<AcessoRegraProfilesTranslation>
    {
        public AcessoRegraProfilesTranslationList(Sige3Database Database) : base(Database) { }

        protected override AcessoRegraProfilesTranslation CreateItem(Sige3Database database)
        {
            return new AcessoRegraProfilesTranslation(database);
        }
        
        /// <summary>
        /// The profile's ID is matched against refAcessoRegraElevadorProfiles, not
        /// refAcessoRegraProfiles; if several rows match, only the first is returned.
        /// </summary>
        public static AcessoRegraProfilesTranslation 
            GetByAcessoRegraElevadorProfiles(AcessoRegraProfiles floorLevelProfile)
        {
            AcessoRegraProfilesTranslationList list = new AcessoRegraProfilesTranslationList(Sige3AppBase.Database);
            list.SelectByrefAcessoRegraElevadorProfiles(floorLevelProfile.ID);
            if (list.Count > 0)
                return list[0];
            else return null;
        }
        
        public static AcessoRegraProfilesTranslation
            GetByAcessoRegraProfiles(AcessoRegraProfiles accessLevelProfile)
        {
            AcessoRegraProfilesTranslationList list = new AcessoRegraProfilesTranslationList(Sige3AppBase.Database);
            // Matches the profile ID against refAcessoRegraProfiles and returns the first row or
            // null.
            list.SelectByrefAcessoRegraProfiles(accessLevelProfile.ID);
            if (list.Count > 0)
                return list[0];
            else return null;
        }
        public static AcessoRegraProfilesTranslation 
            GetByTerminalIDAcessoRegraProfiles(long terminalID)
        {
            AcessoRegraProfilesTranslationList list = new AcessoRegraProfilesTranslationList(Sige3AppBase.Database);
            list.SelectByTerminalID(terminalID);
            // One terminal ID can match rows of both kinds, so rows with refAcessoRegraProfiles
            // equal to 0 are dropped. For example, with row A (refAcessoRegraProfiles 5,
            // refAcessoRegraElevadorProfiles 0) and row B (0, 7), this method returns A.
            list.RemoveAll(p => p.refAcessoRegraProfiles == 0);
            if (list.Count > 0)
                return list[0];
            else return null;
        }
        public static AcessoRegraProfilesTranslation
            GetByTerminalIDAcessoRegraElevadorProfiles(long terminalID)
        {
            AcessoRegraProfilesTranslationList list = new AcessoRegraProfilesTranslationList(Sige3AppBase.Database);
            list.SelectByTerminalID(terminalID);
            // Mirror filter: rows with refAcessoRegraElevadorProfiles equal to 0 are dropped, so
            // in the same example row B is returned.
            list.RemoveAll(p => p.refAcessoRegraElevadorProfiles == 0);
            if (list.Count > 0)
                return list[0];
            else return null;
        }

        /// <summary>
        /// The row set comes from FloorLevelID on the list; only its first row is returned, or null
        /// when it is empty.
        /// </summary>
        public static AcessoRegraProfilesTranslation GetFloorLevelID()
        {
            AcessoRegraProfilesTranslationList list = new AcessoRegraProfilesTranslationList(Sige3AppBase.Database);
            list.FloorLevelID();
            if (list.Count > 0)
                return list[0];
            else return null;
        }

        /// <summary>
        /// Same first-row-or-null pattern over the AccessLevelID selection.
        /// </summary>
        public static AcessoRegraProfilesTranslation GetAccessLevelID()
        {
            AcessoRegraProfilesTranslationList list = new AcessoRegraProfilesTranslationList(Sige3AppBase.Database);
            list.AccessLevelID();
            if (list.Count > 0)
                return list[0];
            else return null;
        }

        /// <summary>
        /// Same pattern over the FloorLevelIDdeleted selection.
        /// </summary>
        public static AcessoRegraProfilesTranslation GetFloorLevelIDdeleted()
        {
            AcessoRegraProfilesTranslationList list = new AcessoRegraProfilesTranslationList(Sige3AppBase.Database);
            list.FloorLevelIDdeleted();
            if (list.Count > 0)
                return list[0];
            else return null;
        }

        /// <summary>
        /// Same pattern over the AccessLevelIDdeleted selection.
        /// </summary>
        public static AcessoRegraProfilesTranslation GetAccessLevelIDdeleted()
        {
            AcessoRegraProfilesTranslationList list = new AcessoRegraProfilesTranslationList(Sige3AppBase.Database);
            list.AccessLevelIDdeleted();
            if (list.Count > 0)
                return list[0];
            else return null;
        }
    }
    #endregion
}
