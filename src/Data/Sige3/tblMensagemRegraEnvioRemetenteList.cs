/*
 * Loads collections of message-rule sender rows. Each Select method names one stored procedure and
 * forwards its single argument, or none, to the inherited LoadFromSP. Callers construct the list
 * with a Sige3Database and then call whichever Select method matches their filter.
 */
namespace QuabeLor.Data.Sige3
{
#region Resharper
// ReSharper disable All
#endregion

    using System;
    using System.Security.Principal;

    [Serializable]
    public abstract class tblMensagemRegraEnvioRemetenteList<T>
        : DBEntityListBase<T, Sige3Database>
        where T : tblMensagemRegraEnvioRemetente
    {
        public tblMensagemRegraEnvioRemetenteList(Sige3Database Database) : base(Database) { }

        /// <summary>
        /// Takes the same argument as SelectByMensagemRegraEnvio below but runs a different stored
        /// procedure, the one without clist in its name, so changing one procedure does not affect
        /// the other.
        /// </summary>
        public void SelectByrefMensagemRegraEnvio(long refMensagemRegraEnvio)
        {
            LoadFromSP("tblMensagemRegraEnvioRemetente_SelectByrefMensagemRegraEnvio", refMensagemRegraEnvio);
        }
        /// <summary>
        /// The year is passed as a string, unlike the numeric keys used by the other filters.
        /// </summary>
        public void SelectByAno(string Ano)
        {
            LoadFromSP("tblMensagemRegraEnvioRemetente_clist_SelectByAno", Ano);
        }
        public void SelectByGrupo(Int64 Grupo)
        {
            LoadFromSP("tblMensagemRegraEnvioRemetente_clist_SelectByGrupo", Grupo);
        }
        public void SelectByMensagemRegraEnvio(long refMensagemRegraEnvio)
        {
            LoadFromSP("tblMensagemRegraEnvioRemetente_clist_SelectByMensagemRegraEnvio", refMensagemRegraEnvio);
        }
        public void SelectByTurma(Int64 Turma)
        {
            LoadFromSP("tblMensagemRegraEnvioRemetente_clist_SelectByTurma", Turma);
        }
        public void SelectByUtilizador(Int64 Utilizador)
        {
            LoadFromSP("tblMensagemRegraEnvioRemetente_clist_SelectByUtilizador", Utilizador);
        }
        public void SelectRowAll1()
        {
            LoadFromSP("tblMensagemRegraEnvioRemetente_clist_SelectRowAll1");
        }
    }
}
