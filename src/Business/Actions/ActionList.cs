/*
 * Collection of Action records with static factories that load all actions, only groups, the
 * children of a parent, or the actions linked to a profile. Each factory builds its list on the
 * application-wide database, and CreateItem lets the base list build Action objects as rows are
 * read.
 */
using System;
using System.Linq;

using QuabeLor;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Profiles;
using QuabeLor.Business.ProfileActions;

namespace QuabeLor.Business.Actions
{
	// Classe de colecções Action (secAction)
	public class ActionList : secActionList<Action>
	{
		public ActionList(Sige3Database db) : base( db )
		{
		}

		protected override Action CreateItem(Sige3Database database)
		{
			return new Action(database);
		}

		public static ActionList GetAll()
		{
			ActionList aL = new ActionList(Sige3AppBase.Database);
			aL.SelectAll();
			return aL;
		}

        /// <summary>
        /// Loads every action and then drops the non-groups in memory.
        /// </summary>
        public static ActionList GetGroups()
        {
            ActionList aL = new ActionList(Sige3AppBase.Database);
            aL.SelectAll();
            aL.RemoveAll(p => !p.IsGroup);
            return aL;
        }

        /// <summary>
        /// Children are matched by the parent's Name, not its ID. A null parent selects actions
        /// whose parent name is empty, which are the top-level entries.
        /// </summary>
        public static ActionList GetByParent(Action Parent)
        {
            ActionList aL = new ActionList(Sige3AppBase.Database);
            if (Parent == null)
                aL.SelectByParent("");
            else
                aL.SelectByParent(Parent.Name);

            // Actions not marked Disponivel are hidden from every operator except those flagged
            // IsQuabeLor.
            if (!Sige3AppBase.Info.Operator.IsQuabeLor)
                aL.RemoveAll(p => !p.Disponivel);

            return aL;
        }

        /// <summary>
        /// No select runs on the returned list. It is filled with the Action of each ProfileAction
        /// link loaded for the profile.
        /// </summary>
        public static ActionList GetByProfile(Profile profile)
        {
            ActionList aL = new ActionList(Sige3AppBase.Database);
            ProfileActionList pal = ProfileActionList.GetByProfile(profile);
            foreach (ProfileAction pa in pal)
            {
                aL.Add(pa.Action);
            }
            return aL;
        }
        /// <summary>
        /// Same as the other overload but uses the ProfileActionList given by the caller instead of
        /// loading one.
        /// </summary>
        public static ActionList GetByProfile(Profile profile, ProfileActionList pal)
        {
            ActionList aL = new ActionList(Sige3AppBase.Database);
            foreach (ProfileAction pa in pal)
            {
                aL.Add(pa.Action);
            }
            return aL;
        }

        public static Action GetByName(string Name)
        {
            ActionList actionList = new ActionList(Sige3AppBase.Database);
            actionList.SelectByName(Name);
            return actionList.FirstOrDefault();
        }
	}
}
