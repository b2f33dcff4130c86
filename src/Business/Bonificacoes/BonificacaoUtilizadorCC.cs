using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using System;

namespace QuabeLor.Business.Bonificacoes
{
    /// <summary>
    /// One movement of a user's bonus points: points earned (positive) or spent or taken back
    /// (negative), for a bonus and period, from a document line, valid until Validade.
    /// </summary>
    public class BonificacaoUtilizadorCC : tblBonificacaoUtilizadorCC
    {
        public BonificacaoUtilizadorCC(Sige3Database db)
            : base(db)
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BonificacaoUtilizadorCCList(Database);
        }

        /// <summary>
        /// A new (unsaved) movement; it is saved when its document line is posted.
        /// </summary>
        public static BonificacaoUtilizadorCC Adicionar(DateTime data, long refUtilizador, long refBonificacao, long refPeriodo, int pontos, long refProduto, DateTime validade)
        {
            BonificacaoUtilizadorCC cc = new BonificacaoUtilizadorCC(Sige3AppBase.Database);
            cc.Data = data;
            cc.refUtilizador = refUtilizador;
            cc.refBonificacao = refBonificacao;
            cc.refPeriodo = refPeriodo;
            cc.Pontos = pontos;
            cc.refProduto = refProduto;
            cc.Validade = validade;
            return cc;
        }

        /// <summary>
        /// Saves a movement of a document line at once; false when it could not be saved.
        /// </summary>
        public static bool Insert(long refDocumentoLinha, DateTime data, long refUtilizador, long refBonificacao, long refPeriodo, int pontos, long refProduto, DateTime validade)
        {
            BonificacaoUtilizadorCC cc = Adicionar(data, refUtilizador, refBonificacao, refPeriodo, pontos, refProduto, validade);
            cc.refDocumentoLinha = refDocumentoLinha;
            return cc.Insert() > 0;
        }

        /// <summary>
        /// Spends pontos of the user's balances (the earliest to expire first), one negative
        /// movement per balance used; null when the balances do not reach pontos.
        /// </summary>
        public static BonificacaoUtilizadorCCList AdicionarCC(DateTime data, long refUtilizador, long refBonificacao, long refPeriodo, int pontos, long refProduto, BonificacaoPontosList saldos)
        {
            BonificacaoUtilizadorCCList r = new BonificacaoUtilizadorCCList(Sige3AppBase.Database);
            int falta = pontos;
            foreach (BonificacaoPontos s in saldos)
            {
                if (falta <= 0) break;
                int usa = Math.Min(falta, s.Pontos);
                if (usa <= 0) continue;
                r.Add(Adicionar(data, refUtilizador, s.ID, s.refPeriodo, -usa, refProduto, s.Validade));
                falta -= usa;
            }
            return falta > 0 ? null : r;
        }
    }
}
