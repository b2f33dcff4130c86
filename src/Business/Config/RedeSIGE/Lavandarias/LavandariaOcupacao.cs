/*
 * Records one use of a laundry machine: the user, the machine, the status, the start and end times
 * and the duration. InsertOcupacao writes a new record for a user and a machine. InsertFecho
 * closes the records that SelectRowByMaquinaOcupada returns for a machine by stamping Fim and
 * setting the status to Livre. Status exposes the stored integer as StatusMaquina, and StatusAsInt
 * gives the raw value. There are no validation rules, so CanUpdate and CanDelete always succeed.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
namespace QuabeLor.Business.Config.RedeSIGE.Lavandarias 
{	
	//Objecto
	public class LavandariaOcupacao : tblLavandariaOcupacao 
	{	
		public LavandariaOcupacao(Sige3Database db): base(db)
		{
			deleted = Deleteds.NotDeleted;
			UPD = Types.MioTime.Now;
			USR = 0;
			PC = 0;
		}
		
		

		//Funções

        public StatusMaquina Status
        {
            // These are plain casts, so an integer with no matching StatusMaquina member passes
            // through without error.
            get { return (StatusMaquina)base.Status; }
            set { base.Status = (int)value; }
        }

        public int StatusAsInt
        {
            get { return base.Status; }
            set { base.Status = value; }
        }
		
		public LavandariaOcupacao Clone()
		{
			return (LavandariaOcupacao)this.MemberwiseClone();
		}
		
		public bool Equals(LavandariaOcupacao LavandariaOcupacao)
		{
			if(LavandariaOcupacao==null) return false;
			return LavandariaOcupacao.ID== ID;
		}
		#region Erros

		public LavandariaOcupacao.Errors Error;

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

			// No error value has a text, so every value gives an empty string.
			switch (error)
			{}
			return "";
		}
		
		public override bool NoError
		{
			get { return Error == Errors.none; }
		}

		public override bool CanUpdate()
		{
			this.Error = Errors.none;
			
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
        public static LavandariaOcupacao GetByID(Sige3Database db, long ID)
        {
            LavandariaOcupacao lavandaria= new LavandariaOcupacao(db);
            if (!lavandaria.Select(ID))return null;
            return lavandaria;
        }

		public override IDBEntityListBase GetListInstance()
		{
			return new LavandariaOcupacaoList(this.Database);
		}
		
		public override string DisplayName
		{
			get {return "";}
		}

        private LavandariaMaquina _LavandariaMaquina;
        public LavandariaMaquina LavandariaMaquina
        {
            get
            {
                // Loaded once by refLavandariaMaquina and cached, so a later change of
                // refLavandariaMaquina does not reload it.
                if (_LavandariaMaquina != null) return _LavandariaMaquina;
                _LavandariaMaquina = new LavandariaMaquina(Sige3AppBase.Database);
                _LavandariaMaquina.Select(this.refLavandariaMaquina);
                return _LavandariaMaquina;
            }
        }

        public static void InsertOcupacao(Utilizador currentUser, LavandariaMaquina lavandariaMaquina, StatusMaquina statusMaquina, DateTime data, double tempo)
        {
            // If the user or the machine is missing, the method returns without writing anything.
            if (currentUser == null || lavandariaMaquina == null) return;
            LavandariaOcupacao lo = new LavandariaOcupacao(Sige3AppBase.Database);
            lo.refUtilizador = currentUser.ID;
            lo.refLavandariaMaquina = lavandariaMaquina.ID;
            lo.Status = statusMaquina;
            lo.Data = data;
            // Data and Inicio get the same moment; Fim is not set here.
            lo.Inicio = data;
            // The duration is truncated toward zero, so 12.9 becomes 12.
            lo.Tempo = (int)tempo;
            lo.Insert();
        }

        public static void InsertFecho( LavandariaMaquina lm)
        {
            if (lm == null) return;
            LavandariaOcupacaoList lol = new LavandariaOcupacaoList(Sige3AppBase.Database);
            // Every returned row is closed, so several open rows for one machine are all closed,
            // each saved with its own Update.
            lol.SelectRowByMaquinaOcupada(lm.ID);
            for (int i = 0; i < lol.Count; i++)
            {
                lol[i].Fim = Sige3AppBase.Now;
                lol[i].Status = StatusMaquina.Livre;
                lol[i].Update();
            }
        }

		#region Estados/Erros dos objectos

		public enum Errors
		{
			none = 0,
            ErroMaquinas= 1,
		}

		#endregion
	}
}
