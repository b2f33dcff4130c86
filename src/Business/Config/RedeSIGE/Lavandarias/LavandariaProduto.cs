/*
 * Links a laundry machine to one of its programs through refLavandariaPrograma. The program is
 * loaded lazily and its name is exposed for display. A save requires the program to exist:
 * otherwise CanUpdate sets NoProg, which ErrorMsg turns into the choose-a-program text.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
namespace QuabeLor.Business.Config.RedeSIGE.Lavandarias 
{	
	//Objecto
	public class LavandariaProduto : tblLavandariaProduto 
	{	
		public LavandariaProduto(Sige3Database db): base(db)
		{
			deleted = Deleteds.NotDeleted;
			UPD = Types.MioTime.Now;
			USR = 0;
			PC = 0;
		}
		
		

		//Funções

        private LavandariaPrograma _lp;
        public LavandariaPrograma Programa
        {
            get
            {
                // Only a program that was found is cached; when GetByID returns null, every access
                // queries again.
                if (_lp != null) return _lp;
                // Changing refLavandariaPrograma after the first load does not refresh the cached
                // program.
                _lp = LavandariaPrograma.GetByID(Sige3AppBase.Database, this.refLavandariaPrograma);
                return _lp;
            }
        }

        public string ProgramaNome
        {
            get 
            {
                // Returns an empty string when the program does not exist, so callers never get
                // null.
                if (Programa != null) return Programa.Nome;
                return "";
            }
        }
		
		public LavandariaProduto Clone()
		{
			return (LavandariaProduto)this.MemberwiseClone();
		}
		
		public bool Equals(LavandariaProduto LavandariaProduto)
		{
			if(LavandariaProduto==null) return false;
			return LavandariaProduto.ID== ID;
		}
		#region Erros

		public LavandariaProduto.Errors Error;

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
                case Errors.NoProg: return Strings.MioResources.Escolha_um_programa;
            }
			return "";
		}
		
		public override bool NoError
		{
			get { return Error == Errors.none; }
		}

		public override bool CanUpdate()
		{
			this.Error = Errors.none;
            // Triggers the lazy load, so a refLavandariaPrograma that points to no record blocks
            // the save.
            if (Programa == null)
                this.Error = Errors.NoProg;
			return NoError;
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
        public static LavandariaProduto GetByID(Sige3Database db, long ID)
        {
            LavandariaProduto lavandaria= new LavandariaProduto(db);
            if (!lavandaria.Select(ID))return null;
            return lavandaria;
        }
  		
		public override IDBEntityListBase GetListInstance()
		{
			return new LavandariaProdutoList(this.Database);
		}
		
		public override string DisplayName
		{
			get {
                return "";}
		}

		#region Estados/Erros dos objectos

		public enum Errors
		{
			none = 0,
            NoProg = 1,
		}

		#endregion
	}
}
