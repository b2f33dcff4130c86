/*
 * Wraps the generated tblCustomEntidade row with creation defaults, a shallow Clone and checks
 * that never reject. CustomEntidadeList turns a name into an ID: it selects rows matching the name
 * through Sige3AppBase.Database and returns the first row's ID, or 0 when nothing matches.
 */
using QuabeLor.Business.Entidades;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using System;

namespace QuabeLor.Business.Custom
{
    public class CustomEntidade : QuabeLor.Data.Sige3.tblCustomEntidade
	{	private Business.Custom.CustomEntidade.UpdateTypes _updateType;
		
		public CustomEntidade(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db)
		{
			base.deleted = QuabeLor.Data.Deleteds.NotDeleted;
			// New objects start as not deleted, with UPD set to the local time of construction and
			// USR and PC set to zero.
			UPD = System.DateTime.Now; 
			USR = 0;
			PC = 0;
		}

        public override string DisplayName
        {
            get { return nome; }
        }

		/// <summary>
		/// MemberwiseClone is shallow, so reference fields are shared between the copy and the
		/// original; because this hides Clone with new, a call through the base type runs the base
		/// version instead.
		/// </summary>
		public new Business.Custom.CustomEntidade Clone()
		{
			return((Business.Custom.CustomEntidade)base.MemberwiseClone());
		}

		protected override void ClearPointers()
        {}

		public override QuabeLor.Data.IDBEntityListBase GetListInstance()
		{
			return new CustomEntidadeList(this.Database);
		}

		public enum Errors
		{
			none,
		}

		#region IDBEntityBase Members
		public Errors Error;

		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}
		public string ErrorMsg(Errors error)
		{
			switch (error)
			{
				default: return "";
			}
		}

		public override bool NoError { get { return (Error == Errors.none); } }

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

		// Select
		public static Business.Custom.CustomEntidade Select(QuabeLor.Data.Sige3.Sige3Database db, long ID)
		{
			// Returns null instead of an unfilled object when no row has this ID.
			Business.Custom.CustomEntidade res = new CustomEntidade(db);
			if (!res.Select(ID)) res = null;
			return res;
		}

		public enum UpdateTypes
		{
			Insert,
			Update,
			None,
		}
	}

	public class CustomEntidadeList : QuabeLor.Data.Sige3.tblCustomEntidadeList<Business.Custom.CustomEntidade>
	{
		public CustomEntidadeList(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db) {}

		public new Business.Custom.CustomEntidadeList Clone()
		{
			return((Business.Custom.CustomEntidadeList)base.MemberwiseClone());
		}

		protected override Business.Custom.CustomEntidade CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
		{
			return new Business.Custom.CustomEntidade(database);
		}

		// SelectAll
		public static Business.Custom.CustomEntidadeList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
		{
			Business.Custom.CustomEntidadeList res = new CustomEntidadeList(db);
			res.SelectAll();
			return res;
		}

        /// <summary>
        /// 0 is the not-found value; with several matches only the first row's ID is returned.
        /// </summary>
        public static long SelectByNome(string nome)
        {
            CustomEntidadeList list = new CustomEntidadeList(Sige3AppBase.Database);
            list.SelectRowByNome(nome);

            if (list.Count == 0)
                return 0;
            else
                return list[0].ID;
        }

	}
}
