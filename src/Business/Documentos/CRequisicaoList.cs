/*
 * A typed list of CRequisicao rows, with a factory that loads the rows of one document. It also
 * exposes the rows as a plain object list.
 */
using QuabeLor.Data.Sige3;
using System.Collections.Generic;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Planos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos
{
    public class CRequisicaoList : RequisicaoList<CRequisicao>
    {
        // CONSTRUCTORS
        public CRequisicaoList(Sige3Database db)
            : base(db)
        { }

        public CRequisicaoList()
            : this(Sige3AppBase.Database)
        { }
        // ABSTRACT METHODS IMPLEMENTATION
        protected override CRequisicao CreateItem(Sige3Database database)
        {
            return new CRequisicao(database);
        }

        /// <summary>
        /// Each read builds a new List&lt;object&gt; that holds the same items in the same order.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        private List<object> GetAsGeneric()
        {
            List<object> ret = new List<object>();
            for (int i = 0; i < this.Count; i++)
                ret.Add(this[i]);
            return ret;
        }

        public static CRequisicaoList GetByDocumento(Documento d)
        {
            CRequisicaoList list = new CRequisicaoList(Sige3AppBase.Database);
            // A null document gives an empty list without querying. Otherwise the query is keyed
            // on DocumentoID.
            if (d == null) return list;
            list.SelectByDocumento(d.DocumentoID);
            return list;
            
        }
    }
}
