/*
 * Represents one sibling link. It holds a base pre-enrolment (refPIUtilizadorBase) and a sibling
 * given either as another pre-enrolment (refPIUtilizador) or as an existing user (refUtilizador).
 * Each referenced record is loaded on first read through Sige3AppBase.Database and cached. The
 * name and number properties pick whichever reference is set. Errors has only none, so CanUpdate
 * and CanDelete always succeed.
 */
using System;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores.Grupos;
using QuabeLor.Types.Enums2;
namespace QuabeLor.Business.PreInscricoes
{
    public class PIUtilizadorIrmaos : tblPIUtilizadorIrmaos
    {
        public enum Errors
        {
            none
        }
        public Errors Error;
        public PIUtilizadorIrmaos(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }
        PIUtilizador _pibase;
        public PIUtilizador PIUtilizadorBase
        {
            get 
            {
                // A failed Select still leaves a constructed object here, so this getter and the
                // two below never return null, unlike GetByID.
                if (_pibase == null)
                {
                    _pibase = new PIUtilizador(Sige3AppBase.Database);
                    _pibase.Select(refPIUtilizadorBase);
                }
                return _pibase;
            }
        }
        PIUtilizador _pi;
        public PIUtilizador PIUtilizador
        {
            get
            {
                if (_pi == null)
                {
                    _pi = new PIUtilizador(Sige3AppBase.Database);
                    _pi.Select(refPIUtilizador);
                }
                return _pi;
            }
        }
        Utilizador _ut;
        public Utilizador Utilizador
        {
            get
            {
                if (_ut == null)
                {
                    _ut = new Utilizador(Sige3AppBase.Database);
                    _ut.Select(refUtilizador);
                }
                return _ut;
            }
        }
        /// <summary>
        /// Prefers the pre-enrolment when refPIUtilizador is set and falls back to the user. With
        /// neither set it returns an empty string.
        /// </summary>
        public string Nome
        {
            get
            {
                if (refPIUtilizador != 0)
                {
                    return PIUtilizador.Nome;
                }
                else if (refUtilizador != 0)
                {
                    return Utilizador.Nome;
                }
                return "";
            }
        }
        /// <summary>
        /// For a pre-enrolled sibling this gives its NumeroOrdem, for a user its Processo, and
        /// otherwise an empty string.
        /// </summary>
        public string Processo
        {
            get
            {
                if (refPIUtilizador != 0)
                {
                    return PIUtilizador.NumeroOrdem.ToString();
                }
                else if (refUtilizador != 0)
                {
                    return Utilizador.Processo.ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// Shallow copy that shares the cached related objects.
        /// </summary>
        public PIUtilizadorIrmaos Clone()
        {
            return (PIUtilizadorIrmaos)MemberwiseClone();
        }
        public bool Equals(PIUtilizadorIrmaos PIUtilizadorIrmaos)
        {
            if (PIUtilizadorIrmaos == null) return false;
            return PIUtilizadorIrmaos.ID == ID;
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Errors has only none, so this always returns an empty string.
        /// </summary>
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {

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
        public static PIUtilizadorIrmaos GetByID(QuabeLor.Data.Sige3.Sige3Database db, Int64 ID)
        {
            PIUtilizadorIrmaos Item = new PIUtilizadorIrmaos(db);
            if (!Item.Select(ID)) return null;
            return Item;
        }
        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new PIUtilizadorIrmaosList(Database);
        }

        /// <summary>
        /// School year name of the pre-enrolment in refPIUtilizador, read through that object's own
        /// cached lookup.
        /// </summary>
        public string AnoEscolarIrmaoAsStr
        {
            get
            {
                if (PIUtilizadorBase == null) return "";
                return this.PIUtilizador.AnoEscolaridadeAsStr;
            }
        }

        public string AnoLectivoIrmaoAsStr
        {
            get 
            {
                if (PIUtilizadorBase == null) return "";
                return this.PIUtilizador.AnoLectivoAsStr;
            }
        }
       
        /// <summary>
        /// Opposite priority to Nome: the user reference is tried first, then the pre-enrolment. A
        /// row with both set therefore gives different names from the two properties.
        /// </summary>
        public string NomeIrmao
        {
            get
            {
                if (refUtilizador != 0)
                    return(Utilizador==null)?"":Utilizador.Nome;
                else if (refPIUtilizador != 0)
                    return (PIUtilizadorBase == null) ? "" : this.PIUtilizador.Nome;
                return "";
            }

        }

        /// <summary>
        /// Same user-first order as NomeIrmao, giving Processo for a user and NumeroOrdem for a
        /// pre-enrolment.
        /// </summary>
        public string ProcessoIrmao
        {
            get
            {
                if (refUtilizador != 0)
                    return (Utilizador == null) ? "" : Utilizador.Processo.ToString();
                else if (refPIUtilizador != 0)
                    return (PIUtilizadorBase == null) ? "" : this.PIUtilizador.NumeroOrdem.ToString();
                return "";
            }
        }

        public override string DisplayName
        {
            get { return ""; }
        }
        public override long Insert()
        {
            return base.Insert();
        }
    }
}
