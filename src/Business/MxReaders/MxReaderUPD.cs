/*
 * Tracks, per MxReader terminal, when each kind of data (access groups, access logs, schedule
 * profiles, users) was last sent to it. GetByReader returns a terminal's tracking row, creating it
 * on first use. CheckUsersTerminal and CheckScheduleTerminal use one stored timestamp as the lower
 * bound and a caller-given limit as the upper bound. CheckUsersTerminal collects users, cards,
 * access rules and, for one system ID, custom records changed in that window.
 * CheckScheduleTerminal returns the access rules changed since GrupoAcessoUPD.
 */
using QuabeLor.Data.Sige3;
using System;
using System.Linq;
using System.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Strings;
using QuabeLor.Business;
using QuabeLor.Applications;


namespace QuabeLor.Business.MxReaders
{
	public class MxReaderUPD : tblMxReaderUPD
	{
		private MxReader _Terminal;
		public Errors Error;
		//constructor
		public MxReaderUPD(Sige3Database db)
			: base(db)
		{
			deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
			USR = 0;
			PC = 0;
			//Inicia como Data minima
            GrupoAcessoUPD = new DateTime(1970, 1, 1);
            LogAcessoUPD = new DateTime(1970, 1, 1);
            PerfilHorarioUPD = new DateTime(1970, 1, 1);
            UtilizadorUPD = new DateTime(1970, 1, 1);
		}

        /// <summary>
        /// Loads once from the application-wide database rather than this.Database and keeps the
        /// result. A null result is not cached and is looked up again on the next read.
        /// </summary>
        public MxReader Terminal
        { 
            get
            {
                if (_Terminal != null)
                    return _Terminal;
                else
                {
                    _Terminal = MxReader.GetByID(Sige3AppBase.Database, this.refMxReader);
                    return _Terminal;
                }
            }
        }

		public MxReaderUPD Clone()
		{
			return (MxReaderUPD)MemberwiseClone();
		}

        public bool Equals(MxReaderUPD item)
		{
			if (item == null) return false;
			return item.ID == this.ID;
		}

		private void ClearPointers()
		{
		}

		/// <summary>
		/// Hides the base Select; it calls the empty ClearPointers and then loads the row.
		/// </summary>
		public bool Select(long ID)
		{
			ClearPointers();
			return base.Select(ID);
		}
		//errors
		public override string ErrorMsg() 
		{
			return ErrorMsg(Error);  
		}

		public string ErrorMsg(Errors error) 
		{
			switch (error)
			{      
				default:
					return "";	 
			}
		}

		public override bool NoError
		{
			get { return (Error == Errors.none); }
		}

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

        /// <summary>
        /// Select's result is ignored, so callers always receive an instance even when the ID was
        /// not found.
        /// </summary>
        public static MxReaderUPD GetByID(Sige3Database db, long ID)
        {
            MxReaderUPD item = new MxReaderUPD(db);
            item.Select(ID);
            return item;
        }

		//lists
        public override IDBEntityListBase GetListInstance()
        {
            return new MxReaderUPDList(this.Database);
        }
		public override string DisplayName
		{
			get
			{
				return "";
			}
		}

        /// <summary>
        /// Returns null for a null reader. With no row for the reader, it inserts one carrying the
        /// 1970 defaults; with several rows, the first loaded is used.
        /// </summary>
        public static MxReaderUPD GetByReader(MxReader r)
        {
            if (r == null) return null;
            MxReaderUPD item;
            MxReaderUPDList list = new MxReaderUPDList(Sige3AppBase.Database);
            list.SelectRowByReader(r.ID);
            if (list.Count == 0)
            {
                item = new MxReaderUPD(Sige3AppBase.Database);
                // InsertTemp comes first so the row exists before its fields are set and saved by
                // Update.
                item.InsertTemp();
                item.deleted = Deleteds.NotDeleted;
                item.refMxReader = r.ID;
                item.Update();
            }
            else item = list[0];

            return item;
        }

        /// <summary>
        /// The lower bound is dataupd.UtilizadorUPD, or 1970-01-01 when dataupd is null. Users,
        /// cards and rules are appended to one UserTransferList, and the user pass alone is added
        /// with false as its last argument.
        /// </summary>
        public static QuabeLor.Business.Biometria.Terminais.UserTransferList CheckUsersTerminal(long TerminalID, MxReaderUPD dataupd, DateTime datalimite)
        {
            QuabeLor.Business.Biometria.Terminais.CreateUpdates cu = new Biometria.Terminais.CreateUpdates();

            #region Get Utilizadores
            DateTime LastGrupoAcesso = new DateTime(1970, 1, 1);
            if (dataupd != null)
                LastGrupoAcesso = dataupd.UtilizadorUPD;
            //Escolhe Users
            QuabeLor.Business.Utilizadores.UtilizadorList usersclique = QuabeLor.Business.Utilizadores.UtilizadorList.SelectByDateComCartao(Sige3AppBase.Database, LastGrupoAcesso, datalimite);

            MioApplicationBase.Log("CheckUsersTerminal: Utilizadores " + usersclique.Count + "");
            QuabeLor.Business.Biometria.Terminais.UserTransferList Users = new Biometria.Terminais.UserTransferList();
            Users.AddByUserList(TerminalID,usersclique, false);


            QuabeLor.Business.Cartoes.CartaoList CartaoList = new Business.Cartoes.CartaoList(Sige3AppBase.Database);           
            CartaoList.GetUpdatesComUser(LastGrupoAcesso, datalimite);

            MioApplicationBase.Log("CheckUsersTerminal: cartões "+CartaoList.Count+"");
            Users.AddByCartaoList(TerminalID,CartaoList, true);
            MioApplicationBase.Log("CheckUsersTerminal: cartões OK"+CartaoList.Count + "");
            
            //Escolhe Regras
            //Procura regras alteradas para o utilizador em questão
            AcessosDatasList regras = new AcessosDatasList();
            regras.SelectByMxReaderNew(TerminalID, LastGrupoAcesso, datalimite);

            MioApplicationBase.Log("CheckUsersTerminal: regras " + regras.Count + "");
            Users.AddByRegraList(TerminalID,regras, true);
             #endregion

            #region UNISASUL FOTOS
            // UNISASUL - FOTOS
            if (QuabeLor.Business.Licences.Licenca.SYSID == "UNISASUL")
            {
                QuabeLor.Business.Custom.CustomUtilizadorList custom = QuabeLor.Business.Custom.CustomUtilizadorList.GetUpdates(LastGrupoAcesso, datalimite);
                Users.AddByCustomList(TerminalID, custom, true);
            }
            #endregion

            MioApplicationBase.Log("CheckUsersTerminal: geral " + Users.Count + "");
            return Users;
        }


        /// <summary>
        /// Uses GrupoAcessoUPD as the lower bound, or 1970-01-01 when dataupd is null, and asks for
        /// rules changed up to datalimite for this terminal.
        /// </summary>
        public static ControloAcessos.AcessoRegraList CheckScheduleTerminal(long TerminalID,MxReaderUPD dataupd, DateTime datalimite)
        {
            DateTime LastGrupoAcesso = new DateTime(1970, 1, 1);
            if (dataupd != null)
                LastGrupoAcesso = dataupd.GrupoAcessoUPD;
            //Escolhe Grupos de acesso
            QuabeLor.Business.ControloAcessos.AcessoRegraList Horarios = QuabeLor.Business.ControloAcessos.AcessoRegraList.SelectByDateTerminal(Sige3AppBase.Database, LastGrupoAcesso,TerminalID, datalimite);
            return Horarios;
        }

        public enum Errors
        {
            none = 0,
        }
	}
}
