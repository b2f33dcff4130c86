/*
 * Represents one machine of a laundry (Lavandaria) and the rules for saving it. Related data is
 * loaded lazily: its programs and its laundry are loaded on first access and kept, while its
 * product links are queried again on every access. Occupancy is read from the database provider on
 * each IsOcupada call and is never cached. Before a save, CanUpdate sets Error: each laundry may
 * have at most four machines, and no other machine of the same laundry may use the same Numero.
 * ErrorMsg turns Error into a resource text.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
namespace QuabeLor.Business.Config.RedeSIGE.Lavandarias 
{	
	//Objecto
	public class LavandariaMaquina : tblLavandariaMaquina 
	{	
		/// <summary>
		/// New objects start not deleted, stamped with the current time, with USR and PC at zero.
		/// </summary>
		public LavandariaMaquina(Sige3Database db): base(db)
		{
			deleted = Deleteds.NotDeleted;
			UPD = Types.MioTime.Now;
			USR = 0;
			PC = 0;
		}

		private LavandariaProgramaList _Programas;
        public LavandariaProgramaList Programas
        {
            get
            {
                // Cached after the first load, so a later change of ID does not refresh the list.
                if (_Programas != null) return _Programas;
                
                _Programas = new LavandariaProgramaList(Database);
                _Programas.SelectByMaquina(this.ID);
                return _Programas;
            }
        }

        private LavandariaProdutoList _ProgramasMaquinas;
        public LavandariaProdutoList ProgramasMaquinas
        {
            get
            {
                // Unlike Programas, a new list is built and queried on every access.
                _ProgramasMaquinas = new LavandariaProdutoList(Database);
                _ProgramasMaquinas.SelectByrefLavandariaMaquina(this.ID);
                return _ProgramasMaquinas;
            }
        }

        public bool IsOcupada
        {
            get { return GetIsOcupada(); }
        }

        private bool GetIsOcupada()
        {
            // A null or DBNull result counts as free; only the value 1 means occupied.
            object ocupacao = Database.PropertiesProvider.LavandariaOcupacao(this.ID);
            if (ocupacao == null) return false;
            if (ocupacao.GetType() == typeof(DBNull)) return false;
            
            return (int)ocupacao == 1;
        }

		//Funções
		public LavandariaMaquina Clone()
		{
			// Shallow copy: the clone shares the cached program list and Lavandaria with this
			// object.
			return (LavandariaMaquina)this.MemberwiseClone();
		}
		
		/// <summary>
		/// Equality is by ID only; all other fields are ignored.
		/// </summary>
		public bool Equals(LavandariaMaquina LavandariaMaquina)
		{
			if(LavandariaMaquina==null) return false;
			return LavandariaMaquina.ID== ID;
		}
		#region Erros

		public LavandariaMaquina.Errors Error;

		public override string ErrorMsg()
		{
			return ErrorMsg(Error);
		}

		/// <summary>
		/// Devolve o texto do erro
		/// </summary>
		/// <param name="error"></param>
		/// <returns></returns>
		public string ErrorMsg(Errors error)
		{

			switch (error)
			{
				case Errors.ErroMaquinas: return Strings.MioResources.Nao_e_possivel_acrescentar_mais_maquinas_a_este_terminal;
                case Errors.DupNum: return Strings.MioResources.Ja_existe_este_numero;
			}
			return "";
		}
		
		public override bool NoError
		{
			get { return Error == Errors.none; }
		}

		/// <summary>
		/// When both the count check and the duplicate check fail, DupNum is reported, because it
		/// is assigned last.
		/// </summary>
		public override bool CanUpdate()
		{
			this.Error = Errors.none;
            if (NoError)
            {
                if (ContaMaquinas())
                    this.Error = Errors.ErroMaquinas;
            }
            // Loads every machine of all laundries and looks for a different ID with the same
            // Numero in the same laundry.
            if (LavandariaMaquinaList.SelectAll(this.Database).Find(delegate(LavandariaMaquina p)
                {
                    return p.ID != this.ID && p.Numero == this.Numero && p.refLavandaria == this.refLavandaria;
                }) != null)
                this.Error = Errors.DupNum;
			return NoError;
		}		
		
		/// <summary>
		/// Returns true when saving this machine would put more than four in its laundry. Fewer
		/// than four always passes. With exactly four, it passes only if this machine is one of
		/// them, which is the update case. A fifth new machine on a full laundry therefore fails.
		/// </summary>
		private bool ContaMaquinas()
		{
			LavandariaMaquinaList maqs = new LavandariaMaquinaList(this.Database);
			maqs.SelectByrefLavandaria(this.refLavandaria);
			if (maqs.Count < 4) return false;
			if (maqs.Count > 4) return true;
			for (int i = 0; i < maqs.Count; i++)
			{
				if (maqs[i].ID == this.ID) return false;
			}
			return true;
		}
		
		public override bool CanDelete()
		{
			this.Error = Errors.none;
			
			return NoError;
		}
		#endregion

        /// <summary>
        /// Seleciona o objecto em função de uma condição
        /// </summary>
        /// <returns>objecto da base de dados ou null</returns>
        public static LavandariaMaquina GetByID(Sige3Database db, long ID)
        {
            LavandariaMaquina lavandaria = new LavandariaMaquina(db);
            if (!lavandaria.Select(ID))return null;
            return lavandaria;
        }
  		
		public override IDBEntityListBase GetListInstance()
		{
			return new LavandariaMaquinaList(this.Database);
		}
		
		public override string DisplayName
		{
			get {
                return this.Lavandaria.Nome; }
		}

        private Lavandaria _Lavandaria;
        public Lavandaria Lavandaria
        {
            get
            {
                if (_Lavandaria != null) return _Lavandaria;
                _Lavandaria = new Lavandaria(Sige3AppBase.Database);
                _Lavandaria.Select(this.refLavandaria);
                return _Lavandaria;
            }
        }

		#region Estados/Erros dos objectos

		public enum Errors
		{
			none = 0,
            ErroMaquinas = 1,
            DupNum = 2,
		}

		#endregion
	}
}
