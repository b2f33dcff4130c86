/*
 * Wraps the generated tblCustomTipoUtente row with the creation defaults, shallow Clone and
 * never-failing checks shared by the custom entities. CustomTipoUtenteList.SelectByNome first
 * turns some numeric codes into type names and then looks the name up, so callers may pass either
 * a code or a name.
 */
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;
using System;

namespace QuabeLor.Business.Custom
{
    public class CustomTipoUtente : QuabeLor.Data.Sige3.tblCustomTipoUtente
	{	
        private Business.Custom.CustomTipoUtente.UpdateTypes _updateType;
		
		public CustomTipoUtente(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db)
		{
			// New objects are marked NotDeleted, with UPD at the local construction time and USR
			// and PC at zero.
			base.deleted = QuabeLor.Data.Deleteds.NotDeleted;
			UPD = System.DateTime.Now; 
			USR = 0;
			PC = 0;
		}
        public override string DisplayName
        {
            get { return nome; }
        }
		/// <summary>
		/// Shallow copy through MemberwiseClone: reference fields are shared with the original.
		/// </summary>
		public new Business.Custom.CustomTipoUtente Clone()
		{
			return((Business.Custom.CustomTipoUtente)base.MemberwiseClone());
		}

		protected override void ClearPointers()
        {}

		public override QuabeLor.Data.IDBEntityListBase GetListInstance()
		{
			return new CustomTipoUtenteList(this.Database);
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
		public static Business.Custom.CustomTipoUtente Select(QuabeLor.Data.Sige3.Sige3Database db, long ID)
		{
			// Returns null when Select finds no row for ID.
			Business.Custom.CustomTipoUtente res = new CustomTipoUtente(db);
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

	public class CustomTipoUtenteList : QuabeLor.Data.Sige3.tblCustomTipoUtenteList<Business.Custom.CustomTipoUtente>
	{
		public CustomTipoUtenteList(QuabeLor.Data.Sige3.Sige3Database db)
			: base(db) {}

		public new Business.Custom.CustomTipoUtenteList Clone()
		{
			return((Business.Custom.CustomTipoUtenteList)base.MemberwiseClone());
		}

		/// <summary>
		/// CreateItem is how the base list builds each loaded row, so items come back as
		/// CustomTipoUtente.
		/// </summary>
		protected override Business.Custom.CustomTipoUtente CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
		{
			return new Business.Custom.CustomTipoUtente(database);
		}

		// SelectAll
		public static Business.Custom.CustomTipoUtenteList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
		{
			Business.Custom.CustomTipoUtenteList res = new CustomTipoUtenteList(db);
			res.SelectAll();
			return res;
		}

        public static long SelectByNome(string nome)
        {
            // Codes 1, 2 and 3 become resource texts from MioResources, while 5, 7 and 8 become
            // fixed literals that do not vary with the resources; any other string, such as "4" or
            // a full name, is looked up unchanged. For example "2" is replaced by
            // MioResources.Funcionario before the select.
            switch (nome)
            {
                case "1":
                    nome = MioResources.Estudante;
                    break;
                case "2":
                    nome = MioResources.Funcionario;
                    break;
                case "3":
                    nome = MioResources.Externo;
                    break;
                case "5":
                    nome = "Ex-Aluno";
                    break;
                case "7":
                    nome = "Estudante 1+2";
                    break;
                case "8":
                    nome = "Estudante 3+";
                    break;
                default:
                    break;
            }
            CustomTipoUtenteList list = new CustomTipoUtenteList(Sige3AppBase.Database);
            list.SelectRowByNome(nome);

            // 0 means no row matched; otherwise the first row's ID is returned.
            if (list.Count == 0)
                return 0;
            else
                return list[0].ID;
        }
    }
}
