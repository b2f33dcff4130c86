/*
 * Represents one configuration entry for the bus module, stored as a tblBusConfiguracao row that
 * carries a ConfigValue. The constructor marks the row as not deleted and stamps UPD. CanUpdate
 * records the first rule broken in Error, and ErrorMsg turns that into a resource message.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;
using QuabeLor.Strings;


namespace QuabeLor.Business.Autocarros
{
	public class BusConfiguracao : tblBusConfiguracao
	{
        public BusConfiguracao(Sige3Database db) 
            : base(db) 
        {
            deleted = Deleteds.NotDeleted;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0; 
        }


        public enum Errors : int
        {
            none = 0,
            Valor
        }
        public Errors Error;

        public BusConfiguracao Clone()
        {
            BusConfiguracao busConfiguracao;
            busConfiguracao = (BusConfiguracao)MemberwiseClone();
            return busConfiguracao;
        }

        public bool Equals(BusConfiguracao busConfiguracao)
        {
            if (busConfiguracao == null)
                return false;
            // Equality is by ID only, so two distinct instances with the same ID are equal.
            return busConfiguracao.ID == ID;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.Valor:
                    return MioResources.É_necessário_introduzir_um_valor;
            }
            return "";
        }

        public override bool NoError { get { return Error == Errors.none; } }

        public override bool CanUpdate()
        {
            Error = Errors.none;

            // A null or empty ConfigValue is rejected with Errors.Valor, but whitespace-only text
            // passes.
            if (NoError && string.IsNullOrEmpty(ConfigValue)) Error = Errors.Valor;
            return NoError;
        }
        public override bool CanDelete()
        {
            // Nothing is checked, so deletion is always allowed.
            Error = Errors.none;

            return NoError;
        }

        public static BusConfiguracao GetByID(Sige3Database db, long ID)
        {
            var Item = new BusConfiguracao(db);
            Item.Select(ID);
            return Item;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BusConfiguracaoList(Database);
        }

        public override string DisplayName
        {
            get
            {
                // Entries have no display text, so the display name is always an empty string.
                return "";
            }
        }
    }
}
