/*
 * Represents one translated text, stored under a key (Chave) for a language. It has no validation
 * rules: the Errors enum has only none, so CanUpdate and CanDelete always succeed and ErrorMsg
 * always returns an empty string. The key itself serves as the display name.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
namespace QuabeLor.Business.Config.RedeSIGE.Lavandarias
{
    //Objecto
    public class LavandariaTraducao : tblLavandariaTraducao
    {
        /// <summary>
        /// New records start not deleted, stamped with the current time, with USR and PC at zero.
        /// </summary>
        public LavandariaTraducao(Sige3Database db) : base(db)
        {
            deleted = Deleteds.NotDeleted;
            UPD = Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        //Funções
        public LavandariaTraducao Clone()
        {
            // Copies every field into a new object of the same type.
            return (LavandariaTraducao)this.MemberwiseClone();
        }

        /// <summary>
        /// Compares only ID, so records with different keys or texts but the same ID are equal.
        /// </summary>
        public bool Equals(LavandariaTraducao LavandariaTraducao)
        {
            if (LavandariaTraducao == null) return false;
            return LavandariaTraducao.ID == ID;
        }
        #region Erros

        public LavandariaTraducao.Errors Error;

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
        public static LavandariaTraducao GetByID(Sige3Database db, long ID)
        {
            // Returns null rather than an empty object when no record has this ID.
            LavandariaTraducao lavandaria = new LavandariaTraducao(db);
            if (!lavandaria.Select(ID)) return null;
            return lavandaria;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new LavandariaTraducaoList(this.Database);
        }

        public override string DisplayName
        {
            get
            {
                return this.Chave;
            }
        }

        #region Estados/Erros dos objectos

        public enum Errors
        {
            none = 0,
        }

        #endregion
    }
}
