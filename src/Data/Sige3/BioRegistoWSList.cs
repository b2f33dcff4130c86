/*
 * Typed list of BioRegistoWS rows whose one query, SelectRowNaoProcessados, fills it through
 * LoadFromSP with a terminal ID and a tipo value.
 */
using System;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [System.Serializable()]
    public abstract class BioRegistoWSList<T> : DBEntityListBase<T, Sige3Database> where T : BioRegistoWS
    {

        public BioRegistoWSList(Sige3Database Database)
            : base(Database)
        { }

        public void SelectRowNaoProcessados(long TerminalID, int tipo)
        {
            LoadFromSP("BioRegistoWS_clist_SelectRowNaoProcessados", TerminalID, tipo);    
        }

    }
}
