/*
 * Permission profile entity whose checks allow changes to non-custom profiles only when the
 * operator is IsQuabeLor. CanUpdate and CanDelete each reset Error and then set the matching
 * error, which ErrorMsg turns into a resource message and which NoError reports.
 */
using System;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.ProfileActions;
using QuabeLor.Business.Config.Operadores;

namespace QuabeLor.Business.Profiles
{
    /// <summary>
    /// Permission profile. Profiles not marked CustomProfile can only be changed or removed by an
    /// IsQuabeLor operator.
    /// </summary>
    public class Profile : secProfile
    {

        #region Constructor and Destructor

        public Profile(Sige3Database db)
            : base(db) { }
        #endregion

        #region System Tasks

        /// <summary>
        /// Null when no row has this id.
        /// </summary>
        public static Profile GetByID(long id)
        {
            Profile item = new Profile(Sige3AppBase.Database);
            return item.Select(id) ? item : null;
        }
        #endregion

        #region Errors

        public enum Errors { none, CantEditNonCustom, CantDeleteNonCustom }

        private Errors Error = Errors.none;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Errors.none, and any value without a case, map to an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.CantDeleteNonCustom:
                    return QuabeLor.Strings.MioResources.NaoPodeApagarEstePerfil;

                case Errors.CantEditNonCustom:
                    return QuabeLor.Strings.MioResources.NaoPodeEditarEstePerfil;
            }
            return "";
        }
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }
        #endregion

        #region Safe Update

        public override bool CanUpdate()
        {
            Error = Errors.none;

            // Both conditions are needed to fail: a custom profile passes for any operator, and an
            // IsQuabeLor operator passes for any profile. For example, a non-custom profile edited
            // by another operator fails with CantEditNonCustom.
            if (!CustomProfile && !Sige3AppBase.Info.Operator.IsQuabeLor)
                Error = Errors.CantEditNonCustom;

            return NoError;
        }
        /// <summary>
        /// Same rule as CanUpdate, but it records CantDeleteNonCustom, so ErrorMsg returns the
        /// delete message.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            
            if (!CustomProfile && !Sige3AppBase.Info.Operator.IsQuabeLor)
                Error = Errors.CantDeleteNonCustom;
            return NoError;
        }
        #endregion

        #region Lazy Object

        public override IDBEntityListBase GetListInstance()
        {
            return new ProfileList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }
        #endregion
    }
}
