/*
 * Keeps records that link a user (refUtilizador) to a terminal (refTerminal) in a typed list over
 * a generic base. Static helpers build a list on the application database and fill it by user, by
 * terminal or by access-group queries. SelectByUtilizador also writes rows: for each terminal the
 * user has no link to yet, it inserts a new link with Enviado set to 2. The terminal helpers
 * either query directly or load and then filter in memory on Enviado. Null arguments give an empty
 * list or null without running a query.
 */
using System;
using System.Linq;
using QuabeLor;
using QuabeLor.Business.Utilizadores;
using System.Data.Common;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Biometria
{
    public class BUtilizadorTerminalInfoList : BioUtilizadorTerminalInfoList<BUtilizadorTerminalInfo>
    {
        public BUtilizadorTerminalInfoList(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone's reference fields point to the same
        /// objects as the original's.
        /// </summary>
        public BUtilizadorTerminalInfoList Clone()
        {
            return (BUtilizadorTerminalInfoList)this.MemberwiseClone();
        }

        /// <summary>
        /// Scans the list in order and returns the index of the first item whose ID matches, or -1.
        /// The loop condition stops as soon as a match is found.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int result = -1;
            for (int i = 0; (i < this.Count) && (result == -1); i++)
                if (this[i].ID == ID) result = i;

            return result;
        }

        /// <summary>
        /// Same first-match scan, on refUtilizador; with duplicates, only the lowest index is
        /// returned.
        /// </summary>
        public int IndexOfrefUtilizador(long utilizadorID)
        {
            int result = -1;
            for (int i = 0; (i < this.Count) && (result == -1); i++)
                if (this[i].refUtilizador == utilizadorID) result = i;

            return result;
        }
        
        /// <summary>
        /// Overrides the base's item factory so that created items are BUtilizadorTerminalInfo
        /// bound to the given database.
        /// </summary>
        protected override BUtilizadorTerminalInfo CreateItem(Sige3Database database)
        {
            return new BUtilizadorTerminalInfo(database);
        }

        /// <summary>
        /// Returns the user's links after inserting the missing ones. Any exception is swallowed,
        /// so the caller gets whatever the list held at that point, with no error.
        /// </summary>
        public static BUtilizadorTerminalInfoList SelectByUtilizador(Utilizador utilizador)
        {
            BUtilizadorTerminalInfoList Lista = new BUtilizadorTerminalInfoList(Sige3AppBase.Database);
            try
            {
                if (utilizador == null)
                    return Lista;

                // Gerar um registo para todos os terminais existentes
                BTerminalList allTerminais = BTerminalList.SelectAll(Sige3AppBase.Database);
                Lista.SelectByrefUtilizador(utilizador.UtilizadorID);
                foreach (var utilizadorTerminal in Lista)
                {
                    // Drops each terminal that already has a link, so the loop below only adds
                    // rows for terminals that have none.
                    allTerminais.RemoveAll(p => p.ID == utilizadorTerminal.refTerminal);
                }
                foreach (var terminal in allTerminais)
                {
                    //Gerar um novo registo
                    BUtilizadorTerminalInfo utilizadorTerminal = new BUtilizadorTerminalInfo(Sige3AppBase.Database);
                    utilizadorTerminal.refUtilizador = utilizador.ID;
                    utilizadorTerminal.refTerminal = terminal.ID;
                    utilizadorTerminal.Enviado = 2;
                    // A new row joins the list only when Insert returns a positive value, so a
                    // failed insert is left out.
                    if (utilizadorTerminal.Insert() > 0)
                        Lista.Add(utilizadorTerminal);
                }                
            }
            catch
            {
            }

            return Lista;
        }

        public static BUtilizadorTerminalInfoList SelectByTerminal(BTerminal terminal)
        {
            BUtilizadorTerminalInfoList Lista = new BUtilizadorTerminalInfoList(Sige3AppBase.Database);
            if (terminal == null)
                return Lista;

            Lista.SelectByrefTerminal(terminal.ID);
            return Lista;
        } 

        /// <summary>
        /// Returns the first link found for this user and terminal. It returns null when there is
        /// none or when either argument is null.
        /// </summary>
        public static BUtilizadorTerminalInfo SelectByUtilizadorTerminal(Sige3Database db, Utilizador utilizador, BTerminal terminal)
        {
            if ((terminal == null) || (utilizador == null))
                return null;

            BUtilizadorTerminalInfoList Lista = new BUtilizadorTerminalInfoList(Sige3AppBase.Database);
            Lista.SelectByUtilizadorTerminal(utilizador.UtilizadorID, terminal.ID);
            if (Lista.Count > 0) return Lista[0];
            return null;
        }

        public static BUtilizadorTerminalInfoList SelectByTerminalTransferido(BTerminal terminal)
        {
            // Keeps only the links whose Enviado is 1.
            BUtilizadorTerminalInfoList Lista = SelectByTerminal(terminal);
            Lista.RemoveAll(p => p.Enviado != 1);
            return Lista;
        }

        public static BUtilizadorTerminalInfoList SelectByTerminalNaoTransferido(BTerminal terminal)
        {
            BUtilizadorTerminalInfoList Lista = SelectByTerminal(terminal);            
            // Keeps the links whose Enviado is 0 or 7 and removes every other value.
            Lista.RemoveAll(p => (p.Enviado != 0) && (p.Enviado != 7));
            return Lista;
        }

        /// <summary>
        /// A null terminal gives an empty list; otherwise the base's access-group query fills the
        /// list.
        /// </summary>
        public static BUtilizadorTerminalInfoList SelectByTerminalGrupoAcessoValido(BTerminal terminal)
        {
            BUtilizadorTerminalInfoList lista = new BUtilizadorTerminalInfoList(Sige3AppBase.Database);
            if (terminal == null)
                return lista;
            
            lista.SelectByTerminalGrupoAcessoValido(terminal.ID);

            return lista;
        }

        /// <summary>
        /// Same null handling as SelectByTerminalGrupoAcessoValido, but fills the list through the
        /// base's non-transferred access-group query.
        /// </summary>
        public static BUtilizadorTerminalInfoList SelectByTerminalGrupoAcessoValidoNaoTransferido(BTerminal terminal)
        {
            BUtilizadorTerminalInfoList lista = new BUtilizadorTerminalInfoList(Sige3AppBase.Database);
            if (terminal == null)
                return lista;

            lista.SelectByTerminalGrupoAcessoValidoNaoTransferido(terminal.ID);

            return lista;
        }
    }
}
