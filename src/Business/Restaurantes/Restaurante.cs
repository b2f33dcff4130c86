/*
 * Represents a restaurant record built on tblRestaurante. It validates the record before it is
 * saved or deleted, turns error codes into localized messages, and loads a record by id. CanUpdate
 * and CanDelete store their result in Error, and NoError and ErrorMsg read that field, so call a
 * check before reading them.
 */
using System.Data;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using Mio=QuabeLor.Types;
using Msg=QuabeLor.Strings;

using System.Data.SqlClient;

namespace QuabeLor.Business.Restaurantes
{
    public class Restaurante : tblRestaurante
    {
        public enum Errors
        {
            none=0,
            NomeNull=1,
            SalasNotNull=2
        }

        public Errors Error;

        public Restaurante(Sige3Database db) : base(db)
        {
            // Sets defaults: not deleted, stamped with the current time, zero user and PC, and an
            // empty name so that the Length check in CanUpdate always has a string.
            this.deleted=0;
            this.UPD=Types.MioTime.Now;
            this.USR=0;
            this.PC=0;
            this.Nome="";
        }

		public Restaurante Clone()
		{
		    // The copy is shallow, so the clone shares the same Database reference and every
		    // reference-typed field.
		    return (Restaurante)this.MemberwiseClone();
		}


        public override string ErrorMsg()
        {
            return ErrorMsg(this.Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.NomeNull  : return Msg.MioResources.O_nome_nao_pode_ser_vazio;
                case Errors.SalasNotNull  : return Msg.MioResources.O_bloco_tem_salas_registadas;
            }

            // Errors.none, and any value without a case above, gives an empty string.
            return "";
        }

        public override bool NoError
        {
            get {return (this.Error == Errors.none);}
        }
        public override bool CanUpdate()
        {
            this.Error=Errors.none;

            // Only an empty name fails: "" sets NomeNull, while " " passes.
            if(this.Nome.Length==0)
                this.Error=Errors.NomeNull;

            return this.NoError;
        }

        public override bool CanDelete()
        {
            // Deletion always passes, and resetting Error clears any code left by an earlier
            // check.
            this.Error=Errors.none;
            return this.NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new RestauranteList(this.Database); 
        }

        public override string DisplayName { get {return this.Nome; } }

        public static Restaurante GetByID(Sige3Database db, long id)
        {
            Restaurante i= new Restaurante(db);
            // Returns null when Select finds no row for the id, so callers must check the result.
            if(i.Select(id)) return i;
            else return null;
        }

    }
}
