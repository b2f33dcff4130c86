/*
 * Represents one AcessoParque record of a user under an access rule, with the user's details
 * loaded lazily for display. RegistaMovimento is the write path. An In movement inserts a new
 * record carrying Entrada. Any other movement fills Saida on the record returned by the
 * user-and-rule query, unless that record is already linked to a document line. CanUpdate and
 * CanDelete always pass, because none is the only Errors value.
 */
using System;
using System.Linq;
using System.Transactions;

using QuabeLor;
using QuabeLor.Types;

using QuabeLor.Sige3.Business;

using QuabeLor.Business;
using QuabeLor.Business.Interfaces;
using QuabeLor.Business.Utilizadores;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor.Applications;

namespace QuabeLor.Business.ControloAcessos
{
    public class AcessoParque : regAcessoParque, ItblAcessoParque
    {
        public Errors Error;

        /// <summary>
        /// New records start not deleted, with UPD set to the current time and USR and PC set to
        /// zero.
        /// </summary>
        public AcessoParque(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;

            UPD = DateTime.Now;
            USR = 0;
            PC = 0;
        }

        #region Properties Biz

        private Utilizador _utilizador;
        public Utilizador Utilizador
        {
            get
            {
                // A null lookup result is not cached, so every read retries Utilizador.GetByID
                // until a user is found.
                if (_utilizador != null) return _utilizador;

                _utilizador = Utilizador.GetByID(refUtilizador);
                return _utilizador;
            }
        }
        public string UtilizadorNome
        {
            get
            {
                // Falls back to an empty name when no user is found for refUtilizador.
                if (Utilizador != null) return Utilizador.Nome;
                return "";
            }
        }

        public long  UtilizadorProcesso
        {
            get
            {
                if (Utilizador != null) return Utilizador.Processo;
                return 0;
            }
        }
        

        public string DataAsStr
        {
            get
            {
                // Joins the date and the time of Entrada with a space, each formatted by MioConv.
                return MioConv.DateToStr(Entrada) + " " + MioConv.TimeToStr(Entrada);
            }
        }
        
        #endregion Properties Biz

        //
        // ICloneable
        //		
        public new AcessoParque Clone()
        {
            // Shallow copy: the clone shares the cached _utilizador with this record.
            return (AcessoParque)MemberwiseClone();
        }



        public override string DisplayName
        {
            get { return ""; }
        }

        //
        // IDBEntityBase
        //
        protected override void ClearPointers()
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new AcessoParqueList(Database);
        }

        //
        // err
        //

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
            }
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        #region Check

        public override bool CanUpdate()
        {
            // Resets Error and then returns NoError, which is always true here because none is the
            // only Errors value.
            Error = Errors.none;

            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;

            return NoError;
        }

        #endregion

        public enum Errors
        {
            none
        }

        public static AcessoParque GetByID(Sige3Database db, long ID)
        {
            AcessoParque ret = new AcessoParque(db);

            // Returns null, not an empty object, when no row has this ID.
            if (ret.Select(ID) == false)
                return null;

            return ret;
        }

        /// <summary>
        /// Every AccessTypes value other than In takes the Out branch. Both branches use
        /// Sige3AppBase.Database.
        /// </summary>
        static internal void RegistaMovimento(long utid, long regraid, DateTime dt, QuabeLor.Types.Enums2.AccessTypes io)
        {
            //
            // Entrou
            //

            if (io == QuabeLor.Types.Enums2.AccessTypes.In)
            {
                MioApplicationBase.Log("Entrada manual 25.111 ");

                AcessoParque newap = new AcessoParque(Sige3AppBase.Database);

                newap.refUtilizador = utid;
                newap.refAcessoRegra = regraid;
                newap.Entrada = dt;

                newap.Insert();
            }

                //
                // Saiu
                //
            else
            {
                MioApplicationBase.Log("Entrada manual 25.112 ");

                
                AcessoParqueList apl = new AcessoParqueList(Sige3AppBase.Database);

                apl.SelectByUtilizadorRegra(utid, regraid);

                // There is nothing to close when the user has no matching record under this rule.
                if (apl.Count == 0) return;

                    

                // A record already linked to a document line by AcessoParqueList.InsertPagamento
                // is left unchanged, so its Saida is never overwritten here.
                if (apl[0].refDocumentoLinha != 0) return;

                apl[0].Saida = dt;
                apl[0].Update();
            }

        }

    }
}
