/*
 * Typed list of BioRegistoWSUtilizadores rows; SelectRowByRegisto loads it by calling LoadFromSP
 * with a single registo ID argument.
 */
using System;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [System.Serializable()]
    public abstract class BioRegistoWSUtilizadoresList<T> : DBEntityListBase<T, Sige3Database> where T : BioRegistoWSUtilizadores
    {

        public BioRegistoWSUtilizadoresList(Sige3Database Database)
            : base(Database)
        { }

        public void SelectRowByRegisto(long registoid)
        {
            LoadFromSP("BioRegistoWSUtilizadores_clist_SelectRowByRegisto", registoid);    
        }

    }
}
