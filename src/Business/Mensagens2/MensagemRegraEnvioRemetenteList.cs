/*
 * A typed list of sender rules for messages, each tied to a MensagemRegraEnvio and selectable by
 * rule, Ano, Turma, group or user. GetTiposPossiveisEnviar reloads one list for the user's Turma,
 * Ano, each group and the user in turn. After each load it merges the message types allowed by the
 * linked rules into a result without repeats. Every Select method clears the list first, so rows
 * from one selection never mix with the next.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Mensagens2
{
    public class MensagemRegraEnvioRemetenteList : 
        QuabeLor.Data.Sige3.tblMensagemRegraEnvioRemetenteList<MensagemRegraEnvioRemetente>
    {
        public MensagemRegraEnvioRemetenteList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

        protected override MensagemRegraEnvioRemetente CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new MensagemRegraEnvioRemetente(database);
        }

        /// <summary>
        /// Devolve a coleção de itens em List of Object.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric()
        {
            List<object> tmp = new List<object>();
            for (int i = 0; i < this.Count; i++) tmp.Add(this[i]);
            return tmp;
        }

        /// <summary>
        /// Shallow copy of the list object: reference-type fields are shared with the original.
        /// </summary>
        public new MensagemRegraEnvioRemetenteList Clone() { return (MensagemRegraEnvioRemetenteList)this.MemberwiseClone(); }

        public bool Contains(MensagemRegraEnvioRemetente item) { return (this.IndexOf(item) != -1); }

        /// <summary>
        /// Procura por um Item. Devolve -1 como resposta se não encontrou.
        /// </summary>
        /// <param name="item">Item a procurar.</param>
        /// <returns>A posição do item na coleccção. Se for devolvido -1 o item não existe na coleção.</returns>
        public int IndexOf(MensagemRegraEnvioRemetente item)
        {
            if (item == null) return -1;
            // Matching is by ID only, so a different object with the same ID is found.
            return IndexOfID(item.ID);
        }

        public int IndexOfID(long ID)
        {
            int index = -1;
            // Stops at the first match, so duplicate IDs give the lowest index.
            for (int i = 0; i < this.Count && (index == -1); i++) if (this[i].ID == ID) index = i;
            return index;
        }


        public static new MensagemRegraEnvioRemetenteList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
        {
            MensagemRegraEnvioRemetenteList list = new MensagemRegraEnvioRemetenteList(db);
            list.SelectAll();
            return list;
        }

        public void SelectByMensagemRegraEnvio(MensagemRegraEnvio regra)
        {
            this.Clear();
            if (regra == null) return;
            base.SelectByMensagemRegraEnvio(regra.ID);
        }

        /// <summary>
        /// Unlike the other Select methods, this one has no null check and passes the string
        /// straight to the base query.
        /// </summary>
        public void SelectByAno(string Ano)
        {
            this.Clear();
            base.SelectByAno(Ano);
        }

        /// <summary>
        /// Selecionar por uma turma.
        /// </summary>
        /// <param name="regra">Turma</param>
        public void SelectByTurma(QuabeLor.Business.Turmas.Turma regra)
        {
            this.Clear();
            if (regra == null) return;
            base.SelectByTurma(regra.ID);
        }

        /// <summary>
        /// Selecionar por um grupo.
        /// </summary>
        /// <param name="regra">Grupo Onde um Utilizador pertence.</param>
        public void SelectByGrupo(QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupo regra)
        {
            this.Clear();
            if (regra == null) return;
            base.SelectByGrupo(regra.UtilizadorGrupoID);
        }

        /// <summary>
        /// Selecionar de acordo com o utilizador.
        /// </summary>
        /// <param name="regra">Utilizador.</param>
        public void SelectByUtilizador(QuabeLor.Business.Utilizadores.Utilizador regra)
        {
            this.Clear();
            if (regra == null) return;
            base.SelectByUtilizador(regra.UtilizadorID);
        }


        /// <summary>
        /// Devolve a lista de Tipos de Mensagens que um destinatário pode efetuar Envio de acordo com as
        /// regras pré estabelecidas
        /// </summary>
        public static List<MensagemTipos> GetTiposPossiveisEnviar(QuabeLor.Data.Sige3.Sige3Database db,
            QuabeLor.Business.Utilizadores.Utilizador ut)
        {
            // Example: if the Turma rule allows Comunicado and Mensagem and the user rule allows
            // Mensagem and Pergunta, the result is Comunicado, Mensagem, Pergunta, in order of
            // first appearance. ut must not be null, because ut.Turma, ut.Ano and ut.Grupos are
            // read directly.
            List<MensagemTipos> result = new List<MensagemTipos>();

            // One list object is reused. Each Select call clears it, and Add reads its rows before
            // the next selection replaces them.
            MensagemRegraEnvioRemetenteList list = new MensagemRegraEnvioRemetenteList(db);
            // A null Turma, and likewise a null group below, leaves the list empty, so that step
            // adds nothing.
            list.SelectByTurma(ut.Turma);
            Add(result, list);
            list.SelectByAno(ut.Ano);
            Add(result, list);
            foreach (QuabeLor.Business.Utilizadores.Grupos.UtilizadorGrupo grupo in ut.Grupos)
            {
                list.SelectByGrupo(grupo);
                Add(result, list);
            }
            list.SelectByUtilizador(ut);
            Add(result, list);

            return result;
        }

        private static void Add(List<MensagemTipos> tipos, MensagemRegraEnvioRemetenteList Regras)
        {
            foreach (MensagemRegraEnvioRemetente regra in Regras) Add(tipos, regra);
        }
        /// <summary>
        /// Rows without a linked MensagemRegraEnvio are skipped. The four flags are tested in a
        /// fixed order and each type is added only if absent, so the result holds at most four
        /// entries.
        /// </summary>
        private static void Add(List<MensagemTipos> lista, MensagemRegraEnvioRemetente RegraDestino)
        {
            if (RegraDestino.MensagemRegraEnvio != null)
            {
                if (RegraDestino.MensagemRegraEnvio.Comunicado)
                {
                    if (lista.IndexOf(MensagemTipos.Comunicado) == -1) lista.Add(MensagemTipos.Comunicado);
                }

                if (RegraDestino.MensagemRegraEnvio.Informativa)
                {
                    if (lista.IndexOf(MensagemTipos.Informativa) == -1) lista.Add(MensagemTipos.Informativa);
                }

                if (RegraDestino.MensagemRegraEnvio.Mensagem)
                {
                    if (lista.IndexOf(MensagemTipos.Mensagem) == -1) lista.Add(MensagemTipos.Mensagem);
                }
                if (RegraDestino.MensagemRegraEnvio.Pergunta)
                {
                    if (lista.IndexOf(MensagemTipos.Pergunta) == -1) lista.Add(MensagemTipos.Pergunta);
                }
            }

        }

    }
}
