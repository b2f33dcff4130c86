/*
 * A payment-method record that checks itself before it is saved. Before an update, CanUpdate
 * rejects an empty name, or a name and type already used by another record in the list from
 * GetAllFilterPosto. The error is kept in a field, and ErrorMsg turns it into a localized message.
 * Static helpers return the first method of a given kind from that same filtered list, or load a
 * record by id or by exact name.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Hardware.TerminaisTPA;
using QuabeLor.Types.Enums;
using QuabeLor.Sige3.Business;
using QuabeLor.Strings;

namespace QuabeLor.Business.Documentos
{
    public class ModoPagamento : tblModoPagamento {

        public enum Errors { none, NomeVazio, DupMode }
        Errors Error;

        public ModoPagamento(Sige3Database db) : base(db) {
        }

        public override string ErrorMsg() {
            return ErrorMsg(Error);
        }

        /// <summary>
        /// Any code without a case, including none, gives an empty string.
        /// </summary>
        public string ErrorMsg(Errors error) {
            switch (error) {
                case Errors.DupMode:     return MioResources.Modo_de_pagamento_ja_existente;
                case Errors.NomeVazio:   return MioResources.O_nome_nao_pode_ser_vazio;
            }
            return "";
        }

        public override
        bool NoError {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// Both checks always run. A duplicate overwrites an empty-name error because it is checked
        /// second, so only one message is reported.
        /// </summary>
        public override bool CanUpdate() {
            Error = Errors.none;
            if (string.IsNullOrEmpty(Nome)) Error = Errors.NomeVazio;
            if (NomeExistente()) Error = Errors.DupMode;
            return NoError;
        }

        public override bool CanDelete() {
            // Deletion is never refused.
            Error = Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance() {
            return new ModoPagamentoList(Database);
        }

        public override string DisplayName {
            get { return Nome; }
        }

        public static ModoPagamento GetById(long id) {
            ModoPagamento mp = new ModoPagamento(Sige3AppBase.Database);
            // The object is returned even if Select finds nothing, whereas GetByID returns null in
            // that case.
            mp.Select(id);
            return mp;
        }

        public ModoPagamentoTipos TipoEnum {
            // Tipo is the stored int, cast straight to the enum with no range check.
            get { return (ModoPagamentoTipos)Tipo; }
            set { Tipo = (int)value; }
        }

        private bool NomeExistente() {
            ModoPagamento mp = ModoPagamentoList.GetAllFilterPosto().Find(p => p.Nome == Nome && p.Tipo == Tipo);
            // Excluding a match with the same ID lets a record be saved again under its own
            // unchanged name.
            if (mp != null && mp.ID != ID) return true;
            return false;
        }

        //Por default 
        public static ModoPagamento getDefaultNumerario() {
            // Returns the first match in list order, or null when the filtered list has no method
            // of this type. The helpers below work the same way.
            return ModoPagamentoList.GetAllFilterPosto().Find(p => p.TipoEnum == ModoPagamentoTipos.Numerario);
        }
        //By Default
        public static ModoPagamento getDefaultTPA() {
            return ModoPagamentoList.GetAllFilterPosto().Find(p => p.TipoEnum == ModoPagamentoTipos.TPA);
        }
        //By Default
        public static ModoPagamento getDefaultMBWAY() {
            return ModoPagamentoList.GetAllFilterPosto().Find(p => p.TipoEnum == ModoPagamentoTipos.MBWAY);
        }
        //By Default
        public static ModoPagamento getDefaultOutros() {
            return ModoPagamentoList.GetAllFilterPosto().Find(p => p.TipoEnum == ModoPagamentoTipos.Outros);
        }
        //By Default
        public static ModoPagamento getDefaultMB() {
            return ModoPagamentoList.GetAllFilterPosto().Find(p => p.TipoEnum == ModoPagamentoTipos.MB);
        }
        //By Default
        public static ModoPagamento getDefaultSenha() {
            return ModoPagamentoList.GetAllFilterPosto().Find(p => p.TipoEnum == ModoPagamentoTipos.SENHA);
        }

        public bool ExisteTPAPosto(long p) {
            TerminalTPAList lista = TerminalTPAPostoList.GetTPAListbyPosto(p);
            // True when the given id has at least one terminal in TerminalTPAPostoList.
            return lista.Count > 0;
        }

        internal static ModoPagamento GetByID(Sige3Database db, long refModoPagamento) {
            var mp = new ModoPagamento(db);
            if (mp.Select(refModoPagamento)) return mp;
            else return null;
        }

        internal static ModoPagamento GetByName(string modopagamento) {
            // This loads every record, not the list from GetAllFilterPosto, and matches the name
            // exactly, case included. Null when none matches.
            ModoPagamentoList list = new ModoPagamentoList(Sige3AppBase.Database);
            list.SelectAll();
            ModoPagamento mp = list.Find(p => p.Nome == modopagamento);
            if (mp != null) return mp;
            else return null;
        }
    }
}
