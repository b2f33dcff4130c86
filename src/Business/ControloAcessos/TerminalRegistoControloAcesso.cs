namespace QuabeLor.Business.ControloAcessos
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Sige3.Business;
    using QuabeLor.Business.Produtos.Grupos;
    using QuabeLor.Types.Enums2;
    using QuabeLor.Business.Produtos;
    /// <summary>
    /// Classe que representa os terminais que estão registados no sistema.
    /// Esta classe permite interligar o sistema com OPOSH e Aplicações estrangeiras.
    /// Foi desenvolvida para que a cada terminal no sistema POS presente nas lojas seja atribuido uma lotação.
    /// Esta lotação está reservada apenas aos Utilizadores que estão atribuidos as localizações físicas do terminal.
    /// Desta forma é feita a gestão e controlo de acessos do sistema POS
    /// </summary>
    public class TerminalRegisto : tblTerminalRegisto
    {
        public Errors Error;

        #region //--- Constructors ---//
        /// <summary>
        /// Construtor de classe
        /// </summary>
        /// <param name="db"></param>
        public TerminalRegisto(Sige3Database db)
            : base(db)
        {
            // New records start as not deleted, with no user or PC stamp and the current local
            // time as the update time.
            deleted = Deleteds.NotDeleted;
            UPD = DateTime.Now;
            USR = 0;
            PC = 0;  
        }
        #endregion

        #region Methods
        /// <summary>
        /// Cria uma cópia de sí própria.
        /// </summary>
        /// <returns></returns>
        public new TerminalRegisto Clone()
        {
            return (TerminalRegisto)MemberwiseClone();
        }

        /// <summary>
        /// Propriedade de Xaml QuickSearch. Devolve uma string vazia.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Clear all linked pointers objects, used in cloning methods.
        /// </summary>
        protected override void ClearPointers()
        {
        }

        /// <summary>
        /// Devolve um elemento a vazio do tipo TerminalRegistoList.
        /// </summary>
        /// <returns>Retorna uma lista de terminais vazia.</returns>
        public override IDBEntityListBase GetListInstance()
        {
            return new TerminalRegistoList(Database);
        }
        #endregion

        #region Error Function
        /// <summary>
        /// Devolve as mesangens de erros do sistema.
        /// </summary>
        /// <returns>Retorna uma string referente a mensagem de erro</returns>
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        /// <summary>
        /// Devolve as mesangens de erros do sistema.
        /// </summary>
        /// <param name="error"></param>
        /// <returns>Retorna uma string referente a mensagem de erro</returns>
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
            get
            {
                return Error == Errors.none;
            }
        }

        #endregion

        #region Operations
        /// <summary>
        /// No validation rules, so saving and deleting are always allowed.
        /// </summary>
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

        #endregion
        
        #region Select
        /// <summary>
        /// Returns null, not an empty entity, when no row has this ID.
        /// </summary>
        public static TerminalRegisto GetByID(Sige3Database db, long ID)
        {
            TerminalRegisto item = new TerminalRegisto(db);
            if (!item.Select(ID))
                return null;
            else
                return item;
        }
        #endregion

        public enum Errors
        {
            none,
        }
    }

    /// <summary>
    /// Lista de terminais registados.
    /// </summary>
    public class TerminalRegistoList : tblTerminalRegistoList<TerminalRegisto>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="db"></param>
        public TerminalRegistoList(Sige3Database db)
            : base(db)
        { }

        /// <summary>
        /// Cria uma cópia desta própria.
        /// </summary>
        /// <returns></returns>
        public new TerminalRegistoList Clone()
        {
            TerminalRegistoList l = new TerminalRegistoList(Database);
            l.AddRange(this);
            return l;
        }

        /// <summary>
        /// Cria uma instancia de um terminal registado.
        /// </summary>
        /// <param name="database"></param>
        /// <returns></returns>
        protected override TerminalRegisto CreateItem(Sige3Database database)
        {
            return new TerminalRegisto(database);
        }

        /// <summary>
        /// Executa um Select em todos os Terminais registados.
        /// </summary>
        /// <param name="db">Instancia da conecção base de dados</param>
        /// <returns>Retorna uma Lista de Terminais Registados</returns>
        public static TerminalRegistoList SelectAll(Sige3Database db)
        {
            TerminalRegistoList List = new TerminalRegistoList(db);
            List.SelectAll();
            return List;
        }

        /// <summary>
        /// Valida se o Terminal que está a aceder o sistema POS tem permissão. Tem de existir uma instrução no Programa que controla o terminal.
        /// Cada Programas de controlo deverá conter uma chave. 
        /// O método recebe a chave e vai buscar o terminal correspondente. 
        /// Após isso traduz o terminal para a chave em DB corresponde. 
        /// Que por fim retorna a comparação.
        /// </summary>
        /// <param name="chave">Chave dos aplicações/terminais</param>
        /// <returns>Retorna o valor booleanado se a chave é valida ou não.</returns>
        public static bool IsTermonalOK(string chave)
        {
            // Every registered terminal is loaded and compared in turn, so a match on any row
            // accepts the key. An empty table always returns false.
            TerminalRegistoList List = new TerminalRegistoList(Sige3AppBase.Database);
            List.SelectAll();
            for (int i = 0; i < List.Count; i++)
            {
                // The supplied key is hashed as UTF-16LE bytes (Encoding.Unicode), not UTF-8.
                // Stored keys must have been produced the same way, or no row will ever match.
                string final_chave = "";
                using (MD5 md5 = MD5.Create())
                {
                    // MD5 gives 16 bytes, which ToHexString turns into 32 lowercase hex
                    // characters. The stored chave must hold that 32-character form. A null chave
                    // argument throws from GetBytes before any comparison.
                    string grid_md5 = ToHexString(md5.ComputeHash(Encoding.Unicode.GetBytes(chave)));
                    final_chave = grid_md5;
                }
                // Both sides are lowered, so stored hashes may be in either case. A row whose
                // chave is null would throw here rather than being skipped.
                if (List[i].chave.ToLower() == final_chave.ToLower())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Método que converte uma variável de bytes para uma string.
        /// </summary>
        /// <param name="ba">bytes[]</param>
        /// <returns>Retorna uma string.</returns>
        public static string ToHexString(byte[] ba)
        {
            // Each byte becomes exactly two characters, so the capacity is Length * 2. For
            // example, 0x0A gives "0a" and 0xFF gives "ff".
            var hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
            {
                // "x2" pads to two lowercase digits. Dropping the padding would shorten the string
                // and break the comparison with stored hashes.
                hex.AppendFormat("{0:x2}", b);
            }
            return hex.ToString();
        }
    }
}
