using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.PreInscricoes
{
    /// <summary>
    /// A selection rule that has a name and a non-negative order; saving shifts any other rule with
    /// the same order.
    /// </summary>
    public class PIRegra : tblPIRegra
    {
        #region Variables
        public Errors Error;
        #endregion

        #region Errors

        public enum Errors
        {
            none,
			OrdemError,
			NomeVazio,
			OrdemInvalida
        }
        #endregion

        #region Properties

        #endregion

        #region Constructors
        public PIRegra(Sige3Database db): base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = QuabeLor.Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        #endregion

        public new PIRegra Clone()
        {
            return (PIRegra)this.MemberwiseClone();
        }

        public bool Equals(PIRegra PIRegra)
        {
            if (PIRegra == null) return false;
            return (PIRegra.ID == this.ID);
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.OrdemError: return QuabeLor.Strings.MioResources.Existe_um_erro_na_ordenaçao;
                case Errors.NomeVazio: return QuabeLor.Strings.MioResources.Tem_de_preencher_o_nome;
                case Errors.OrdemInvalida: return QuabeLor.Strings.MioResources.Numero_de_ordem_invalido;
                default: return "";
            }
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
			// The checks run in order and only the first failure is kept: name, then order range,
			// then the order clash.
			if (NoError && string.IsNullOrEmpty(Nome)) Error = Errors.NomeVazio;
            if (NoError && Ordem < 0) Error = Errors.OrdemInvalida;
            // VerificaOrdem writes to the database as a side effect during validation and always
            // returns true, so OrdemError is never set here.
            if (NoError && !VerificaOrdem()) Error = Errors.OrdemError;

            return NoError;
        }

        /// <summary>
        /// Desloca para a ordem seguinte a primeira regra com a mesma ordem. Devolve sempre True.
        /// </summary>
        /// <returns></returns>
        private bool VerificaOrdem()
        {
            // Working copy of the order; incremented when a clash is found.
            int ordem = this.Ordem; //guarda a existente
            
            PIRegraList lst = new PIRegraList(Sige3AppBase.Database);
            // Loaded in order, so the first clash found is the earliest rule with this order.
            lst.SelectAllOrder();
            
            //actualiza-as, se necessário
            for (int i = 0; i < lst.Count; i++)
            {
                // Skips this rule itself by ID. The clashing rule moves one step, e.g. 3 becomes 4;
                // its own Update runs this check again, so a rule already at 4 moves on to 5.
                if (lst[i].Ordem == ordem && lst[i].ID != this.ID)
                {
                    ordem++;
                    lst[i].Ordem = ordem;
                    lst[i].Update();
                    break;
                }
            }
            
            return true;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }



        #region Static 

        public static PIRegra GetByID(Sige3Database db, long ID)
        {
            PIRegra PIRegra = new PIRegra(db);
            // Returns null when no row matches the ID.
            if (PIRegra.Select(ID)) return PIRegra;
            else return null;
        }

        /// <summary>
        /// Devolve a ordem seguinte à última regra existente
        /// </summary>
        /// <returns></returns>
        public static int GetOrdemDefault()
        {
            PIRegraList lst = new PIRegraList(Sige3AppBase.Database);
            lst.SelectAllOrder();
            // The first rule gets order 0; otherwise the last rule's order + 1, e.g. 7 gives 8.
            // This relies on the list being sorted by order.
            if (lst.Count == 0)
                return 0;
            return lst[lst.Count - 1].Ordem + 1;
        }

        #endregion
        
        /// <summary>
        /// Create a List Instance of the BindinList which contains this BusinessEntity
        /// </summary>
        /// <returns></returns>
        public override IDBEntityListBase GetListInstance()
        {
            return new PIRegraList(Database);
        }

        /// <summary>
        /// Returns a displayable name
        /// </summary>
        public override string DisplayName
        {
            get { return Nome; }
        }
}
// Class
}// NameSpace
