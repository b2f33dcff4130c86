/*
 * Gathers current-account entries during an integration and saves them in one pass. Conta holds
 * one entry, either tied to a document or carrying its own description, date and entity name.
 * Contas merges repeated additions by summing their values, keyed on plan and document, or on
 * plan, description and entity name, so each key keeps a single entry. Save writes the entries in
 * list order and returns the first failure without attempting the rest.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Documentos;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business;
using QuabeLor.Sige3.Data;

namespace QuabeLor.Business.Documentos.Integracoes
{
    /// <summary>
    /// Representa um lançamento na ContaCorrente.
    /// </summary>
    public class Conta
    {
        private Plano _plano;
        private Documento _doc;
        private String _nomeentidade = "";
        private decimal _valor;
        private DateTime _data;
        private string _descricao;
        /// <summary>
        /// Document-bound entry: date, description and entity name stay unset, which Save tolerates
        /// because this path passes only plan, document and value.
        /// </summary>
        public Conta(Plano plano, Documento doc, decimal valor)
        {
            _plano = plano;
            _doc = doc;
            _valor = valor;
        }

        /// <summary>
        /// Used by AddCCDescricao with a null document, which sends Save down the
        /// description-and-date path.
        /// </summary>
        public Conta(Plano plano, Documento doc, decimal valor, string descricao, DateTime data, String nomeentidade)
        {
            _plano = plano;
            _doc = doc;
            _valor = valor;
            _data = data;
            _descricao = descricao;
            _nomeentidade = nomeentidade;
        }

        public Plano Plano
        {
            get { return _plano; }
            set { _plano = value; }
        }
        public Documento Doc
        {
            get { return _doc; }
            set { _doc = value; }
        }
        public decimal Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }
        public DateTime Data
        {
            get { return _data; }
            set { _data = value; }
        }
        public String Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }
        public String NomeEntidade {
            get { return _nomeentidade; }
            set { _nomeentidade = value; }
        }
        /// <summary>
        /// A non-null Doc selects the document overload of Plano.AddCC; otherwise the entry is
        /// written with Descricao and Data, and NomeEntidade is not passed on.
        /// </summary>
        internal Result Save()
        {
            if (Doc != null)
                return Plano.AddCC(Doc, Valor);

            return Plano.AddCC(Descricao, Valor, this.Data);
        }
    }

    public class Contas : List<Conta>
    {
        internal void AddCC(Plano plano, Documento doc, decimal valor)
        {
            // Defaults dcseparados to true; neither that flag nor the value changes how IndexOf
            // matches.
            AddCC(plano, doc, valor, true);            
        }

        internal void AddCC(Plano plano, Documento doc, decimal valor, bool dcseparados)
        {
            // Entries with no plan or no document are dropped without error.
            if (plano == null)
                return;
            if (doc == null)
                return;
            // Merge example: adding (P, D, -10) then (P, D, 4) leaves one entry for plan P and
            // document D worth -6.
            int i = IndexOf(plano, doc, valor, dcseparados);
            if (i == -1)
                base.Add(new Conta(plano, doc, valor));
            else
                base[i].Valor += valor;
        }

        internal void AddCCDescricao(Plano plano, decimal valor, string descricao, String nomeentidade)
        {
            if (plano == null)
                return;

            // Matches on plan, description and entity name only; the value is not part of the key.
            int i = IndexOf(plano, descricao, valor, nomeentidade);
            if (i == -1)
                base.Add(new Conta(plano, null, valor, descricao, Sige3AppBase.Now, nomeentidade));
            else
                base[i].Valor += valor;
        }

        private int IndexOf(Plano plano, String descricao, decimal valor, String nomeentidade)
        {
            for (int i = 0; i < this.Count; i++)
                if (base[i].Plano.Equals(plano) && base[i].Descricao == descricao && base[i].NomeEntidade == nomeentidade)
                    return i;
            return -1;
        }

        private int IndexOf(Plano plano, Documento doc, decimal valor, bool dcseparados)
        {
            for (int i = 0; i < this.Count; i++)
            {
                // base[i].Doc is null for entries added through AddCCDescricao, so those entries
                // are skipped when the list mixes both kinds of entry.
                if (base[i].Plano.Equals(plano) && base[i].Doc != null && base[i].Doc.Equals(doc))
                    return i;
            }
                
            return -1;
        }

        private int IndexOf(Plano plano, Documento doc, decimal valor)
        {
            return IndexOf(plano, doc, valor, true);
        }

    

        /// <summary>
        /// Stops at the first entry whose Save reports IsNotOk and returns that result; later
        /// entries are not attempted.
        /// </summary>
        internal Result Save()
        {
            Result r;

            for (int i = 0; i < this.Count; i++)
            {
                r = this[i].Save();
                if (r.IsNotOk)
                    return r;
            }
            return Result.NewOk();
        }
    }
}
