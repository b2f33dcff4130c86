/*
 * Collects the tblCartao row queries: one filter on the refEstablecimento column and a set of
 * custom clist stored procedures. These take arguments such as estado, tipo, technology type, card
 * number, serial, user ID, group, turma or dates. Every method builds an object array of its
 * arguments in order and hands it, with a fixed procedure name, to the inherited LoadFromSP. The
 * class therefore holds no state and relies on the base for execution and results. It is abstract
 * and generic over a tblCartao subtype.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    
    
    /// <summary>
    /// Lista (List) de registos da entidade 'tblCartao'.
    /// </summary>
    [System.Serializable()]
    public abstract class tblCartaoList<T> : DBEntityListBase<T, Sige3Database>  where T : tblCartao
    {
        public tblCartaoList(Sige3Database Database): base(Database) {}

#region "Listas ligadas por chave estrangeira"
        public void SelectByrefEstablecimento(long refEstablecimento)
        {
           base.LoadFromSP("tblCartao_SelectByrefEstablecimento", new object[] { refEstablecimento });
        }
#endregion

#region "Listas ligadas por chaves privadas"
        /// <summary>
        /// UPD is placed first and datalimite second. Both are DateTime, so a swap would still
        /// compile but would send each date to the other procedure parameter.
        /// </summary>
        public void GetUpdatesComUser(DateTime UPD, DateTime datalimite)
        {
           base.LoadFromSP("tblCartao_clist_GetUpdatesComUser", new object[] { UPD, datalimite });
        }

        public void SelectActivosComUtilizador(int Estado)
        {
           base.LoadFromSP("tblCartao_clist_SelectActivosComUtilizador", new object[] { Estado });
        }

        public void SelectActivosComUtilizadorAtualizadosDepoisDe(DateTime data)
        {
           base.LoadFromSP("tblCartao_clist_SelectActivosComUtilizadorAtualizadosDepoisDe", new object[] { data });
        }

        public void SelectAtribuidosAfterDate(DateTime data)
        {
           base.LoadFromSP("tblCartao_clist_SelectAtribuidosAfterDate", new object[] { data });
        }

        public void SelectByTipoTecnologia(long Tipo)
        {
           // Tipo is a long here, while SelectRowAllByTipo and SelectRowFreeByTipo take an int, so
           // each is boxed as its own type in the array.
           base.LoadFromSP("tblCartao_clist_SelectByTipoTecnologia", new object[] { Tipo });
        }

        /// <summary>
        /// Tipo comes before refUtilizador in the array. Both are long, so the compiler cannot
        /// catch a swapped order and the values would reach the wrong parameters.
        /// </summary>
        public void SelectByUtilizadorTipoTecnologia(long Tipo, long refUtilizador)
        {
           base.LoadFromSP("tblCartao_clist_SelectByUtilizadorTipoTecnologia", new object[] { Tipo, refUtilizador });
        }

        public void SelectRowAll1()
        {
           base.LoadFromSP("tblCartao_clist_SelectRowAll1", new object[] {  });
        }

        public void SelectRowAllByEstado(int Estado)
        {
           base.LoadFromSP("tblCartao_clist_SelectRowAllByEstado", new object[] { Estado });
        }

        public void SelectRowAllByTipo(int tipo)
        {
           base.LoadFromSP("tblCartao_clist_SelectRowAllByTipo", new object[] { tipo });
        }

        /// <summary>
        /// Parameterless procedures such as this one get an empty array, not null.
        /// </summary>
        public void SelectRowAllFree()
        {
           base.LoadFromSP("tblCartao_clist_SelectRowAllFree", new object[] {  });
        }

        public void SelectRowAllFreeByEstado(int estado)
        {
           base.LoadFromSP("tblCartao_clist_SelectRowAllFreeByEstado", new object[] { estado });
        }

        public void SelectRowByAtribuidosFPI()
        {
           base.LoadFromSP("tblCartao_clist_SelectRowByAtribuidosFPI", new object[] {  });
        }

        /// <summary>
        /// The three CardNumber selectors send the same single long and differ only in the
        /// procedure they name.
        /// </summary>
        public void SelectRowByCardNumber(long CardNumber)
        {
           base.LoadFromSP("tblCartao_clist_SelectRowByCardNumber", new object[] { CardNumber });
        }

        public void SelectRowByCardNumberForced(long CardNumber)
        {
           base.LoadFromSP("tblCartao_clist_SelectRowByCardNumberForced", new object[] { CardNumber });
        }

        public void SelectRowByCardNumberOcupados(long CardNumber)
        {
           base.LoadFromSP("tblCartao_clist_SelectRowByCardNumberOcupados", new object[] { CardNumber });
        }

        public void SelectRowByGrupo(long Grupo)
        {
           base.LoadFromSP("tblCartao_clist_SelectRowByGrupo", new object[] { Grupo });
        }

        public void SelectRowByGrupoTurma(long Grupo, long Turma)
        {
           base.LoadFromSP("tblCartao_clist_SelectRowByGrupoTurma", new object[] { Grupo, Turma });
        }

        public void SelectRowBySerial(string Serial)
        {
           // Serial is put into the array exactly as given, with no trimming or check.
           base.LoadFromSP("tblCartao_clist_SelectRowBySerial", new object[] { Serial });
        }

        public void SelectRowByUtilizadorID(long UtilizadorID)
        {
           base.LoadFromSP("tblCartao_clist_SelectRowByUtilizadorID", new object[] { UtilizadorID });
        }

        public void SelectRowFingerPrints()
        {
           base.LoadFromSP("tblCartao_clist_SelectRowFingerPrints", new object[] {  });
        }

        public void SelectRowFreeByTipo(int Tipo)
        {
           base.LoadFromSP("tblCartao_clist_SelectRowFreeByTipo", new object[] { Tipo });
        }
#endregion
    }
}
