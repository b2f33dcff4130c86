/*
 * Links a permission profile to a named action with a CanRun level, and merges a set of submitted
 * permission keys into the stored rows for one profile. The Action property resolves the action
 * lazily by ActionName, or hands back an unavailable placeholder when the row was built with
 * actionisnull set; Description and DisplayName read through it. InsertOrUpdateProfileAction loads
 * the profile's rows through ProfileActionList, deletes those not named in the keys, then inserts
 * a row or raises CanRun for each key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Profiles;
using QuabeLor.Business.Actions;
using System.Diagnostics;
using Action = QuabeLor.Business.Actions.Action;

namespace QuabeLor.Business.ProfileActions
{
    [DebuggerDisplay("[Description: {Description}, NoError: {NoError}]")]
    public class ProfileAction : secProfileAction, IProfileAction
    {
        /// <summary>
        /// Set only by the constructor; when true, Action never looks up the name and returns a
        /// fresh unavailable Action on each read instead of caching one.
        /// </summary>
        private bool _actionisnull = false;

        #region Constructor and Destructor

        public ProfileAction(Sige3Database db, string actionname, bool actionisnull)
            : base(db)
        {
            ActionName = actionname;
            _actionisnull = actionisnull;
        }

        #endregion

        #region System Tasks

        public static ProfileAction GetByID(long id)
        {
            ProfileAction item = new ProfileAction(Sige3AppBase.Database, "", false);
            return item.Select(id) ? item : null;
        }

        #endregion

        #region Errors

        public enum Errors { none }
        private Errors Error = Errors.none;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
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

            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }
        #endregion

        #region Lazy Object

        public override IDBEntityListBase GetListInstance()
        {
            return new ProfileActionList(Database);
        }

        public override string DisplayName
        {
            // IsQuabeLor operators also see the action name, e.g. "(X)  " followed by the
            // description for ActionName X; other operators see only Description.
            get { return Sige3AppBase.Info.Operator.IsQuabeLor ? "(" + ActionName + ")  " + Description : Description; }
        }
        #endregion

        #region Action

        private Action _Action;
        public Action Action
        {
            get
            {
                if (_Action == null && _actionisnull)
                    return new Action(Sige3AppBase.Database) { Disponivel = false };
                else if (_Action == null && !_actionisnull)
                {
                    // A failed lookup falls back to a new blank Action, which is cached just like
                    // a found one, so this branch never returns null.
                    _Action = Action.GetByName(ActionName) ?? new Action(Sige3AppBase.Database);
                    return _Action;
                }
                else
                    return _Action;
            }
            set { _Action = value; }
        }
        #endregion

        public string Description
        {
            get { return Action == null ? "" : Action.Description; }
        }

        #region IAction Members
        IAction IProfileAction.Action
        {
            get { return Action; }
        }
        #endregion

        #region Insert or update information
        /// <summary>
        /// Each key is an action name, optionally followed by a marker that selects the level:
        /// 000Ler gives 10, 000Alterar 100, 000Novo 1000, 000Apagar 10000, and no marker 100000. A
        /// marker is only recognised after position 0, so a key that starts with one takes the
        /// no-marker path. Empty keys are skipped, and the method always returns true.
        /// </summary>
        public bool InsertOrUpdateProfileAction(string[] chaves, long perfilid)
        {
            int m = 0;
            string key = "";
            ProfileActionList List = new ProfileActionList(Sige3AppBase.Database);
            List.SelectByrefProfile(perfilid);
            // Runs before the loop, so rows whose ActionName matches no entry of chaves are
            // deleted first, and IndexOfName below only sees the surviving rows.
            List.ClearNotIn(chaves);


            for (int i = 0; i < chaves.Length; i++)
            {
                key = chaves[i];

                if (key != "")
                {

                    if (key.IndexOf("000Ler") > 0)
                    {
                        m = 10;
                        key = key.Substring(0, key.IndexOf("000Ler"));
                    }
                    else if (key.IndexOf("000Alterar") > 0)
                    {
                        m = 100;
                        key = key.Substring(0, key.IndexOf("000Alterar"));
                    }
                    else if (key.IndexOf("000Novo") > 0)
                    {
                        m = 1000;
                        key = key.Substring(0, key.IndexOf("000Novo"));
                    }
                    else if (key.IndexOf("000Apagar") > 0)
                    {
                        m = 10000;
                        key = key.Substring(0, key.IndexOf("000Apagar"));
                    }
                    else
                        m = 100000;


                    int indexx = List.IndexOfName(key);
                    // A name not yet stored gets a new row that is inserted and appended to List,
                    // so a second key with the same name in this call reaches the update branch.
                    if (indexx == -1)
                    {
                        ProfileAction p = new ProfileAction(Sige3AppBase.Database, key, false);

                        p.refProfile = perfilid;
                        p.CanRun = m;
                        p.ActionName = key;

                        p.Insert();
                        List.Add(p);
                    }
                    else
                    {
                        // Keeps the highest marked level, and any marker replaces 100000. Example:
                        // stored 10 with key X000Alterar gives 100; stored 1000 with X000Alterar
                        // keeps 1000; stored 100000 with X000Ler gives 10. Update runs even when
                        // CanRun is unchanged.
                        if (List[indexx].CanRun == 100000 || List[indexx].CanRun < m)
                            List[indexx].CanRun = m;

                        List[indexx].Update();
                    }
                }
            }

            return true;
        }

        #endregion
    }
}
