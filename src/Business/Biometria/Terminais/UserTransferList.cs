using System;
using System.Collections.Generic;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Custom;
using QuabeLor.Business.MxReaders;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Biometria.Terminais
{
    /// <summary>
    /// Users to send to one terminal, gathered from several sources (changed users, cards, schedule
    /// links, access rules, custom data). Each Add* takes the terminal the list is built for; with
    /// verificaExistente a user already in the list is not added again.
    /// </summary>
    public class UserTransferList : List<Utilizador>
    {
        private long _terminalID;

        public UserTransferList()
        {
        }

        /// <summary>The terminal the list was last filled for.</summary>
        public long TerminalID
        {
            get { return _terminalID; }
        }

        public int IndexOfID(long ID)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].ID == ID)
                    return i;
            return -1;
        }

        private void AddUtilizador(long terminalID, Utilizador utilizador, bool verificaExistente)
        {
            _terminalID = terminalID;
            if (utilizador == null)
                return;
            if (verificaExistente && IndexOfID(utilizador.ID) != -1)
                return;
            Add(utilizador);
        }

        public void AddByUserList(long terminalID, UtilizadorList utilizadores, bool verificaExistente)
        {
            foreach (Utilizador ut in utilizadores)
                AddUtilizador(terminalID, ut, verificaExistente);
        }

        /// <summary>Adds the owner of each card.</summary>
        public void AddByCartaoList(long terminalID, CartaoList cartoes, bool verificaExistente)
        {
            foreach (Cartao c in cartoes)
                AddUtilizador(terminalID, c.Utilizador, verificaExistente);
        }

        /// <summary>Adds the user of each schedule link; a user is never added twice.</summary>
        public void AddByScheduleList(long terminalID, BScheduleUserList links)
        {
            foreach (BScheduleUser link in links)
                AddUtilizador(terminalID, Utilizador.GetByID(link.refUtilizador), true);
        }

        /// <summary>Adds the user of each access-rule date row.</summary>
        public void AddByRegraList(long terminalID, AcessosDatasList regras, bool verificaExistente)
        {
            foreach (AcessosDatas r in regras)
                AddUtilizador(terminalID, Utilizador.GetByID(r.refUtilizador), verificaExistente);
        }

        /// <summary>Adds the user of each custom data row.</summary>
        public void AddByCustomList(long terminalID, CustomUtilizadorList custom, bool verificaExistente)
        {
            foreach (CustomUtilizador c in custom)
                AddUtilizador(terminalID, Utilizador.GetByID(c.refUtilizador), verificaExistente);
        }

        /// <summary>Keeps only the users that are in the given list (attendance users of the terminal).</summary>
        public void ClearNotInAssiduidade(UtilizadorList assiduidade)
        {
            RemoveAll(u => !assiduidade.Exists(a => a.ID == u.ID));
        }
    }
}
