/*
 * Stores the per-terminal status of one user. This covers the transfer state in Enviado, a message
 * in Obs, validity dates, card, finger and face counts, rules, the terminal-side ID and the
 * access-group flag. The user and terminal are loaded lazily through the application database and
 * cached. Insert refuses a second row for the same user and terminal. SetImportar and
 * SetPorTransferir reset the status fields and save them in one Update. The static
 * SetGrupoAcessoValido changes the flag on an existing row only.
 */
using System;

using QuabeLor.Business.Utilizadores;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;


namespace QuabeLor.Business.Biometria
{
    public class BUtilizadorTerminalInfo : BioUtilizadorTerminalInfo
    {
        #region CONSTRUCTORS
        public BUtilizadorTerminalInfo(Sige3Database db) : base(db)
        {
        }
        #endregion // CONSTRUCTORS

        public BUtilizadorTerminalInfo Clone()
        {
            return (BUtilizadorTerminalInfo)MemberwiseClone();
        }

        #region Instances
        private Utilizador utilizador = null;
        private BTerminal _terminal = null;
        #endregion
        #region POINTERS
        public Utilizador Utilizador
        {
            get
            {
                if (utilizador != null) return utilizador;

                // Loads through Sige3AppBase.Database, not this object's Database. A null result
                // is retried on the next read.
                utilizador = Utilizador.GetByID(Sige3AppBase.Database, refUtilizador);
                return utilizador;
            }
        }

        public BTerminal terminal
        {
            get
            {
                if (_terminal != null) return _terminal;

                _terminal = BTerminal.GetByID(Sige3AppBase.Database, refTerminal);
                return _terminal;
            }
        }
        #endregion // POINTERS

        public string TerminalNome
        {
            get
            {
                if (terminal != null) return terminal.Nome;
                return "";
            }
        }

        public System.Drawing.Image EnviadoToImage
        {
            get
            {
                // Enviado is cast to BioTransferStatus to pick a 16-pixel icon.
                // PrepararTransferencia and any unlisted value both get the Cancel icon.
                switch ((BioTransferStatus)Enviado)
                {
                    case BioTransferStatus.NaoTransferido:
                        return QuabeLor.Forms.NewForms.BitmapCache.GetBitmap(QuabeLor.Resources.Properties.Resources.icon_ignore, 16);
                    case BioTransferStatus.Transferido:
                        return QuabeLor.Forms.NewForms.BitmapCache.GetBitmap(QuabeLor.Resources.Properties.Resources.Ok, 16);
                    case BioTransferStatus.Aviso:
                        return QuabeLor.Forms.NewForms.BitmapCache.GetBitmap(QuabeLor.Resources.Properties.Resources.icon_msg_warning, 16);
                    case BioTransferStatus.PrepararTransferencia:
                    default:
                        return QuabeLor.Forms.NewForms.BitmapCache.GetBitmap(QuabeLor.Resources.Properties.Resources.Cancel, 16);
                }
            }
        }

        #region Errors
        public BUtilizadorTerminalInfo.Errors Error;
        #endregion

        public override String ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public String ErrorMsg(BUtilizadorTerminalInfo.Errors error)
        {
            switch (error)
            {
                case Errors.Duplicado: return "Duplicado";
                default: return "";
            }
        }

        public override bool NoError
        {
            get { return (Error == BUtilizadorTerminalInfo.Errors.none); }
        }

        public override bool CanUpdate()
        {
            Error = BUtilizadorTerminalInfo.Errors.none;
            return NoError;
        }

        private bool CanInsert()
        {
            Error = BUtilizadorTerminalInfo.Errors.none;
            // Looks up a row for the same user and terminal, using the lazily loaded pointers
            // built from refUtilizador and refTerminal.
            BUtilizadorTerminalInfo info = BUtilizadorTerminalInfoList.SelectByUtilizadorTerminal(Sige3AppBase.Database, Utilizador, terminal);
            // Any stored row with an ID above 0 counts as a duplicate. This includes the row
            // itself if it was already saved.
            if (info != null && info.ID > 0)
                Error = BUtilizadorTerminalInfo.Errors.Duplicado;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = BUtilizadorTerminalInfo.Errors.none;

            return NoError;
        }

        public enum Errors { none, Duplicado }

        public static BUtilizadorTerminalInfo GetByID(Sige3Database db, long ID)
        {
            BUtilizadorTerminalInfo response = new BUtilizadorTerminalInfo(db);
            response.Select(ID);

            return response;
        }

        public static void SetGrupoAcessoValido(Utilizador utilizador, BTerminal terminal, bool grupoAcessoValido)
        {
            BUtilizadorTerminalInfo info = BUtilizadorTerminalInfoList.SelectByUtilizadorTerminal(Sige3AppBase.Database, utilizador, terminal);
            // When no row exists, nothing is created and nothing changes.
            if (info == null) return;

            info.GrupoAcessoValido = grupoAcessoValido;
            info.Update();
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BUtilizadorTerminalInfoList(Database);
        }

        public override String DisplayName
        {
            get { return ""; }
        }

        public bool SetImportar()
        {
            // Any exception from Update is swallowed and reported as false.
            try
            {
                Obs = "A importar...";
                Enviado = 0;
                return Update();
            }
            catch
            {
                return false;
            }
        }

        public override long Insert()
        {
            // When a duplicate exists, 0 is returned and the base insert is never called. Error
            // then holds Duplicado.
            if (!CanInsert()) return 0;

            return base.Insert();
        }

        public bool SetPorTransferir()
        {
            // Both validity dates are reset to the same fixed early value, and all counts, rules
            // and the terminal-side ID are cleared.
            ValidadeInicio = new DateTime(1800, 1, 1);
            ValidadeFim = new DateTime(1800, 1, 1);
            NumCartoes = 0;
            NumDedos = 0;
            NumCaras = 0;
            Regras = "";
            IDTerminal = "";
            Enviado = 0;
            Obs = "A transferir...";
            GrupoAcessoValido = true;

            // Unlike SetImportar, an exception from Update is not caught here.
            return Update();
        }
    }
}
