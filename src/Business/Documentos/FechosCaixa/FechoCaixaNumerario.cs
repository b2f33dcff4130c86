/*
 * Business entity for one counted money line of a FechoCaixa: Moeda is the value per unit and
 * Quantidade the count, as FechoCaixaNumerarioList.GetValor multiplies them. Tipo stores a
 * FechoCaixaNumerarioTipos value as int. New instances start not deleted, stamped now, with USR
 * and PC at zero. Errors has only none, so the validation hooks always pass and ErrorMsg is empty.
 * Neither InsertMoney overload writes to the database; FechoCaixaNumerarioList.InsertFecho does
 * the inserts.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Strings;
using QuabeLor;
using QuabeLor.Business.Planos;


namespace QuabeLor.Business.Documentos.FechosCaixa
{
    public class FechoCaixaNumerario : tblFechoCaixaNumerario
    {
        public Errors Error;

        public FechoCaixaNumerario(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
        }
        public FechoCaixaNumerario Clone()
        {
            return (FechoCaixaNumerario)MemberwiseClone();
        }

        public bool Equals(FechoCaixaNumerario obj)
        {
            if (obj == null) return false;
            // Identity is by ID alone.
            return obj.ID == ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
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
        /// Returns null when no row has that id.
        /// </summary>
        public static FechoCaixaNumerario Select(Sige3Database db, long id)
        {
            FechoCaixaNumerario resultado = new FechoCaixaNumerario(db);
            if (resultado.Select(id)) return resultado;
            return null;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new FechoCaixaNumerarioList(Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
        public enum Errors
        { 
            none = 0
        }

        public void InsertMoney(string money, string valor, FechoCaixaNumerarioTipos tipo)
        {
            decimal moneda = 0;
            int val = 0;
            // Failed parses leave 0, and the parsing uses the current culture. Example: a valor of
            // "2.5" fails int parsing, so Quantidade becomes 0.
            decimal.TryParse(money,out moneda);
            int.TryParse(valor,out val);
            Moeda =moneda;
            Quantidade =  val;
            Tipo = (int)tipo;
        }

        /// <summary>
        /// Builds an unsaved instance on Sige3AppBase.Database; nothing is inserted here.
        /// </summary>
        public static FechoCaixaNumerario InsertMoney(decimal money, int valor, FechoCaixaNumerarioTipos tipo)
        {
            FechoCaixaNumerario resultado = new FechoCaixaNumerario(Sige3AppBase.Database);
            resultado.Moeda = money;
            resultado.Quantidade = valor;
            resultado.Tipo = (int)tipo;
            return resultado;
        }
    }
}
