/*
 * Wraps one row that links a user to an access point, adding validation, lookups and a cached
 * point on top of the generated row class. CanUpdate records the first broken rule in Error, and
 * ErrorMsg turns that code into a resource text for the caller. The duplicate check and the static
 * lookups read through Sige3AppBase.Database, while GetListInstance and the point lookup use this
 * instance's Database. Each static lookup returns the first matching row, or null when there is
 * none.
 */
using System.Data.SqlClient;
using System.Data;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;
using QuabeLor.Types;
using QuabeLor.Business;
using QuabeLor.Applications;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Strings;

namespace QuabeLor.Business.TempoIO
{
    // ****************************************************************************************
    // objecto na BD: NewSige3.dbo.AcessosUtilizador
    // ****************************************************************************************
    public class AcessosUtilizador : tblAcessosUtilizador
	{
        /// <summary>
        /// Every new instance starts as not deleted, with UPD set to the current time and USR and
        /// PC set to zero; a caller or a later Select replaces these.
        /// </summary>
        public AcessosUtilizador(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }


        /// <summary>
        /// Devolve o AcessoPontoNome rel. a este AcessoUtilizador
        /// </summary>
        public string AcessoPontoNome
        {
            get
            {
                // Gives an empty string when no point is linked or the point cannot be loaded, so
                // display code never gets null.
                return AcessoPonto != null ? AcessoPonto.Nome : "";
            }
        }

		/// <summary>
		/// Filled by GetAcessoPonto; once set it is returned as is, and nothing in this class
		/// resets it when refAcessoPonto changes.
		/// </summary>
		private AcessoPonto _acessoPonto;
        /// <summary>
        /// Devolve o acessoPonto rel. a este AcessoUtilizador
        /// </summary>
        public AcessoPonto AcessoPonto
        {
            get
            {
                return GetAcessoPonto();
            }
        }

        /// <summary>
        /// Codes that CanUpdate stores in Error; none means the last check passed.
        /// </summary>
        public enum Errors
        {
            none,
            PontoNull,
            PontoJaExiste,
            UtilizadorNull
        }

        /// <summary>
        /// descricao do error
        /// </summary>
        public Errors Error;

        // ******************************** switch de Error *********************************
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Verifica se massage de erro corresponde à transição activa
        /// </summary>
        /// <param name="error"></param>
        /// <returns></returns>
        public string ErrorMsg(Errors error)
        {
            // Each code maps to its own resource text; none gives an empty string.
            switch (error)
            {
                case Errors.UtilizadorNull:
                    return MioResources.Tem_de_escolher_Utilizador;
                case Errors.PontoNull:
                    return MioResources.Tem_de_existir_um_ponto_de_acesso;
                case Errors.PontoJaExiste:
                    return MioResources.Esta_configuracao__ponto_de_acesso__ja_existe;    
                default:
                    return "";
            }
        } 
           
        public override bool NoError
        {
            get { return Error == Errors.none; }
        }
        // ******************************** Update *********************************
        public override bool CanUpdate()
        {
            // Error is reset first so a result from an earlier call does not persist. Because each
            // later check runs only while NoError holds, only the first broken rule is kept: with
            // refUtilizador 0 and refAcessoPonto 0, Error ends as UtilizadorNull and the database
            // is never queried.
            Error = Errors.none; 
            if (NoError && refUtilizador == 0)
                Error = Errors.UtilizadorNull;
            if (NoError && refAcessoPonto == 0)
                Error = Errors.PontoNull;
            // Runs last because it is the only check that queries the database.
            if (NoError && ExistePontoAcesso())
                Error = Errors.PontoJaExiste;
            
            return NoError; 
        } 

        /// <summary>
        /// Loads every row of this user and reports a clash when another row links the same point.
        /// The ID test keeps a row that is being updated from matching itself. Example: user 7
        /// already has row ID 1 for point 3. A new row with ID 0 and point 3 returns true, while
        /// row 1 saving itself returns false.
        /// </summary>
        private bool ExistePontoAcesso()
        {
            AcessosUtilizadorList li = new AcessosUtilizadorList(Sige3AppBase.Database);
            li.SelectByrefUtilizador(this.refUtilizador);

            foreach (AcessosUtilizador item in li)
            {
                if (item.refAcessoPonto == this.refAcessoPonto && !(this.ID == item.ID))
                {
                    return true;
                }
            }

            return false;
        }
        // ******************************** delete *********************************
        public override bool CanDelete()
        {
            // No delete rules exist, so this always returns true.
            Error = Errors.none; // reset da variavel de erro

            return NoError; // se nao tem erro responde verdadeiro
        } // public override bool CanDelete()

        public static AcessosUtilizador GetByID(long ID)
        {
            AcessosUtilizador i = new AcessosUtilizador(Sige3AppBase.Database);
            // Returns null when Select finds no row with that ID.
            if (i.Select(ID))
                return i;
            return null;
        }

        /// <summary>
        /// Procura e devolve o AcessosUtilizador com o refUtilizador pedido
        /// </summary>
        /// <param name="refUtilizador"></param>
        /// <returns></returns>
        public static AcessosUtilizador GetByrefUtilizador(long refUtilizador)
        {
			AcessosUtilizadorList li = new AcessosUtilizadorList(Sige3AppBase.Database);
            li.SelectByrefUtilizador(refUtilizador);
            // When the user has several rows, only the first in the list's order is returned.
            if (li.Count == 0)
                return null;
            return li[0];
        }

        /// <summary>
        /// Procura e devolve o AcessosUtilizador com o refAcessoPonto pedido
        /// </summary>
        /// <param name="refAcessoPonto"></param>
        /// <returns></returns>
		public static AcessosUtilizador GetByrefAcessoPonto(long refAcessoPonto)
        {
            AcessosUtilizadorList li = new AcessosUtilizadorList(Sige3AppBase.Database);
            li.SelectByrefAcessoPonto(refAcessoPonto);
            // Same as GetByrefUtilizador: the first row for the point, or null.
            if (li.Count == 0)
                return null;
            return li[0];
        }

        public override IDBEntityListBase    GetListInstance()
        {
            // Gives the base class a list of the matching type, bound to this instance's database.
            return new AcessosUtilizadorList(Database);
        }
        // ******************************** display name *********************************
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Carrega o acessoPonto rel. a este AcessoUtilizador
        /// </summary>
        private AcessoPonto     GetAcessoPonto()
        {
            // Loads the point on first use. After a failed Select the cache is set back to null,
            // so the next call queries the database again.
            if (_acessoPonto != null)
                return _acessoPonto;
            _acessoPonto = new AcessoPonto(Database);

            if (!_acessoPonto.Select(refAcessoPonto))
                _acessoPonto = null;
            return _acessoPonto;
        } // private AcessoPonto     GetAcessoPonto()
    } // public class AcessosUtilizador
} // namespace QuabeLor.Business.TempoIO
