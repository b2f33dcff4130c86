/*
 * Represents one security action that can be a group holding child actions, linked by the parent's
 * name. The class validates names, deletes a group together with its children, and tracks unsaved
 * changes. Every overridden property setter and CanRun raise HaveUpdates, and UpdateIfMeeded
 * writes to the database only while that flag is set. Childs is loaded through
 * ActionList.GetByParent on first access and then cached. Delete prompts through MsgBox before it
 * removes a non-empty group, and then walks the tree from the leaves up.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Business;
using QuabeLor.Strings;
using QuabeLor.Forms;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Profiles;
using QuabeLor.Business.ProfileActions;

namespace QuabeLor.Business.Actions
{
	/// <summary>
	/// Objecto Action - Info sobre uma Action
	/// </summary>
	public class Action : secAction, IAction
	{
        public Action( Sige3Database db ) : base( db )
		{
		}

        /// <summary>
        /// Loads from the application-wide database and returns null when no row has that ID, so
        /// callers must check the result.
        /// </summary>
        public static Action GetByID(long id)
        {
            Action a = new Action(Sige3AppBase.Database);
            if (a.Select(id))
                return a;
            else
                return null;
        }

        /// <summary>
        /// Cache for Childs. It stays null until the first read and is never refreshed afterwards,
        /// so children added later do not show on this instance.
        /// </summary>
        private ActionList _Childs;
        public ActionList Childs
        {
            get
            {
                if (_Childs == null)
                    _Childs = ActionList.GetByParent(this);
                return _Childs;
            }
        }

        public enum Errors
        {
            none,
            GroupChildren,
            DupName,
            NoName
        }

        /// <summary>
        /// Set by CanUpdate and CanDelete and read by NoError and ErrorMsg(), so it reflects only
        /// the most recent validation call.
        /// </summary>
        Errors Error;
		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}
        /// <summary>
        /// Errors with no case, including none, give an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.GroupChildren: return MioResources.Esta_cao_tem_de_ser_um_grupo_Ha_acoes_cujo_pai_e_esta_acao;
                case Errors.DupName: return MioResources.EsteNomeJaExiste;
            }
            return "";
        }

		public override bool NoError
		{
			get
			{
                return Error == Errors.none;
			}
		}

		/// <summary>
		/// Name uniqueness is checked only for non-group actions, so groups may share a name. If
		/// GetByName finds this same record (equal ID), the name counts as free. For example, with
		/// name "X" already on ID 5, saving ID 7 as "X" gives DupName. The empty-name check runs
		/// only when no earlier error was set.
		/// </summary>
		public override bool CanUpdate()
		{
            Error = Errors.none;

            if (!IsGroup)
            {
                Action action = ActionList.GetByName(Name);
                if (action != null)
                {
                    if (ID != action.ID)
                    {
                        Error = Errors.DupName;
                    }
                }
            }

            if (NoError && Name == "")
                Error = Errors.NoName;

            return NoError;
		}

		public override bool CanDelete()
		{
            Error = Errors.none;
            return NoError;
		}

		/// <summary>
		/// Returning false when the user declines means nothing is deleted. On Yes the whole
		/// subtree goes, children before their parent. A group with no loaded children, or a
		/// non-group, uses the plain base delete with no prompt.
		/// </summary>
		public override bool Delete()
		{
            if (IsGroup)
                if (Childs.Count > 0)
                {
                    DialogResult d = MsgBox.Go(MsgTipo.Aviso, MioResources.Esta_Acao_tem_filhos_Deseja_Apagar_Tudo_, MsgBots.Yes | MsgBots.No);
                    if (d != DialogResult.Yes)
                        return false;
                    else
                        return DeleteNoConfirmation(this);
                }

			return base.Delete();
		}

        /// <summary>
        /// Recursion is depth-first, so every descendant is removed before the action that holds
        /// it. The loop walks the list backwards from the last index.
        /// </summary>
        private bool DeleteNoConfirmation(Action a)
        {
            if (a.IsGroup)
            {
                for (Int32 i = a.Childs.Count - 1; i >= 0; i--)
                {
                    Action action = a.Childs[i];
                    action.DeleteNoConfirmation(action);
                }
            }
            a.BaseDelete();
            return true;
        }

        /// <summary>
        /// Needed because DeleteNoConfirmation runs on other Action instances and must reach
        /// secAction's Delete directly. Calling the overridden Delete would show the confirmation
        /// prompt again.
        /// </summary>
        private bool BaseDelete()
        {
            return base.Delete();
        }

		public override IDBEntityListBase GetListInstance()
		{
			return new ActionList(this.Database);
		}

		/// <summary>
		/// Operators flagged IsQuabeLor also see the internal Name in brackets before the
		/// description.
		/// </summary>
		public override string DisplayName
		{
			get
			{
                if (Sige3AppBase.Info.Operator.IsQuabeLor)
                    return "(" + Name + ")  " + Description;
                else
                    return Description;
			}
		}

        /// <summary>
        /// Each property override below passes the value through to the base and marks the object
        /// dirty for UpdateIfMeeded.
        /// </summary>
        public override Deleteds deleted
        {
            get
            {
                return base.deleted;
            }
            set
            {
                HaveUpdates = true;
                base.deleted = value;
            }
        }

        public override string Description
        {
            get
            {
                return base.Description;
            }
            set
            {
                base.Description = value;
                HaveUpdates = true;
            }
        }

        public override bool Disponivel
        {
            get
            {
                return base.Disponivel;
            }
            set
            {
                base.Disponivel = value;
                HaveUpdates = true;
            }
        }

        public override bool IsCrud
        {
            get
            {
                return base.IsCrud;
            }
            set
            {
                base.IsCrud = value;
                HaveUpdates = true;
            }
        }

        public override bool IsGroup
        {
            get
            {
                return base.IsGroup;
            }
            set
            {
                base.IsGroup = value;
                HaveUpdates = true;
            }
        }

        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
                HaveUpdates = true;
            }
        }

        public override string ParentName
        {
            get
            {
                return base.ParentName;
            }
            set
            {
                base.ParentName = value;
                HaveUpdates = true;
            }
        }

        /// <summary>
        /// Clears the flag before writing and returns the UpdateOrInsert result. It returns 0 when
        /// nothing was changed since the last write.
        /// </summary>
        public long UpdateIfMeeded()
        {
            if (HaveUpdates)
            {
                HaveUpdates = false;
                return base.UpdateOrInsert();
            }
            return 0;
        }

        /// <summary>
        /// Kept only in this object's own field, but setting it still marks the object dirty.
        /// </summary>
        public int CanRun { get { return _CanRun; } set { _CanRun = value; HaveUpdates = true; } }
        int _CanRun;
        /// <summary>
        /// Returns the first action SelectByName finds, or null when it finds none.
        /// </summary>
        public static Action GetByName(string Name)
        {
            ActionList actionList = new ActionList(Sige3AppBase.Database);
            actionList.SelectByName(Name);
            return actionList.FirstOrDefault();
        }

        /// <summary>
        /// Dirty flag that the setters raise and UpdateIfMeeded clears.
        /// </summary>
        public bool HaveUpdates { get; set; }
    }
}
