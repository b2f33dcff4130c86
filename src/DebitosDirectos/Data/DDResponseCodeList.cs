/*
 * Looks up the description of a bank reason code in a fixed table of code and text pairs. Codigos
 * builds the table as a static DDResponseCodeList on first use and keeps it for later calls.
 * GetByCodigo searches it and falls back to the code itself.
 */
using System.Collections.Generic;

namespace QuabeLor.DebitosDirectos.Data
{
    /// <summary>
    /// The reason codes a bank returns for a direct debit (ISO 20022 status reasons) and their
    /// meaning.
    /// </summary>
    class DDResponseCodeList : List<DDResponseCode>
    {
        private static DDResponseCodeList _codigos;

        private static DDResponseCodeList Codigos
        {
            get
            {
                // Built once; after the first call the cached list is returned without adding the
                // entries again.
                if (_codigos != null) return _codigos;
                DDResponseCodeList l = new DDResponseCodeList();
                l.Add("0000", "Aceite");
                l.Add("AC01", "Número de conta incorrecto");
                l.Add("AC04", "Conta encerrada");
                l.Add("AC06", "Conta bloqueada");
                l.Add("AC13", "Tipo de conta do devedor inválido");
                l.Add("AG01", "Transacção proibida nesta conta");
                l.Add("AG02", "Código de operação inválido");
                l.Add("AM04", "Saldo insuficiente");
                l.Add("AM05", "Cobrança em duplicado");
                l.Add("BE05", "Credor desconhecido");
                l.Add("FF01", "Formato de ficheiro inválido");
                l.Add("MD01", "Sem autorização de débito");
                l.Add("MD02", "Dados da autorização de débito em falta ou incorrectos");
                l.Add("MD06", "Reembolso pedido pelo devedor");
                l.Add("MD07", "Devedor falecido");
                l.Add("MS02", "Recusado pelo devedor");
                l.Add("MS03", "Motivo não indicado");
                l.Add("RC01", "BIC incorrecto");
                l.Add("RR01", "Dados do devedor em falta");
                l.Add("SL01", "Serviço específico do banco do devedor");
                // Assigned only after all entries have been added.
                _codigos = l;
                return _codigos;
            }
        }

        /// <summary>
        /// Private overload that wraps a code and its text in a DDResponseCode and adds it through
        /// the inherited List Add.
        /// </summary>
        private void Add(string codigo, string descricao)
        {
            Add(new DDResponseCode { Codigo = codigo, Descricao = descricao });
        }

        /// <summary>The meaning of a code; an unknown code is returned as it is.</summary>
        public static string GetByCodigo(string codigo)
        {
            // Linear search using case-sensitive equality, where the first match wins: "AM04"
            // gives "Saldo insuficiente", while "am04" or "XX99" comes back unchanged, and null
            // comes back as null.
            DDResponseCode c = Codigos.Find(p => p.Codigo == codigo);
            return c != null ? c.Descricao : codigo;
        }
    }
}
